// Stand-in for the LantaVo pass server: packs a .pkpass (zip of pass.json and its manifest of SHA-1 hashes; unsigned).
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Microsoft.AspNetCore.Http;

namespace LantaVo.Stubs.Server
{
    /// <summary>
    /// Builds pass.json with no teamIdentifier and zips it with no signature file and no icon.png,
    /// unlike Apple Wallet, which needs all three and refuses a pass that lacks any of them.
    /// </summary>
    public static class Passbook
    {
        public const string MediaType = "application/vnd.apple.pkpass";

        public static IResult Pass(string passTypeIdentifier, string serialNumber, string description, string barcode, string style, object fields)
        {
            var pass = JsonSerializer.SerializeToUtf8Bytes(new System.Collections.Generic.Dictionary<string, object>
            {
                ["formatVersion"] = 1,
                ["passTypeIdentifier"] = passTypeIdentifier,
                ["serialNumber"] = serialNumber,
                ["organizationName"] = "LantaVo",
                ["description"] = description,
                ["barcode"] = new { format = "PKBarcodeFormatCode128", message = barcode, messageEncoding = "iso-8859-1" },
                [style] = fields
            });
            var manifest = JsonSerializer.SerializeToUtf8Bytes(new System.Collections.Generic.Dictionary<string, string>
            {
                ["pass.json"] = string.Concat(SHA1.HashData(pass).Select(b => b.ToString("x2")))
            });
            using var buffer = new MemoryStream();
            using (var zip = new ZipArchive(buffer, ZipArchiveMode.Create, true))
            {
                foreach (var (name, bytes) in new[] { ("pass.json", pass), ("manifest.json", manifest) })
                {
                    using var entry = zip.CreateEntry(name).Open();
                    entry.Write(bytes, 0, bytes.Length);
                }
            }
            return Results.File(buffer.ToArray(), MediaType, serialNumber + ".pkpass");
        }
    }
}
