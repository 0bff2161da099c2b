/*
 * A named header that owns a list of ICAO code mappings, each of which points back to it through
 * AirepHeaderId.
 */
using System;
using System.Collections.Generic;

namespace Meteo.Domain.Model
{
    public class AirepHeader
    {
        public Int64 Id { get; set; }

        public String Name { get; set; }

        public List<AirepIcaoMapping> AirepIcaoMappings { get; set; }
    }
}
