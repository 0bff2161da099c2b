/*
 * Names change kinds; members after UNDEFINED are aliases with equal values, not new kinds.
 */
namespace AbstractParser.Enums
{
    public enum ChangesType
    {
        Main,
        FM,
        Tempo,
        Becmg,
        Prob,
        UNDEFINED,
        Fm = FM,
        Change = FM,
        Becoming = Becmg,
        Probability = Prob,
        Unknown = UNDEFINED,
        None = UNDEFINED
    }
}
