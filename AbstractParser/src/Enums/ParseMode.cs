/*
 * Sequential values 0 to 5, not flags; None is the default zero value.
 */
namespace AbstractParser.Enums
{
    public enum ParseMode
    {
        None = 0,
        Strict = 1,
        NotStrict = 2,
        Immediately = 3,
        Check = 4,
        Actualization = 5,
    }
}
