namespace Metar.Entity
{
    /// <summary>
    /// Prevailing visibility is always set; the minimum visibility only when reported.
    /// </summary>
    public sealed class Visibility
    {
        public Value PrevailingVisibility { get; set; }

        public Value MinimumVisibility { get; set; }
    }
}
