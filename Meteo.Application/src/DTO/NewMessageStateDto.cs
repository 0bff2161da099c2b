/*
 * Defines a reference-preserving data contract with an IP address and a nullable state, and a
 * SigmetDto with a non-nullable validity window.
 */
using System.Runtime.Serialization;

namespace Meteo.Application.DTO
{
    [DataContract(IsReference = true, Name = "NewMessageStateDto", Namespace = "")]
    public class NewMessageStateDto
    {

        /// <summary>
        /// Lacks DataMember, so data contract serialisation drops it.
        /// </summary>
        public int MessageId { get; set; }

        [DataMember]
        public string IpAddress { get; set; }

        [DataMember]
        public bool? State { get; set; }
    }

    public class SigmetDto
    {
        public System.DateTime ValidFrom { get; set; }

        public System.DateTime ValidTo { get; set; }
    }
    
}
