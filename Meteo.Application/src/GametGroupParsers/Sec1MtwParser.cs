/*
 * Names the mountain-wave group for the shared parser base, which does all parsing and text
 * output.
 */
namespace Meteo.Application.GametGroupParsers
{
    public class Sec1MtwParser : Sec1IceTurbMtwParserBase
    {
        protected override string GroupDisplayName => "Горные волны";
    }
}
