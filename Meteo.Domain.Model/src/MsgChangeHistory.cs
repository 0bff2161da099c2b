/*
 * Records one change to a message: which column got which value, when, and from which IP address.
 */
using System;

namespace Meteo.Domain.Model
{
    public class MsgChangeHistory
    {
        public int Id { get; set; }
        public int MessageId { get; set; }
        public DateTime Date { get; set; }
        public string IpAddress { get; set; }
        public string Column { get; set; }
        public string Value { get; set; }
    }
}
