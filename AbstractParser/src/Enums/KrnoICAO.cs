/*
 * Two codes valued 20 and 21; zero matches no member.
 */
namespace AbstractParser.Enums
{
    public enum KrnoICAO
    {
        UOOO = 20,
        UOIG = 21
    }
}
