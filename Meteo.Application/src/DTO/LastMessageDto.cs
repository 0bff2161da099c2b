/*
 * Holds one message's id, text, optional validity bounds, address, full type name and non-nullable
 * receive timestamp, with no serialisation attributes.
 */
using System;

namespace Meteo.Application.DTO
{
    public class LastMessageDto
    {
        public int Id { get; set; }
        public string Text { get; set; }
        public DateTime? ValidFrom { get; set; }
        public DateTime? ValidTo { get; set; }
        public string Address { get; set; }
        public string FullType { get; set; }
        public DateTime ReceiveTimeStamp { get; set; }
    }
}
