namespace MetarParser.Extensions
{
    /// <summary>
    /// Imported statically by the client program under its old name; the string helpers now live
    /// in AbstractParser.Extensions, and nothing is called from here.
    /// </summary>
    public static class StringExtension
    {
    }
}
