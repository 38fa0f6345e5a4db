/*
 * Talks to a multimedia service through an injected HttpClient, sending each request with a bearer
 * token. An image is posted as multipart form data and answered with an UploadImageResponse. A
 * batch of those responses becomes a multimedia document when their FileUrl values are posted,
 * which yields a DocumentId. That id reads back the document's file list, and a file name reads
 * back raw image bytes. Each public method checks its arguments with Guard before its try block,
 * so argument failures are thrown without logging; anything that fails inside the try is logged
 * under the same message and rethrown with its original stack trace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Web;
using Dawn;
using Newtonsoft.Json;
using LantaVo.Common.Helpers;
using LantaVo.Http.Extensions;
using LantaVo.Portable.Api.Exceptions;
using LantaVo.Portable.Api.MultiMedia.Model;
using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Interfaces;


namespace LantaVo.Portable.Api.MultiMedia
{
    public class MultimediaApiClient : IMultimediaApiClient
    {
        /// <summary>
        /// Both endpoints are relative, so they resolve against the BaseAddress of the injected
        /// HttpClient.
        /// </summary>
        private const string FilesResourceEndpoint = "api/CyroNia/MultimediaService/2.0/Resources/Files";
        private const string MultimediaEndpoint = "api/CyroNia/MultimediaService/2.0/Multimedia";

        private readonly ILog _logger;
        /// <summary>
        /// The client is supplied from outside and is not disposed by this class.
        /// </summary>
        private readonly HttpClient _client;

        public MultimediaApiClient(HttpClient client, ILog logger)
        {
            _client = client;
            _logger = logger;
        }

        /// <summary>
        /// Computed once, when the type is first initialized, by IsRunningOnIosSimulator.
        /// </summary>
        private static bool isIosSimulator = IsRunningOnIosSimulator();

        /// <summary>
        /// Returns true only when the OS reports OSX and the lower-cased OS architecture name
        /// equals x64; an Arm64 Mac or any non-OSX platform yields false.
        /// </summary>
        static bool IsRunningOnIosSimulator()
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                if (RuntimeInformation.OSArchitecture.ToString().ToLower() == "x64") // Check if the architecture is "x64" because most Simulators run on x64 architecture
                {
                    return true;
                }
            }
            return false;
        }

        public async Task<byte[]> GetUploadedImageAsync(string token, string imageName)
        {
            // Only imageName is checked; token is passed to AddAuthorizationBearer as given.
            Guard.Argument(() => imageName).NotNull().NotEmpty();

            try
            {
                // imageName is appended after a slash exactly as given.
                var uri = $"{FilesResourceEndpoint}/{imageName}";

                var request = new HttpRequestMessage(HttpMethod.Get, uri);
                request.AddAuthorizationBearer(token);

                var response = await _client.SendAsync(request);
                // Only 200 counts as success; any other code, including other 2xx codes, throws
                // here and is then logged by the catch below.
                if (response.StatusCode != HttpStatusCode.OK)
                    throw new ApiConnectionFailureException($"Imagename={imageName}, Status={response.StatusCode}");

                return await response.Content.ReadAsByteArrayAsync();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Multimedia Api Error: ");
                // A bare throw rethrows the same exception object, so callers still receive
                // ApiConnectionFailureException or the HttpClient failure unchanged.
                throw;
            }
        }

        public async Task<UploadImageResponse> UploadImageAsync(string token, UploadImageRequest imageRequest)
        {
            // These guards reject an empty token, null or empty content, content above the
            // MaxBytesCount limit and an empty file name; they run outside the try, so their
            // failures are not logged.
            Guard.Argument(() => token).NotNull().NotEmpty();
            Guard.Argument(() => imageRequest.FileContent).NotNull().MinCount(1);
            Guard.Argument(() => imageRequest.FileContent).MaxBytesCount(5 / 0.00000095);
            Guard.Argument(() => imageRequest.OriginalFileName).NotNull().NotEmpty();

            try
            {
                var uri = $"{FilesResourceEndpoint}";

                var request = new HttpRequestMessage(HttpMethod.Post, uri);
                request.AddAuthorizationBearer(token);

                // The outer multipart body gets a form-data Content-Disposition carrying the
                // original file name, and the single part added below is named file with that same
                // name.
                var content = new MultipartFormDataContent();
                content.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data")
                {
                    FileName = imageRequest.OriginalFileName
                };
                var fileContent = new ByteArrayContent(imageRequest.FileContent);
                // The part is labelled as generic octet-stream whatever the image format is.
                fileContent.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");

                content.Add(fileContent, "file", imageRequest.OriginalFileName);

                request.Content = content;

                var response = await _client.SendAsync(request);
                // Unlike the two GET methods, any 2xx status is accepted here.
                if (!response.IsSuccessStatusCode)
                    throw new ApiConnectionFailureException($"Filename={imageRequest.OriginalFileName}, Status={response.StatusCode}");

                var responseString = await response.Content.ReadAsStringAsync();
                // The body is parsed as one UploadImageResponse; its FileUrl is what
                // CreateMultimediaDocument later posts.
                var imageResponse = JsonConvert.DeserializeObject<UploadImageResponse>(responseString);

                return imageResponse;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Multimedia Api Error: ");
                throw;
            }
        }

        public async Task<DocumentId> CreateMultimediaDocument(string token, IEnumerable<UploadImageResponse> images)
        {
            Guard.Argument(() => token).NotNull().NotEmpty();
            Guard.Argument(() => images).NotNull().MinCount(1);

            try
            {
                var uri = $"{MultimediaEndpoint}";
                var request = new HttpRequestMessage(HttpMethod.Post, uri);

                // The anonymous object has one files member listing each upload's FileUrl in input
                // order; Select is lazy, so the URLs are read only when it is enumerated.
                var content = new { files = images.Select(x => x.FileUrl) };

                request.AddAuthorizationBearer(token).AddJsonContent(content);

                var response = await _client.SendAsync(request);

                var responseString = await response.Content.ReadAsStringAsync();

                // The body is parsed as a MultimediaFileResponse array without a status check; a
                // body that is not such an array makes DeserializeObject throw, and the catch logs
                // and rethrows that.
                var documentResponse = JsonConvert.DeserializeObject<MultimediaFileResponse[]>(responseString);

                // Only the first entry's MultimediaId becomes the DocumentId; an empty array makes
                // First throw InvalidOperationException.
                var documentId = documentResponse.First().MultimediaId;

                return new DocumentId(documentId);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Multimedia Api Error: ");
                throw;
            }
        }

        public async Task<MultimediaFileResponse[]> GetMultimediaDocument(string token, DocumentId? documentId)
        {
            Guard.Argument(() => token).NotNull().NotEmpty();
            // NotNull rejects a null id before its Value is put into the id query parameter.
            Guard.Argument(() => documentId).NotNull();

            try
            {
                var uri = $"{MultimediaEndpoint}?id={documentId.Value}";

                var request = new HttpRequestMessage(HttpMethod.Get, uri);
                request.AddAuthorizationBearer(token);

                var response = await _client.SendAsync(request);

                // As in GetUploadedImageAsync, only 200 is accepted.
                if (response.StatusCode != HttpStatusCode.OK)
                    throw new ApiConnectionFailureException($"DocumentId={documentId.Value}, Status={response.StatusCode}");

                var responseString = await response.Content.ReadAsStringAsync();
                var multimediaResponse = JsonConvert.DeserializeObject<MultimediaFileResponse[]>(responseString);

                return multimediaResponse;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Multimedia Api Error: ");
                throw;
            }
        }
    }
}
