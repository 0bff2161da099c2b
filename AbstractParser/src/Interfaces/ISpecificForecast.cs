namespace AbstractParser.Interfaces
{
    /// <summary>
    /// A forecast with a message number that may cancel an earlier one.
    /// </summary>
    public interface ISpecificForecast : IHaveMessageNumber, ICanHaveCancelMessage
    {
    }
}
