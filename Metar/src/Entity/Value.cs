namespace Metar.Entity
{
    /// <summary>
    /// A whole number together with its coded form, e.g. 5 with format "D2" gives "05" and -5
    /// gives "-05".
    /// </summary>
    public sealed class Value
    {
        public Value(int actualValue, string format)
        {
            ActualValue = actualValue;
            ActualValueStr = actualValue.ToString(format);
        }

        public int ActualValue { get; }

        public string ActualValueStr { get; }
    }
}
