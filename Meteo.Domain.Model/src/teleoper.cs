/*
 * A flat record whose key is a DateTime, separate from the integer id, with a nullable ddhhmm time
 * and string fields in_out_auto, port, td, address, text and gamet_key_address.
 */
using System;

namespace Meteo.Domain.Model
{
    public class teleoper
    {
        public DateTime key { get; set; }
        public string in_out_auto { get; set; }
        public string port { get; set; }
        public string td { get; set; }
        public DateTime? ddhhmm { get; set; }
        public string address { get; set; }
        public string text { get; set; }
        public int id { get; set; }
        public string gamet_key_address { get; set; }
    }
}
