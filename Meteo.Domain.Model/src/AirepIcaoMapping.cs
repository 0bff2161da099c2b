/*
 * Links one ICAO code string to a header by its AirepHeaderId.
 */
using System;

namespace Meteo.Domain.Model
{
    public class AirepIcaoMapping
    {
        public Int64 Id { get; set; }

        public String IcaoCode { get; set; }

        public Int64 AirepHeaderId { get; set; }
    }
}
