/*
 * Shows a web page in a WKWebView that fills the view, with a loading overlay that appears before
 * the request and hides when the navigation delegate reports a finished navigation. On each
 * appearance, the title is shortened if needed, the navigation bar is styled, and the back button
 * is replaced with one that goes back through the navigation service.
 */
using System;
using CommonServiceLocator;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls;
using LantaVo.Portable.Interfaces;
using UIKit;
using WebKit;

namespace LantaVo.iOS.Views.Common.ViewControllers;

public class WebViewController : UIViewController
{
    private readonly INavigationService _navigationService;
    private readonly string _url;
    private readonly string _title;

    /// <summary>
    /// Created and loaded in LoadView, after base.LoadView has created the root view it is added
    /// to.
    /// </summary>
    WKWebView webView;

    public WebViewController(string url, string title)
    {
        _navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
        _url = url;
        _title = title;
    }

    protected LoadingOverlay LoadingIndicator { get; set; }

    public override void LoadView()
    {
        base.LoadView();

        var navigationDelegate = new WKWebViewDelegate();
        // The delegate is reachable only through the web view's NavigationDelegate, and its
        // FinishedLoading event drives hiding the overlay.
        navigationDelegate.FinishedLoading += NavigationDelegate_FinishedLoading;

        webView = new WKWebView(View.Frame, new WKWebViewConfiguration());
        // Adds 20 points below the content so the end of the page can scroll clear of the bottom
        // edge.
        webView.ScrollView.ContentInset = new UIEdgeInsets(0, 0, 20, 0);
        webView.NavigationDelegate = navigationDelegate;
        View.AddSubview(webView);

        // The overlay is created and shown before the request starts, so
        // NavigationDelegate_FinishedLoading always finds LoadingIndicator set.
        ShowLoadingIndicator();

        webView.LoadRequest(new NSUrlRequest(new NSUrl(_url)));
    }

    private void ShowLoadingIndicator()
    {
        LoadingIndicator = new(UIScreen.MainScreen.Bounds);
        LoadingIndicator.Show(true);
    }

    private void NavigationDelegate_FinishedLoading(object sender, EventArgs e)
    {
        LoadingIndicator.Hide();
    }

    public UIBarButtonItem BackButton => new(Icons.IconBack, UIBarButtonItemStyle.Plain, (_, args) => _navigationService.GoBack())
    {
        AccessibilityIdentifier = "CommonButtonBack"
    };

    private void ConfigureNavigationBar()
    {
        NavigationItem.SetHidesBackButton(false, false);
        NavigationItem.SetLeftBarButtonItem(BackButton, false);
    }

    public override void ViewWillAppear(bool animated)
    {
        SetNavigationBar();
        ConfigureNavigationBar();

        base.ViewWillAppear(animated);
    }

    private void SetNavigationBar()
    {
        // Titles up to 28 characters are kept whole; a 30-character title becomes its first 24
        // characters plus "...", 27 in all.
        Title = _title.Length > 28 ? _title.Substring(0, 24) + "..." : _title;
        NavigationController.SetNavigationBarStyle(Colors.RainbowBlue, UIColor.White, UIStatusBarStyle.LightContent);
        // Clears the back title on the navigation controller's own navigation item.
        NavigationController.NavigationItem.BackButtonTitle = string.Empty;
    }

    public override void ViewWillDisappear(bool animated)
    {
        base.ViewWillDisappear(animated);
    }
}

public class WKWebViewDelegate : WKNavigationDelegate
{
    public event EventHandler FinishedLoading;
    /// <summary>
    /// Raises FinishedLoading for every completed navigation, including later link taps, so Hide
    /// can be called more than once.
    /// </summary>
    public override void DidFinishNavigation(WKWebView webView, WKNavigation navigation) => FinishedLoading?.Invoke(this, EventArgs.Empty);
}
