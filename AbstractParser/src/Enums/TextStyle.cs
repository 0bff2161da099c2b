/*
 * Three styles numbered 0 to 2 implicitly; Default is the zero value.
 */
namespace AbstractParser.Enums
{
    public enum TextStyle
    {
        Default,
        Suggestion,
        Error
    }
}
