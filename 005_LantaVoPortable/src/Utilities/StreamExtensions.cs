/*
 * Copies a whole stream from position 0 into a new byte array of its Length, looping because Read
 * may return fewer bytes than asked; the stream must support seeking.
 */
using System;
using System.IO;

namespace LantaVo.Portable.Utilities
{
    public static class StreamExtensions
    {
        public static byte[] ToByteArray(this Stream stream)
        {
            stream.Position = 0;
            var buffer = new byte[stream.Length];
            for (var totalBytesCopied = 0; totalBytesCopied < stream.Length;)
            {
                totalBytesCopied += stream.Read(buffer, totalBytesCopied, Convert.ToInt32(stream.Length) - totalBytesCopied);
            }

            return buffer;
        }
    }
}
