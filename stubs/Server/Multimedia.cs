// Stand-in for the multimedia service ("api/CyroNia/MultimediaService/2.0/..." under the server root) and the scoped tokens it accepts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Net.Http.Headers;

namespace LantaVo.Stubs.Server
{
    public static class Multimedia
    {
        const string Root = "/api/CyroNia/MultimediaService/2.0";

        class Token { public string Operation, Resource, Identifier; public DateTimeOffset Expires; }
        class StoredFile { public string Name, Extension, ContentType; public byte[] Bytes; }

        static readonly Dictionary<string, List<Token>> Tokens = new Dictionary<string, List<Token>>();
        static readonly Dictionary<string, StoredFile> Files = new Dictionary<string, StoredFile>();
        static readonly Dictionary<int, List<StoredFile>> Documents = new Dictionary<int, List<StoredFile>>();
        static int _lastDocumentId = 5000;
        static readonly string[] Operations = { "create", "read", "update", "delete" };
        static readonly string[] Resources = { "invoice", "passport", "selfie", "id_card", "por" };

        /// <summary>The bearer token, when it was issued here, is unexpired and allows the operation.</summary>
        static Token Allowed(HttpRequest request, string operation)
        {
            var header = request.Headers.Authorization.ToString();
            if (!header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)) return null;
            return Tokens.TryGetValue(header.Substring(7).Trim(), out var scopes)
                ? scopes.FirstOrDefault(token => token.Expires > DateTimeOffset.UtcNow && token.Operation == operation) : null;
        }

        /// <summary>
        /// A token for one or more scopes (operation.resource[.identifier], e.g. "create.passport" or
        /// "read.passport.5001"), valid for an hour; null when a scope is unknown. Callers hold Store.Gate.
        /// </summary>
        internal static string Issue(IEnumerable<string> scopes)
        {
            var granted = new List<Token>();
            foreach (var scope in scopes)
            {
                var parts = (scope ?? "").Split('.', 3);
                if (parts.Length < 2 || !Operations.Contains(parts[0]) || !Resources.Contains(parts[1])) return null;
                granted.Add(new Token { Operation = parts[0], Resource = parts[1], Identifier = parts.Length > 2 ? parts[2] : null, Expires = DateTimeOffset.UtcNow.AddHours(1) });
            }
            if (granted.Count == 0) return null;
            var value = Convert.ToHexString(Guid.NewGuid().ToByteArray()).ToLowerInvariant();
            Tokens[value] = granted;
            return value;
        }

        /// <summary>Keeps a file as a new multimedia document of its own and gives its id. Callers hold Store.Gate.</summary>
        internal static int Save(string extension, string contentType, byte[] bytes)
        {
            var file = new StoredFile { Name = Guid.NewGuid().ToString("N"), Extension = extension, ContentType = contentType, Bytes = bytes };
            Files[file.Name + file.Extension] = file;
            Documents[++_lastDocumentId] = new List<StoredFile> { file };
            return _lastDocumentId;
        }

        /// <summary>The first file of a multimedia document, or null. Callers hold Store.Gate.</summary>
        internal static byte[] Content(int id) => Documents.TryGetValue(id, out var files) ? files.FirstOrDefault()?.Bytes : null;

        static string FileUrl(HttpRequest request, StoredFile f) => $"{StaticFiles.Server(request)}{Root}/Resources/Files/{f.Name}{f.Extension}";

        static object Describe(int id, StoredFile f, HttpRequest request) =>
            new { multimediaId = id, fileName = f.Name, fileExtension = f.Extension, fileUrl = FileUrl(request, f) };

