using System;
using System.Runtime.InteropServices;

namespace Meteo.Common.UnimasClient.Model
{
    public enum MessageDirection
    {
        [Utils.EnDisplayName("Вх.")]
        In = 0,
        [Utils.EnDisplayName("Исх.")]
        Out = 1,
    } ;

    /// <summary>
    /// Type codes for the header's type byte: MessageProcessor sets TCP_IP_DATA, IpMsgBuilder the others.
    /// </summary>
    public enum TCP_IP_TYPE
    {
        TCP_IP_DATA = 0x01,
        TCP_IP_ACK = 0x02,
        TCP_IP_END = 0x04,
        TCP_IP_RR = 0x06
    } ;

    /// <summary>
    /// Header of one frame: 41 bytes (IpMsgConverter.HeaderSize) in front of len bytes of KOI8-R text.
    /// IpMsgConverter holds the byte layout.
    /// </summary>
    [Serializable]
    public struct IpMsg
    {
        /// <summary>
        /// A TCP_IP_TYPE code, one byte on the wire.
        /// </summary>
        public char type;
        /// <summary>
        /// Offset of the text from the frame start.
        /// </summary>
        public ushort text_offs;
        /// <summary>
        /// Channel sequence number; an ACK carries the number of the DATA frame it answers.
        /// </summary>
        public ushort num;
        /// <summary>
        /// Length of the text in bytes.
        /// </summary>
        public ushort len;
        /// <summary>
        /// Heading without spaces (TTAAiiCCCC), KOI8-R, zero-padded to 12 bytes.
        /// </summary>
        public byte[] ahd;
        public jinfo jinfo;
    } ;

    [Serializable]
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
