namespace Meteo.Application.Query
{
    /// <summary>
    /// None is the default, so an unset mode is not MainWorkMode, the operative mode (the web
    /// archive reads the name).
    /// </summary>
    public enum QueryMode
    {
        None,
        MainWorkMode,
        Archive,
        FlightRulesReport
    }
}
