/*
 * None is 0, so an unset QueryType field reads as None.
 */
namespace Meteo.Application.Query

{
    public enum QueryType
    {
        None,
        ShortType,
        LongType,
        FullType
    }
}
