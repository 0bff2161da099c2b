/*
 * Points to a single raw message by both RawMessageId and a RawMessage reference.
 */
namespace Meteo.Domain.Model
{
    public class UnprocessedMessage
    {
        public int Id { get; set; }
        public int RawMessageId { get; set; }

        public RawMessage RawMessage { get; set; }
    }
}
