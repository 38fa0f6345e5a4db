using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using ZXing;
using ZXing.Common;

namespace LantaVo.Portable.Profile
{
    /// <summary>
    /// Draws a Code 128 barcode with ZXing and returns it as a greyscale PNG image.
    /// </summary>
    public class BarcodeGenerator : IBarcodeGenerator
    {
        public byte[] Generate(string barcodeStringValue, int width, int height)
        {
            var writer = new BarcodeWriterPixelData
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = width, Height = height, Margin = 0, PureBarcode = true }
            };
            var pixelData = writer.Write(barcodeStringValue);
            return EncodePng(pixelData.Width, pixelData.Height, pixelData.Pixels);
        }

        /// <summary>
        /// One byte of grey a pixel, taken from the blue channel of the BGRA pixels (the barcode is black and white).
        /// </summary>
        private static byte[] EncodePng(int width, int height, byte[] bgraPixels)
        {
            var raw = new byte[(width + 1) * height];
            for (var y = 0; y < height; y++)
            {
                raw[y * (width + 1)] = 0;
                for (var x = 0; x < width; x++)
                    raw[y * (width + 1) + 1 + x] = bgraPixels[(y * width + x) * 4];
            }

            using var png = new MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });

            var header = new byte[13];
            WriteInt(header, 0, width);
            WriteInt(header, 4, height);
            header[8] = 8;
            WriteChunk(png, "IHDR", header);

            using (var compressed = new MemoryStream())
            {
                using (var zlib = new ZLibStream(compressed, CompressionLevel.Optimal, true))
                    zlib.Write(raw);
                WriteChunk(png, "IDAT", compressed.ToArray());
            }

            WriteChunk(png, "IEND", Array.Empty<byte>());
            return png.ToArray();
        }

        private static void WriteChunk(Stream stream, string type, byte[] data)
        {
            var length = new byte[4];
            WriteInt(length, 0, data.Length);
            stream.Write(length);

            var typeAndData = new byte[4 + data.Length];
            Encoding.ASCII.GetBytes(type).CopyTo(typeAndData, 0);
            data.CopyTo(typeAndData, 4);
            stream.Write(typeAndData);

            var crc = new byte[4];
            WriteInt(crc, 0, (int)Crc32(typeAndData));
            stream.Write(crc);
        }

        private static void WriteInt(byte[] buffer, int offset, int value)
        {
            buffer[offset] = (byte)(value >> 24);
            buffer[offset + 1] = (byte)(value >> 16);
            buffer[offset + 2] = (byte)(value >> 8);
            buffer[offset + 3] = (byte)value;
        }

        private static uint Crc32(byte[] data)
        {
            var crc = 0xFFFFFFFFu;
            foreach (var b in data)
            {
                crc ^= b;
                for (var k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
            }
            return ~crc;
        }
    }
}
