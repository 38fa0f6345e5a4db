// Stands in for Xamarin.iOS Foundation.NSUrl and NSUrlRequest: a URL held as a System.Uri.
using System;

namespace Foundation
{
    public class NSUrl : NSObject
    {
        readonly Uri _uri;

        public NSUrl(string urlString)
        {
            _uri = new Uri(urlString, UriKind.RelativeOrAbsolute);
        }

        NSUrl(Uri uri)
        {
            _uri = uri;
        }

        public string AbsoluteString => _uri.IsAbsoluteUri ? _uri.AbsoluteUri : _uri.OriginalString;

        public string Scheme => _uri.IsAbsoluteUri ? _uri.Scheme : null;

        public string Host => _uri.IsAbsoluteUri ? _uri.Host : null;

        public string Path => _uri.IsAbsoluteUri ? (_uri.IsFile ? _uri.LocalPath : _uri.AbsolutePath) : _uri.OriginalString;

        /// <summary>
        /// An absolute URL without a query gives an empty string here, where NSUrl gives null.
        /// </summary>
        public string Query => _uri.IsAbsoluteUri ? _uri.Query.TrimStart('?') : null;

        public bool IsFileUrl => _uri.IsAbsoluteUri && _uri.IsFile;

        // Like the platform, a string that is no URL gives null.
        public static NSUrl FromString(string s)
            => s != null && Uri.TryCreate(s, UriKind.RelativeOrAbsolute, out var uri) ? new NSUrl(uri) : null;

        public static NSUrl FromFilename(string path) => path == null ? null : new NSUrl(new Uri(System.IO.Path.GetFullPath(path)));

        public override string Description => AbsoluteString;

        public override bool Equals(object obj) => obj is NSUrl other && other.AbsoluteString == AbsoluteString;

        public override int GetHashCode() => AbsoluteString.GetHashCode();

        public static implicit operator Uri(NSUrl url) => url?._uri;

        public static implicit operator NSUrl(Uri uri) => uri == null ? null : new NSUrl(uri);
    }

    public class NSUrlRequest : NSObject
    {
        public NSUrlRequest(NSUrl url)
        {
            Url = url;
        }

        public NSUrl Url { get; }
    }
}
