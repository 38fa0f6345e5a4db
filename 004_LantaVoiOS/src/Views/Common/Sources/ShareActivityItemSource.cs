/*
 * Supplies share-sheet content: the text and URL joined as the shared item, the URL as
 * placeholder, the title as subject, and a link preview built from the title, the current app icon
 * and a file URL made from the text.
 */
using Foundation;
using LantaVo.iOS.Statics;
using UIKit;
using LinkPresentation;

namespace LantaVo.iOS.Views.Common.Sources;

public class ShareActivityItemSource : UIActivityItemSource
{
    public readonly string _title;
    private readonly string _text;
    private readonly string _url;

    public ShareActivityItemSource(string title, string text, string url)
    {
        _title = title;
        _text = text;
        _url = url;
    }

    /// <summary>
    /// Joins with one space, for example "Hi" and "u" become "Hi u". A null part becomes empty, so
    /// both null give " ".
    /// </summary>
    public override NSObject GetItemForActivity(UIActivityViewController activityViewController, NSString activityType) => new NSString(_text + " " + _url);

    /// <summary>
    /// When the URL is null or empty, the placeholder is an empty string.
    /// </summary>
    public override NSObject GetPlaceholderData(UIActivityViewController activityViewController) => new NSString((string.IsNullOrEmpty(_url) ? string.Empty : _url));

    public override string GetSubjectForActivity(UIActivityViewController activityViewController, NSString activityType) => _title;

    /// <summary>
    /// NSUrl.FromFilename builds a file URL from the text, not from `_url`.
    /// </summary>
    public NSUrl GetUrl(UIActivityViewController activityViewController, NSString activityType) => NSUrl.FromFilename(_text);

    public override LPLinkMetadata GetLinkMetadata(UIActivityViewController activityViewController)
    {
        var metadata = new LPLinkMetadata()
        {
            Title = _title
        };

        metadata.IconProvider = new NSItemProvider(Icons.GetCurrentAppIcon);

        // The preview's original URL is set only when the text is non-empty.
        if (!string.IsNullOrEmpty(_text))
        {
            metadata.OriginalUrl = NSUrl.FromFilename(_text);
        }

        return metadata;
    }
}
