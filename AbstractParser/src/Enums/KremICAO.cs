/*
 * Codes valued 20 to 24, then 26 and 28; 25 and 27 are unused.
 */
namespace AbstractParser.Enums
{
    public enum KremICAO
    {
        UNKL = 20,
        UNKM = 21,
        UNIT = 22,
        UNIW = 23,
        UNIB = 24,
        UNIS = 26,
        UNKI = 28
    }
}
