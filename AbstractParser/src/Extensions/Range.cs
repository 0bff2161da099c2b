namespace AbstractParser.Extensions
{
    /// <summary>
    /// A pair of values, e.g. the start and end of a validity period. New instances hold nulls.
    /// </summary>
    public class Range<T>
    {
        public T From { get; set; }
        public T To { get; set; }
    }
}
