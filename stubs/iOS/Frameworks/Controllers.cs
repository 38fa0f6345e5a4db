// Stands in for the Xamarin.iOS system screens the app presents: WKWebView (keeps the request it is asked to load and
// tells its navigation delegate when the host finishes loading it), SFSafariViewController, the App Store screens
// (no store here: a product fails to load) and the PHPicker photo picker (the host delivers the choice).
using System;
using System.Threading.Tasks;
using CoreGraphics;
using Foundation;
using UIKit;

namespace WebKit
{
    public partial class WKNavigation : NSObject
    {
    }

    public partial class WKWebViewConfiguration : NSObject
    {
    }

    public partial class WKNavigationDelegate : NSObject
    {
        public virtual void DidStartProvisionalNavigation(WKWebView webView, WKNavigation navigation) { }
        public virtual void DidFinishNavigation(WKWebView webView, WKNavigation navigation) { }
        public virtual void DidFailNavigation(WKWebView webView, WKNavigation navigation, NSError error) { }
    }

    public partial class WKWebView : UIView
    {
        public WKWebView(CGRect frame, WKWebViewConfiguration configuration) : base(frame)
        {
            Configuration = configuration;
            AddSubview(ScrollView);
        }

        public WKWebViewConfiguration Configuration { get; }
        public virtual UIScrollView ScrollView { get; } = new UIScrollView();
        public virtual NSObject WeakNavigationDelegate { get; set; }
        public virtual WKNavigationDelegate NavigationDelegate { get => WeakNavigationDelegate as WKNavigationDelegate; set => WeakNavigationDelegate = value; }
        public virtual NSUrl Url { get; private set; }
        public virtual bool IsLoading { get; private set; }

        public virtual WKNavigation LoadRequest(NSUrlRequest request)
        {
            Url = request?.Url;
            IsLoading = true;
            var navigation = new WKNavigation();
            // The delegate hears of the start before LoadRequest returns; WebKit calls it later,
            // from the run loop.
            NavigationDelegate?.DidStartProvisionalNavigation(this, navigation);
            return navigation;
        }

        // The page has loaded, as the host delivers it.
        public virtual void FinishLoading()
        {
            IsLoading = false;
            // The delegate gets a new WKNavigation, not the one LoadRequest returned, unlike
            // WebKit, which passes the same navigation to each callback of a load.
            NavigationDelegate?.DidFinishNavigation(this, new WKNavigation());
        }
    }
}

namespace SafariServices
{
    public partial class SFSafariViewController : UIViewController
    {
        public SFSafariViewController(NSUrl url)
        {
            Url = url;
        }

        public NSUrl Url { get; }
        public virtual UIColor PreferredBarTintColor { get; set; }
        public virtual UIColor PreferredControlTintColor { get; set; }
    }
}

namespace StoreKit
{
    public class StoreProductParameters
    {
        public StoreProductParameters(int iTunesItemIdentifier)
        {
            ITunesItemIdentifier = iTunesItemIdentifier;
        }

        public StoreProductParameters(string iTunesItemIdentifier)
        {
            ITunesItemIdentifier = int.TryParse(iTunesItemIdentifier, out var id) ? id : (int?)null;
        }

        public int? ITunesItemIdentifier { get; }
    }

    public partial class SKStoreProductViewControllerDelegate : NSObject
    {
        public virtual void Finished(SKStoreProductViewController controller) { }
    }

    public partial class SKStoreProductViewController : UIViewController
    {
        public virtual SKStoreProductViewControllerDelegate Delegate { get; set; }

        public event EventHandler Finished;

        // There is no store on this host, so the product never loads.
        public virtual void LoadProduct(StoreProductParameters parameters, Action<bool, NSError> callback)
            => callback?.Invoke(false, new NSError(new NSString("SKErrorDomain"), 0));

        /// <summary>
        /// Gives false with no error, unlike LoadProduct here and unlike Xamarin.iOS, whose wrapper
        /// faults the task with an NSErrorException when loading fails.
        /// </summary>
        public virtual Task<bool> LoadProductAsync(StoreProductParameters parameters) => Task.FromResult(false);

        // The user leaves the store screen, as the host delivers it.
        public virtual void Finish()
        {
            Delegate?.Finished(this);
            Finished?.Invoke(this, EventArgs.Empty);
        }
    }

    public static class SKStoreReviewController
    {
        public static int RequestCount { get; private set; }

        /// <summary>
        /// Only counts the calls; no rating prompt appears, where iOS may show one.
        /// </summary>
        public static void RequestReview() => RequestCount++;
    }
}

namespace Photos
{
    internal static class Framework { }
}

namespace PhotosUI
{
    public partial class PHPickerConfiguration : NSObject
    {
        public nint SelectionLimit { get; set; } = 1;
    }

    public partial class PHPickerResult : NSObject
    {
        public PHPickerResult(NSItemProvider itemProvider)
        {
            ItemProvider = itemProvider;
        }

        public NSItemProvider ItemProvider { get; }
        public string AssetIdentifier { get; set; }
    }

    public partial class PHPickerViewControllerDelegate : NSObject
    {
        public virtual void DidFinishPicking(PHPickerViewController picker, PHPickerResult[] results) { }
    }

    public partial class PHPickerViewController : UIViewController
    {
        public PHPickerViewController(PHPickerConfiguration configuration)
        {
            Configuration = configuration;
        }

        public PHPickerConfiguration Configuration { get; }
        public virtual PHPickerViewControllerDelegate Delegate { get; set; }

        // The user's choice, as the host delivers it.
        public virtual void Pick(params PHPickerResult[] results) => Delegate?.DidFinishPicking(this, results);
    }
}
