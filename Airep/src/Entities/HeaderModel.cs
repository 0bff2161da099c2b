/*
 * Immutable holder for the header's country pointer, message number and date, kept as the raw
 * strings that HeaderRules parses and checks.
 */
namespace Airep.Entities
{
    public class HeaderModel
    {
        public string CountryPointer { get; }
        public string Number { get; }
        public string DateCreated { get; }

        public HeaderModel(string countryPointer, string number, string dateCreated)
        {
            CountryPointer = countryPointer;
            Number = number;
            DateCreated = dateCreated;
        }
    }
}
