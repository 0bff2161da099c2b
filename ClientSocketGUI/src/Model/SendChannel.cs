/*
 * Send channels with EnDisplayName labels; numbering starts at 1, so default 0 names no member.
 */
using Meteo.Common.UnimasClient.Utils;

namespace ClientSocketGUI.Model
{
    public enum SendChannel
    {
        /// <summary>
        /// ГА
        /// </summary>
        [EnDisplayName("ГА")]
        Aftn = 1,

        [EnDisplayName("Распределить")]
        Distribute = 2
    }
}
