/*
 * Describes a named group with lists of addresses and types plus free text, and shows each list as
 * one display string.
 */
using System.Collections.Generic;
using System.Linq;

namespace ClientSocketGUI.Model
{
    public class Group
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public List<string> AddressList { get; set; }
        public List<string> TypeList { get; set; }
        public string Text { get; set; }

        #region Convert to singe strings

        /// <summary>
        /// Both joined strings use "; ", e.g. [X, Y] becomes "X; Y", and a null or empty list gives
        /// empty text.
        /// </summary>
        public string AddressStr =>
            AddressList == null || !AddressList.Any() ? string.Empty : string.Join("; ", AddressList);
        public string TypeStr =>
            TypeList == null || !TypeList.Any() ? string.Empty : string.Join("; ", TypeList);

        #endregion
    }
}
