/*
 * Holds the parsed third header line as seven get-only strings, filled by the constructor and left
 * null by the parameterless one.
 */
namespace Gamet.Entities.Header
{
    public class HeaderThirdStringModel
    {
        public HeaderThirdStringModel()
        {

        }

        public HeaderThirdStringModel(string rawString, string indexOvd, string firCity, 
            string fullCityGroup, string firstCity, string numbers, string flValueWord)
        {
            // The raw string is the first constructor argument but is assigned last; every other
            // argument goes to the property with the matching name.
            IndexOvd = indexOvd;
            FirCity = firCity;
            FullCityGroup = fullCityGroup;
            FirstCity = firstCity;
            Numbers = numbers;
            FlValueWord = flValueWord;
            RawString = rawString;
        }

        public string RawString { get; }

        public string IndexOvd { get; }

        public string FirCity { get; }

        public string FullCityGroup { get; }

        public string FirstCity { get; }

        public string Numbers { get; }

        public string FlValueWord { get; }
    }
}
