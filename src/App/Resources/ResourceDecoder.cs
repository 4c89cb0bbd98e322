using Microsoft.Win32;
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Security;
using System.Text;
using System.Threading;
using System.Windows.Forms;

#pragma warning disable 1591

namespace App.Resources
{
    /// <summary>
    /// Decodes resource streams laid out as a 4-byte header, then, when encrypted, an 8-byte IV and
    /// an 8-byte key, then the payload. The work buffers are static and every call reuses them,
    /// which is why DecodeSynchronized takes a lock.
    /// </summary>
    internal class ResourceDecoder
    {
        private static readonly object syncRoot;

        private static readonly int decryptBufferCapacity;

        private static readonly int inflateBufferCapacity;

        private static readonly MemoryStream decryptBuffer;

        private static readonly MemoryStream inflateBuffer;

        private static readonly Byte headerSize;

        static ResourceDecoder()
        {
            decryptBuffer = null;
            inflateBuffer = null;
            // These sentinel values choose a capacity taken from the stream length over a fixed
            // capacity in DecodePayload.
            decryptBufferCapacity = Int32.MaxValue;
            inflateBufferCapacity = Int32.MinValue;
            decryptBuffer = new MemoryStream(0);
            inflateBuffer = new MemoryStream(0);
            syncRoot = new Object();
        } // static

        #region Other stuff
        ///<summary>
        /// Gets the name from a full assembly name
        /// </summary>
        private static String GetAssemblyName(Assembly assembly)
        {
            String name = null;
            Int32 index = 0;
            try
            {
                name = assembly.FullName;

                // Full names look like "Name, Version=..., Culture=..., PublicKeyToken=...". The
                // simple name is what comes before the first comma, and the whole string is kept
                // if there is no comma.
                index = name.IndexOf(',');
                if (index >= 0) { name = name.Substring(0, index); }

                return name;
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDialogError(exception, assembly, name, index);
                throw;
            }
        } // GetAssemblyName
        #endregion
        #region Decoding
        /// <summary>
        /// Returns the public key token of the given assembly as bytes, or null if it has none or it can't be read.
        /// </summary>
        private static Byte[] GetPublicKeyToken(Assembly assembly)
        {
            String full_name = null;
            Int32 index = 0;
            String hex = null;
            Int64 tokenNumber = 0;
            Byte[] tokenBytes = null;
            try
            {
                try
                {
                    full_name = assembly.FullName;

                    // Only these two spellings are found; any other casing returns null.
                    index = full_name.IndexOf("PublicKeyToken=");
                    if (index < 0) { index = full_name.IndexOf("publickeytoken=");}

                    if (index < 0) { return null; }// no key. Sad.

                    index += 15; // move past "PublicKeyToken="
                    if (full_name[index] == 'n' || full_name[index] == 'N') { return null; }// "PublicKeyToken=null" - not strongly signed. Sad.

                    // A token is 16 hex digits, which is 8 bytes and exactly one DES key.
                    // HexNumber parsing reads a token with the top bit set as a negative number,
                    // so no token overflows.
                    hex = full_name.Substring(index, 16);
                    tokenNumber = Int64.Parse(hex, NumberStyles.HexNumber);
                    // On a little-endian machine "0123456789abcdef" gives EF CD AB 89 67 45 23 01
                    // here, and 01 23 45 67 89 AB CD EF after reversing, which is the order the
                    // digits are written in.
                    tokenBytes = BitConverter.GetBytes(tokenNumber);
                    Array.Reverse(tokenBytes); // convert between endianness (byte arrangement) styles
                    return tokenBytes;
                }
                catch {}
                // Any failure above ends here as null, such as fewer than 16 characters after the
                // marker or a non-hex digit.
                return null;// sad, unknown format - can't find the token
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportTokenError(exception, assembly, full_name, index, hex, tokenNumber, tokenBytes, null);
                throw;
            }
        } // GetPublicKeyToken

        /// <summary>
        /// Returns the bytes decoded from the given stream. Implemented with locks.
        /// </summary>
        internal static Byte[] DecodeSynchronized(Stream stream)
        {
            Byte[] returnValue = null;
            Object obj = null;
            try
            {
                // Assigning obj inside the Enter call lets the finally release the same object.
                // The lock serializes use of the shared static buffers.
                Monitor.Enter(obj = syncRoot);
                try
                {
                    // 97 only travels into error reports; the header itself is read from the
                    // stream.
                    returnValue = DecodePayload(97L, stream);
                }
                finally
                {
                    Monitor.Exit(obj);
                }
                return returnValue;
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDialogError(exception, stream, returnValue, obj);
                throw;
            }
        } // DecodeSynchronized

