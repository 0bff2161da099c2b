/*
 * Carries a serialisable AIREP header: id, name and a lazily created ICAO code list, plus an
 * unserialised space-joined view of that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Meteo.Application.DTO
{
    [Serializable]
    [DataContract(Name = "AirepHeader", Namespace = "")]
    public class AirepHeaderDto
    {
        [DataMember(Order = 0)]
        public long Id { get; set; }

        [DataMember(Order = 1)]
        public string Name { get; set; }

        private List<string> _icaoCodes;
        
        [DataMember(Order = 2)]
        public List<string> IcaoCodes
        {
            // Creates and stores an empty list on first read, so this getter never returns null.
            get { return _icaoCodes ?? (_icaoCodes = new List<string>()); }
            set { _icaoCodes = value; }
        }

        /// <summary>
        /// ["A","B"] yields "A B"; no codes yields "".
        /// </summary>
        public string IcaoCodesStr
        {
            get
            {
                if (IcaoCodes != null)
                    return string.Join(" ", IcaoCodes);
                return string.Empty;
            }
        }
    }
}
