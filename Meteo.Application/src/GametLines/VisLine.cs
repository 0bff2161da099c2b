/*
 * Filled by Sec12VisParser: distance in metres, severity code, and main and additional phenomena
 * codes.
 */
using System.Collections.Generic;

namespace Meteo.Application.GametLines
{
    public class VisLine : GametSec1Line
    {
        public int Distance { get; set; }
        public List<string> Phenomenons { get; set; }
        public List<string> Phenomenons2 { get; set; }
        public string Severity { get; set; }
    }
}
