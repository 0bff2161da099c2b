/*
 * Weather-phenomenon group split into intensity or proximity, descriptor, raw phenomenon text and
 * leftover text, all set once in the constructor and read by the visibility rules.
 */
using System.Collections.Generic;
using System.Linq;
using AbstractParser.Extensions;

namespace Gamet.Entities
{
    public class PhenomenonModel
    {
        public string IntensityProximity { get; }
        public string Descriptor { get; }
        public string RawPhenomenon { get; }
        public string UnrecognizedTextAfterPhenomenon { get; }

        /// <summary>
        /// Joins descriptor and raw text, e.g. "BC" + "FG" gives "BCFG"; a null part adds nothing.
        /// </summary>
        public string PhenomenonWithDescriptor => Descriptor + RawPhenomenon;

        public ICollection<string> Phenomenons { get; }

        public PhenomenonModel(string intensityProximity, string descriptor, string rawPhenomenons,
            string unrecognizedTextAfterPhenomenon)
        {
            IntensityProximity = intensityProximity;
            Descriptor = descriptor;
            RawPhenomenon = rawPhenomenons;
            UnrecognizedTextAfterPhenomenon = unrecognizedTextAfterPhenomenon;
            // The pieces come from the Split(2) extension and are copied into a list; the
            // visibility rules compare them with codes such as BR and FG.
            Phenomenons = rawPhenomenons.Split(2).ToList();
        }
    }
}
