using System.Runtime.InteropServices;

namespace Meteo.Common.UnimasClient.Model
{
    public enum MessageDirection
    {
        [Utils.EnDisplayName("Вх.")]
        Incoming = 0,
        [Utils.EnDisplayName("Исх.")]
        Outcoming = 1,
    } ;

    /// <summary>
    /// Type codes for the header's type byte; only TCP_IP_DATA is set here.
    /// </summary>
    public enum TCP_IP_TYPE
    {
        TCP_IP_DATA = 0x01,
        TCP_IP_ACK = 0x02,
        TCP_IP_END = 0x04,
        TCP_IP_RR = 0x06
    } ;

    public struct jinfo
    {
        public short jno; /* номер файла */
        public int ijp; /* jump на текст */
        /// <summary>
        /// Marshalled as a single byte instead of a two-byte UTF-16 char.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public char textno; /* признак первой и других частей */
    } ;
}
