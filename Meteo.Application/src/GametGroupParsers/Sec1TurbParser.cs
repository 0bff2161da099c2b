/*
 * Names the turbulence group for the shared parser base, which does all parsing and text output.
 */
namespace Meteo.Application.GametGroupParsers
{
    public class Sec1TurbParser : Sec1IceTurbMtwParserBase
    {
        protected override string GroupDisplayName => "Турбулентность";
    }
}