        /// <summary>
        /// The "file" part of a multipart body. The app labels its multipart body application/octet-stream, so the
        /// boundary is then read from the body's first line; a body that is no multipart is the file itself.
        /// </summary>
        static async Task<(string name, string type, byte[] bytes)> ReadUpload(HttpRequest request)
        {
            using var body = new MemoryStream();
            await request.Body.CopyToAsync(body);
            var raw = body.ToArray();
            string boundary = null;
            if (MediaTypeHeaderValue.TryParse(request.ContentType, out var type) && type.Boundary.HasValue)
                boundary = HeaderUtilities.RemoveQuotes(type.Boundary).Value;
            else if (raw.Length > 2 && raw[0] == '-' && raw[1] == '-')
                boundary = Encoding.ASCII.GetString(raw, 2, Math.Max(0, Array.IndexOf(raw, (byte)'\r') - 2));
            var disposition = ContentDispositionHeaderValue.TryParse(request.Headers.ContentDisposition.ToString(), out var d) ? d : null;
            if (string.IsNullOrEmpty(boundary))
                return (HeaderUtilities.RemoveQuotes(disposition?.FileName ?? "").Value, request.ContentType, raw);
            var reader = new MultipartReader(boundary, new MemoryStream(raw));
            for (var section = await reader.ReadNextSectionAsync(); section != null; section = await reader.ReadNextSectionAsync())
            {
                if (!ContentDispositionHeaderValue.TryParse(section.ContentDisposition, out var part) || HeaderUtilities.RemoveQuotes(part.Name).Value != "file") continue;
                using var content = new MemoryStream();
                await section.Body.CopyToAsync(content);
                var name = HeaderUtilities.RemoveQuotes(part.FileName.HasValue ? part.FileName : part.FileNameStar).Value;
                return (name, section.ContentType, content.ToArray());
            }
            return (null, null, null);
        }

        public static void Map(IEndpointRouteBuilder app)
        {
            // scope = operation.resource[.identifier], e.g. "create.passport" or "read.passport.5001"
            app.MapPost(Root + "/Token", async (HttpRequest request) =>
            {
                string scope = request.Query["scope"];
                if (string.IsNullOrEmpty(scope) && request.HasFormContentType) scope = (await request.ReadFormAsync())["scope"];
                string value;
                lock (Store.Gate) value = Issue(new[] { scope });
                if (value == null)
                    return Results.BadRequest(new { error = "invalid_scope", error_description = $"Unknown scope '{scope}'." });
                return Results.Ok(new { access_token = value, token_type = "Bearer", expires_in = 3600, scope });
            });

            app.MapPost(Root + "/Resources/Files", async (HttpRequest request) =>
            {
                lock (Store.Gate)
                    if (Allowed(request, "create") == null) return Results.Unauthorized();
                var (fileName, contentType, bytes) = await ReadUpload(request);
                if (bytes == null || bytes.Length == 0) return Results.BadRequest(Store.Error("FileMissing", "The request has no \"file\"."));
                var file = new StoredFile
                {
                    Name = Guid.NewGuid().ToString("N"),
                    Extension = Path.GetExtension(fileName ?? "").ToLowerInvariant(),
                    ContentType = contentType ?? "application/octet-stream",
                    Bytes = bytes
                };
                lock (Store.Gate) Files[file.Name + file.Extension] = file;
                return Results.Ok(new { fileName = file.Name, fileExtension = file.Extension, fileUrl = FileUrl(request, file), originalFileName = fileName, size = file.Bytes.Length });
            });

            app.MapPost(Root + "/Multimedia", (HttpRequest request, JsonObject body) =>
            {
                lock (Store.Gate)
                {
                    if (Allowed(request, "create") == null) return Results.Unauthorized();
                    var urls = Store.Get(body, "files")?.AsArray().Select(u => u?.GetValue<string>()).ToList() ?? new List<string>();
                    var files = urls.Select(u => Files.TryGetValue(u?.Split('/').Last() ?? "", out var f) ? f : null).ToList();
                    if (files.Count == 0 || files.Any(f => f == null)) return Results.BadRequest(Store.Error("FileNotFound", "Each file must be one uploaded here."));
                    var id = ++_lastDocumentId;
                    Documents[id] = files;
                    return Results.Ok(files.Select(f => Describe(id, f, request)).ToList());
                }
            });

            app.MapGet(Root + "/Multimedia", (HttpRequest request, int id) =>
            {
                lock (Store.Gate)
                {
                    var token = Allowed(request, "read");
                    if (token == null || (token.Identifier != null && token.Identifier != id.ToString())) return Results.Unauthorized();
                    return Documents.TryGetValue(id, out var files) ? Results.Ok(files.Select(f => Describe(id, f, request)).ToList()) : Results.NotFound();
                }
            });

            app.MapGet(Root + "/Resources/Files/{name}", (HttpRequest request, string name) =>
            {
                lock (Store.Gate)
                {
                    var token = Allowed(request, "read");
                    if (token == null) return Results.Unauthorized();
                    if (!Files.TryGetValue(name, out var file)) return Results.NotFound();
                    // A token for one document reads only that document's files.
                    if (token.Identifier != null && !(int.TryParse(token.Identifier, out var doc) && Documents.TryGetValue(doc, out var files) && files.Contains(file)))
                        return Results.Unauthorized();
                    return Results.File(file.Bytes, file.ContentType);
                }
            });
        }
    }
}
