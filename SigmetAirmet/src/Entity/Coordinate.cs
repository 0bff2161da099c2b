/*
 * Holds one parsed coordinate group with its latitude and longitude parts. Equality and hashing
 * both use the group with spaces and line breaks removed plus the N, E and W values, so groups
 * that differ only in spacing or line breaks compare equal.
 */
using System;

namespace SigmetAirmet.Entity
{
    public class Coordinate
    {
        public string FullGroup { get; set; }
        public string NValue { get; set; } = string.Empty;
        public string EValue { get; set; } = string.Empty;
        public string WValue { get; set; } = string.Empty;

        public string FullGroupWithoutSeparators
        {
            get { return FullGroup.Replace(" ", "").Replace("\n", "").Replace("\r", ""); }
        }

        public override bool Equals(object obj)
        {
            return obj is Coordinate coordinates && coordinates.GetHashCode() == GetHashCode();
        }

        public override int GetHashCode()
        {
            return Tuple.Create(FullGroupWithoutSeparators, NValue, EValue, WValue).GetHashCode();
        }
    }
}
