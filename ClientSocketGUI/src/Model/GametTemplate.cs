/*
 * Serializable template record with an id, two names and a list of header strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ClientSocketGUI.Model
    {
    [Serializable]
    public class GametTemplate
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string FirName { get; set; }
        public List<string> GametHeaders { get; set; }
        /// <summary>
        /// Joins the headers with single spaces, e.g. [A, B] becomes "A B"; a null list gives an
        /// empty string.
        /// </summary>
        public string DisplayHeaders => GametHeaders == null ? string.Empty : string.Join(" ", GametHeaders);
    }
}
