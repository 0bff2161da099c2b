/*
 * Holds one parsed cloud group. FullGroup rebuilds the group text by joining amount, base height
 * and type. Two layers compare equal when the hashes of their four values match.
 */
using System;

namespace Taf.Entity
{
    public sealed class CloudLayer
    {
        public bool IsNsc { get; set; }

        public string Amount { get; set; } = string.Empty;

        public string BaseHeight { get; set; }

        public string Type { get; set; } = string.Empty;

        /// <summary>
        /// A null base height joins as empty text, so the result is then amount followed directly
        /// by type.
        /// </summary>
        public string FullGroup => Amount + BaseHeight + Type;

        public override bool Equals(object obj) =>  obj is CloudLayer &&
                                                    obj.GetHashCode() == GetHashCode();

        public override int GetHashCode() => Tuple.Create(IsNsc, Amount, BaseHeight, Type).GetHashCode();
    }
}
