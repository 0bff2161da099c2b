/*
 * Four-letter codes valued 20 to 25, consecutive in declaration order.
 */
namespace AbstractParser.Enums
{
    public enum KrabICAO
    {
        UNAA = 20,
        UOII = 21,
        UOTT = 22,
        UNKY = 23,
        UNAU = 24,
        UNIP = 25
    }
}
