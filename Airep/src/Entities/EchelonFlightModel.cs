/*
 * Immutable holder for the flight level bounds, or a height and its unit letters. Each value is
 * regex group text, which is empty when its branch did not match.
 */
namespace Airep.Entities
{
    public class EchelonFlightModel
    {
        public string Height { get; }
        public string LowBoundary { get; }
        public string TopBoundary { get; }
        public string UnitOfMeasures { get;  }

        public EchelonFlightModel(string echelonLowBoundary, string topBoundary, string echelonFlightOrHeight, string unitOfMeasures)
        {
            Height = echelonFlightOrHeight;
            UnitOfMeasures = unitOfMeasures;
            LowBoundary = echelonLowBoundary;
            TopBoundary = topBoundary;
        }
    }
}
