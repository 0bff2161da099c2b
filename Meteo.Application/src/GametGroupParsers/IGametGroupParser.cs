/*
 * Contract for parsing one text group, rendering it back to text and listing validation strings.
 */
using System.Collections.Generic;

namespace Meteo.Application.GametGroupParsers
{
    public interface IGametGroupParser
    {
        bool ParseSuccess { get; set; }
        string OriginalText { get; set; }
        void Parse(string text);
        string ConvertToText();
        List<string> Validate();
    }
}
