/*
 * Holds the visibility text and a greater-than flag; Equals compares exactly those two fields.
 */
namespace Taf.Entity
{
    public sealed class Visibility
    {
        public string ActualVisibility { get; set; }

        public bool Greater { get; set; }

        public bool Equals(Visibility v) => 
            ActualVisibility == v.ActualVisibility &&
            Greater == v.Greater;
    }
}
