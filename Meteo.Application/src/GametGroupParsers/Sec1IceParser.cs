/*
 * Inherits all behaviour from Sec1IceTurbMtwParserBase, overriding only the display name
 * "Обледенение".
 */
namespace Meteo.Application.GametGroupParsers
{
    public class Sec1IceParser : Sec1IceTurbMtwParserBase
    {
        protected override string GroupDisplayName
        {
            get { return "Обледенение"; }
        }
    }
}
