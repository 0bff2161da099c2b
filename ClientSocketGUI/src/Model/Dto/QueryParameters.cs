/*
 * Holds filter settings for a database message query: type and address strings, filter text, an
 * optional date range, a result count and mode flags.
 */
using System;

namespace ClientSocketGUI.Model.Dto
{
    public class QueryParameters
    {
        public string Types { get; set; }

        public string Addresses { get; set; }

        public string FilterText { get; set; }

        public DateTime? DateFrom { get; set; }

        public DateTime? DateTo { get; set; }

        public int Amount { get; set; }

        public bool IncludeFirstLine { get; set; }

        public bool IsGlobalArchiveMode { get; set; }

        public bool IsIncludeRemoved { get; set; }
    }
}
