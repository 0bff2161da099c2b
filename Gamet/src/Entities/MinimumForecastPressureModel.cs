/*
 * Pressure entry whose hPa and mmHg values and unit words are fixed at construction; afterwards
 * only Location members and RawMessage can change.
 */
using Gamet.Base;

namespace Gamet.Entities
{
    public class MinimumForecastPressureModel : BaseEntity, IHaveLocation
    {
        public LocationModel Location { get; } = new LocationModel();
        public string Hpa { get; }
        public string Mmhg { get; }
        public string MmWord { get; }
        public string HgWord { get; }
        public string RawMessage { get; set; } = "";

        /// <summary>
        /// Arguments are stored as given, with no parsing or checking.
        /// </summary>
        public MinimumForecastPressureModel(string hpa, string mmhg, string mmWord, string hgWord)
        {
            Hpa = hpa;
            Mmhg = mmhg;
            MmWord = mmWord;
            HgWord = hgWord;
        }
    }
}
