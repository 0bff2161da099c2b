/*
 * Serializable description of a map with its links, date, time and validity, plus a one-line
 * summary used in report text.
 */
using System;

namespace ClientSocketGUI.Model
{
    [Serializable]
    public class MapObject
    {
        public int Id { get; set; }
        public string LocalLink { get; set; }
        public string FullLink { get; set; }
        public string ShortLink { get; set; }
        public string Name { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        public string Description { get; set; }
        public string Validity { get; set; }

        public string ReportString 
        {
            get
            {
                if(!string.IsNullOrEmpty(Validity))
                {
                    // Only the first space-separated word of Name is used, e.g. Name "Chart 12",
                    // Description "D" and Validity "V" give "D Chart - V"; without Validity the
                    // dash part is left off.
                    return $"{Description} {Name.Split(' ')[0]} - {Validity}";
                }
                return $"{Description} {Name.Split(' ')[0]}";
            }
        }
    }
}
