/*
 * Holds a header's first-line fields as strings: bulletin number, date and correction mark. Only
 * the three-argument constructor sets them; the parameterless one leaves all three null.
 */
namespace Gamet.Entities.Header
{
    public class HeaderFirstStringModel
    {
        public HeaderFirstStringModel()
        {

        }

        public HeaderFirstStringModel(string bulletinNumber, string date, string correctionMark)
        {
            BulletinNumber = bulletinNumber;
            Date = date;
            CorrectionMark = correctionMark;
        }

        public string BulletinNumber { get; }

        public string Date { get; }

        public string CorrectionMark { get; }
    }
}
