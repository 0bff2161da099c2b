namespace Meteo.Domain.Model
{
    public enum MsgSourceType
    {
        /// <summary>
        /// The value MsgType returns when SourceTypeId is null.
        /// </summary>
        None = 0,
        /// <summary>
        /// A message taken out of an MM query reply.
        /// </summary>
        QueryReply = 1,
        /// <summary>
        /// One report split out of a multi-report bulletin (SA, SP, FC, FT).
        /// </summary>
        AerodromeBulletinTtAa = 2
    }
}
