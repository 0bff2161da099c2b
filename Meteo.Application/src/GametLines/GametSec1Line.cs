/*
 * Empty base class that groups the section-1 line types.
 */
namespace Meteo.Application.GametLines
{
	public class GametSec1Line:GametLine
	{
	}
}
