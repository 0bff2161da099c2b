/*
 * Empty base class that groups the section-2 line types.
 */
namespace Meteo.Application.GametLines
{
	public class GametSec2Line:GametLine
	{
	}
}
