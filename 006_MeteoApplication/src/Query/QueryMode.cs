namespace Meteo.Application.Query
{
    /// <summary>
    /// None is the default, so an unset mode is not Operative.
    /// </summary>
    public enum QueryMode
    {
        None,
        Operative,
        Archive,
        FlightRulesReport
    }
}
