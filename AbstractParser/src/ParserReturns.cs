/*
 * Nullable id length and position, which stay null until assigned.
 */
namespace AbstractParser
{
    public class ParserReturns
    {
        public int? IdLength { get; set; }
        public int? IdPosition { get; set; }
    }
}
