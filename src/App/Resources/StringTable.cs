namespace App.Resources
{
    using System.Text;
    using System;
    using System.IO;
    using System.Reflection;

    internal class StringTable
    {
        internal static readonly byte[] Bytes;
        static StringTable()
        {
            if (Bytes == null)
            {
                // The resource name is stored Base64-encoded and decoded as UTF-8 before lookup.
                string resourceName = "V2ViIEFyY2hpdGVjdCQ=";
                Byte[] nameBytes = System.Convert.FromBase64String(resourceName);
                resourceName = System.Text.Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
                Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                Bytes = ResourceDecoder.DecodeResource(97L, stream);
            }
        }

        /// <summary>
        /// Entries are a big-endian length prefix, then that many bytes of UTF-16LE text.
        /// </summary>
        internal static string ReadString(int offset)
        {
            int length = 0;
            if ((Bytes[offset] & 0x80) == 0)
            {
                length = Bytes[offset];
                offset++;
            }
            else if ((Bytes[offset] & 0x40) == 0)
            {
                // Prefix 10xxxxxx: 14-bit length over two bytes; 0x81 0x02 gives 258 bytes, 129
                // characters.
                length = (Bytes[offset] & ~0x80) << 8;
                length |= Bytes[offset + 1];
                offset = offset + 2;
            }
            else
            {
                // Prefix 11xxxxxx: 30-bit length over four bytes.
                length = (Bytes[offset] & ~0xc0) << 24;
                length |= Bytes[offset + 1] << 16;
                length |= Bytes[offset + 2] << 8;
                length |= Bytes[offset + 3];
                offset = offset + 4;
            }

            if (length < 1)
            {
                return string.Empty;
            }

            string text = Encoding.Unicode.GetString(Bytes, offset, length);
            return string.Intern(text);
        }
    }
}
