/*
 * Contract for a decoder exposing its pattern and parsing remaining report text into named values.
 */
namespace Metar.ChunkDecoder.Abstract
{
    using System.Collections.Generic;
    public interface IMetarChunkDecoder
    {
        string GetRegex();

        Dictionary<string, object> Parse(string remainingMetar, bool withCavok = false, int year = -1, int month = -1);
    }
}