        /// <summary>
        /// As <see cref="DecodeSynchronized"/>, but decodes without the lock in the case the HostProtection attribute forbids locking.
        /// </summary>
        internal static Byte[] DecodeResource(Int64 headerLength, Stream stream)
        {
            Byte[] returnValue = null;
            try
            {
                try
                {
                    // If the host forbids synchronization with HostProtectionException, the
                    // unlocked path below decodes instead. headerLength is only used when
                    // reporting an error.
                    returnValue = DecodeSynchronized(stream);
                }
                catch (HostProtectionException)
                {
                    returnValue = DecodePayload(97L, stream); // but that's not safe!
                }

                return returnValue;
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDialogError(exception, headerLength, stream, returnValue);
                throw;
            }
        } // DecodeResource

        /// <summary>
        /// Returns the bytes decoded from the given stream (which was first (in the reverse order): 
        /// compressed with Deflate, then encrypted with DES), as the flag byte at its start tells.
        /// </summary>
        /// <param name="headerLength">Only passed on when reporting an error</param>
        /// <param name="stream">Only <see cref="Stream.CanRead"/> and <see cref="Stream.CanSeek"/> are needed</param>
        internal static Byte[] DecodePayload(Int64 headerLength, Stream stream)
        {
            Stream msDecrypt = null;
            MemoryStream streamReturn = null;
            UInt16 flag = 0;
            Int32 j = 0;
            System.Security.Cryptography.DESCryptoServiceProvider DESalg = null;
            Byte[] InIV = null;
            Byte[] bKey = null;
            Boolean bKeyContentsAreZeroes = false;
            Byte curByte = 0;
            System.Security.Cryptography.ICryptoTransform desdecrypt = null;
            Int32 blockSizeBytesInput = 0;
            Byte[] outByteBuffer = null;
            Byte[] inByteBuffer = null;
            Int32 count = 0;
            Int32 bytesRead = 0;
            Byte[] outFinalBuffer = null;
            System.IO.Compression.DeflateStream decompress_stream = null;
            Int32 bytesRead_increment = 0;
            const Int32 bytesRead_increment_fixed = 1000; // 1000 bytes
            Byte[] bytesRead_array = null;
            Byte[] returnValue = null;
            Int32 i = 0;

            try
            {
                msDecrypt = stream;
                streamReturn = null;
                // The flag byte is stored inverted. For example, a stored 0xF5 becomes 0xFF0A, so
                // bits 2 and 8 are set: decrypt, then inflate. On an empty stream ReadByte gives
                // -1, which inverts to 0, so no flag is set.
                flag = (UInt16)stream.ReadByte();
                flag = (UInt16)~flag;
                // The other three header bytes are skipped unread.
                for (j = 1; j < 4; ++j) { stream.ReadByte(); }

                if (0 != (flag & 2))
                {
                    DESalg = new System.Security.Cryptography.DESCryptoServiceProvider();
                    InIV = new Byte[8];
                    stream.Read(InIV, 0, 8);
                    DESalg.IV = InIV;
                    bKey = new Byte[8];
                    stream.Read(bKey, 0, 8);
                    // Eight zero bytes mean no key is stored, and the assembly's public key token
                    // takes its place.
                    bKeyContentsAreZeroes = true;
                    foreach (Byte by in bKey)
                    {
                        if (by != 0)
                        { bKeyContentsAreZeroes = false; break; }
                    }

                    if (bKeyContentsAreZeroes == true)
                    {
                        bKey = GetPublicKeyToken(Assembly.GetExecutingAssembly());
                    }
                    DESalg.Key = bKey;

                    if (decryptBuffer == null)
                    {
                        if (decryptBufferCapacity == Int32.MaxValue) { decryptBuffer.Capacity = (Int32)stream.Length; } // allocate whole length
                        else { decryptBuffer.Capacity = decryptBufferCapacity; } // allocate only a few bytes: this can either save speed or more likely memory
                    }
                    decryptBuffer.Position = 0;// prepare again in the case of a subsequent pass

                    desdecrypt = DESalg.CreateDecryptor();
                    blockSizeBytesInput = desdecrypt.InputBlockSize;
                    Int32 blockSizeBytesOutput = desdecrypt.OutputBlockSize;

                    outByteBuffer = new Byte[desdecrypt.OutputBlockSize];// [output block-sized] buffer object, to read from a MemoryStream.
                    inByteBuffer = new Byte[desdecrypt.InputBlockSize];

                    // The loop transforms a block only while more than one block remains. This
                    // leaves the last block for TransformFinalBlock, which removes the padding.
                    // For example, with 24 cipher bytes after the 20-byte header (Length 44), the
                    // blocks at 20 and 28 go through the loop and bytes 36 to 43 go through the
                    // final call.
                    i = (Int32)stream.Position;
                    while (i + blockSizeBytesInput < stream.Length)
                    {
                        stream.Read(inByteBuffer, 0, blockSizeBytesInput);
                        // The decryptor may hold a block back until the final call, so count can
                        // be 0.
                        count = desdecrypt.TransformBlock(inByteBuffer, 0, blockSizeBytesInput, outByteBuffer, 0);
                        decryptBuffer.Write(outByteBuffer, 0, count); // only write as much as there was in the block outputted by the decryptor
                        i += blockSizeBytesInput;
                    }
                    stream.Read(inByteBuffer, 0, (Int32)(stream.Length - i));
                    outFinalBuffer = desdecrypt.TransformFinalBlock(inByteBuffer, 0, (Int32)(stream.Length - i));
                    decryptBuffer.Write(outFinalBuffer, 0, outFinalBuffer.Length);

                    // The decrypted bytes, rewound to the start, become the input for inflation.
                    msDecrypt = decryptBuffer;
                    msDecrypt.Position = 0;

                    streamReturn = decryptBuffer;// chain on
                }
                // Inflation runs after decryption, undoing the encoding order. Without encryption,
                // msDecrypt is still the original stream, positioned just past the 4-byte header.
                if (0 != (flag & 8))
                { // Deflate
                    if (inflateBuffer == null)
                    {
                        if (inflateBufferCapacity == Int32.MinValue) { inflateBuffer.Capacity = (Int32)msDecrypt.Length * 2; } // allocate whole length
                        else { inflateBuffer.Capacity = inflateBufferCapacity; } // allocate only a few bytes: this can either save speed or more likely memory
                    }
                    inflateBuffer.Position = 0;// prepare again in the case of a subsequent pass

                    // DeflateStream reads raw Deflate data with no zlib or gzip header.
                    decompress_stream = new System.IO.Compression.DeflateStream(msDecrypt, System.IO.Compression.CompressionMode.Decompress);

                    bytesRead_increment = bytesRead_increment_fixed;
                    bytesRead_array = new Byte[bytesRead_increment];

                    do
                    {
                        bytesRead = decompress_stream.Read(bytesRead_array, 0, bytesRead_increment);
                        if (bytesRead > 0)
                        {
                            inflateBuffer.Write(bytesRead_array, 0, bytesRead);
                        }
                    }
                    while (bytesRead >= bytesRead_increment); // even division will need one more pass, which will send back 0

                    streamReturn = inflateBuffer;// chain on
                }
                // ToArray returns a copy, so callers never hold the shared buffer. With no flags
                // set, the rest of the stream is returned unchanged: a Length of 100 leaves 96
                // bytes after the header.
                returnValue =
                    (streamReturn != null)
                    ? streamReturn.ToArray()
                    : new Byte[stream.Length - stream.Position];

                if (streamReturn == null)
                { // has never been written to! (stream is raw: can read via .Read(), not via .ToArray();
                    stream.Read(returnValue, 0, returnValue.Length);
                }
                return returnValue;
            }
            catch (Exception exception)
            {
                // Every local is handed to the reporter, and then the original exception is
                // rethrown unchanged.
                ErrorReporter.ReportDecodeError(exception, headerLength, stream, msDecrypt, streamReturn, flag, j, DESalg, InIV, bKey, bKeyContentsAreZeroes, curByte, desdecrypt, blockSizeBytesInput, outByteBuffer, inByteBuffer, i, count, outFinalBuffer, decompress_stream, bytesRead_increment, bytesRead, bytesRead_array, returnValue);
                throw;
            }
        } // DecodePayload
        #endregion
    } //ResourceDecoder

}
