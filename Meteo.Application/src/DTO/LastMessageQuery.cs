/*
 * Pairs an IndexIcao string with a collection of candidate type names in PossibleNameType.
 */
using System.Collections.Generic;

namespace Meteo.Application.DTO
{
    public class LastMessageQuery
    {
        public string IndexIcao { get; set; }

        public ICollection<string> PossibleNameType { get; set; }
        
    }
}
