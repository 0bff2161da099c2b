namespace MetarParser.Extensions
{
    /// <summary>
    /// Imported statically by the client program, which calls nothing from here: the string
    /// helpers live in AbstractParser.Extensions.
    /// </summary>
    public static class StringExtension
    {
    }
}
