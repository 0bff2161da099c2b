/*
 * Writes a StringBuilder to a stream in encoded chunks of at most 8192 characters, reusing one
 * 32768-byte buffer, which is enough for 8192 characters at 4 bytes each.
 */
using System.IO;
using System.Text;

namespace ClientSocketGUI.Extensions
{
    public static class StreamExtensions
    {
        public static void Write(this Stream stream, StringBuilder value, Encoding encoding)
        {
            var buffer = new byte[32768];
            var remaining = value.Length;
            var offset = 0;

            // For example, 20000 characters go out as 8192, then 8192, then 3616 in the tail
            // block.
            while (remaining > 8192)
            {
                var encoded = encoding.GetBytes(value.ToString(offset, 8192), 0, 8192, buffer, 0);
                stream.Write(buffer, 0, encoded);
                remaining -= 8192;
                offset += 8192;
            }

            if (remaining > 0)
            {
                var encoded = encoding.GetBytes(value.ToString(offset, remaining), 0, remaining, buffer, 0);
                stream.Write(buffer, 0, encoded);
            }
        }
    }
}
