namespace Meteo.Domain.Model
{
    public enum MsgSourceType
    {
        /// <summary>
        /// The value MsgType returns when SourceTypeId is null.
        /// </summary>
        None = 0,
        Reply = 1,
        Summary = 2
    }
}
