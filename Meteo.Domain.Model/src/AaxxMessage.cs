/*
 * Holds a code, a text and a type string, tied to one raw message by RawMessageId.
 */
using System;

namespace Meteo.Domain.Model
{
    public class AaxxMessage
    {
        public int Id { get; set; }

        public string Code { get; set; }

        public string Text { get; set; }

        public int RawMessageId { get; set; }

        public string Type { get; set; }
    }
}
