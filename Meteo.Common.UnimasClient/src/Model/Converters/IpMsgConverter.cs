using System;
using System.IO;

namespace Meteo.Common.UnimasClient.Model.Converters
{
    /// <summary>
    /// The one place of the frame header's byte layout, shared by the client and the stand-in switch.
    /// Packed, little-endian: type 1 byte @0, text_offs 2 @1, num 2 @3, len 2 @5, ahd 12 @7,
    /// jinfo (jno 2 @19, ijp 4 @21, textno 1 @25), zero bytes @26-40.
    /// </summary>
    public static class IpMsgConverter
    {
        public const int HeaderSize = 41;
        public const int AhdSize = 12;

        public static byte[] ToBytes(IpMsg msg)
        {
            var bytes = new byte[HeaderSize];
            bytes[0] = (byte)msg.type;
            BitConverter.GetBytes(msg.text_offs).CopyTo(bytes, 1);
            BitConverter.GetBytes(msg.num).CopyTo(bytes, 3);
            BitConverter.GetBytes(msg.len).CopyTo(bytes, 5);
            if (msg.ahd != null)
            {
                Array.Copy(msg.ahd, 0, bytes, 7, Math.Min(AhdSize, msg.ahd.Length));
            }
            BitConverter.GetBytes(msg.jinfo.jno).CopyTo(bytes, 19);
            BitConverter.GetBytes(msg.jinfo.ijp).CopyTo(bytes, 21);
            bytes[25] = (byte)msg.jinfo.textno;
            return bytes;
        }

        public static IpMsg FromBytes(byte[] bytes)
        {
            var ahd = new byte[AhdSize];
            Array.Copy(bytes, 7, ahd, 0, AhdSize);
            return new IpMsg
            {
                type = (char)bytes[0],
                text_offs = BitConverter.ToUInt16(bytes, 1),
                num = BitConverter.ToUInt16(bytes, 3),
                len = BitConverter.ToUInt16(bytes, 5),
                ahd = ahd,
                jinfo = new jinfo
                {
                    jno = BitConverter.ToInt16(bytes, 19),
                    ijp = BitConverter.ToInt32(bytes, 21),
                    textno = (char)bytes[25]
                }
            };
        }

        /// <summary>
        /// Writes the header and the text of one frame.
        /// </summary>
        public static void Write(Stream stream, IpMsg msg, byte[] text)
        {
            var frame = new byte[HeaderSize + (text?.Length ?? 0)];
            ToBytes(msg).CopyTo(frame, 0);
            text?.CopyTo(frame, HeaderSize);
            stream.Write(frame, 0, frame.Length);
            stream.Flush();
        }

        /// <summary>
        /// Reads one frame: the header, the bytes up to text_offs, then len bytes of text. Throws
        /// EndOfStreamException when the peer closes the link.
        /// </summary>
        public static Tuple<IpMsg, byte[]> Read(Stream stream)
        {
            var msg = FromBytes(ReadExactly(stream, HeaderSize));
            if (msg.text_offs > HeaderSize)
            {
                ReadExactly(stream, msg.text_offs - HeaderSize);
            }
            return Tuple.Create(msg, ReadExactly(stream, msg.len));
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            var read = 0;
            while (read < count)
            {
                var n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    throw new EndOfStreamException("The link was closed.");
                }
                read += n;
            }
            return buffer;
        }
    }
}
