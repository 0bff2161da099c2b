/*
 * Join record that links one Msg to one FlightRulesReport through MsgId and ReportId.
 */
using System.Runtime.Serialization;

namespace Meteo.Domain.Model
{
    /// <summary>
    /// IsReference makes DataContractSerializer write a shared instance of this type once and refer
    /// to it by id afterwards.
    /// </summary>
    [DataContract(Name = "ReportForecast", Namespace = "", IsReference = true)]
    public class ReportForecast
    {
        public int Id { get; set; }
        public int MsgId { get; set; }
        public int ReportId { get; set; }
        public FlightRulesReport Report { get; set; }
        public Msg Msg { get; set; }
    }
}
