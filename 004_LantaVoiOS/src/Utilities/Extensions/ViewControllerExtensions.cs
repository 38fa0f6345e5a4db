/*
 * Styles the navigation bar and status bar, and presents PassKit passes and PDF share sheets.
 * SetNavigationBarStyle paints the bar with solid images from ImageFromColor. It then colors a
 * tagged view laid over the status bar, which UpdateStatusBarView finds on the app window or
 * creates through CreateStatusBar.
 */
using CoreGraphics;
using PassKit;
using UIKit;
using System;
using System.IO;
using Foundation;

namespace LantaVo.iOS.Utilities.Extensions
{
    public static class ViewControllerExtensions
    {
        /// <summary>
        /// Changes the UINavigationBar's background color, foreground color, and status bar style.
        /// </summary>
        /// <param name="navController">Navigation controller to modify</param>
        /// <param name="backgroundColor">Background color for NavigationBar</param>
        /// <param name="foregroundColor">Color for text and tint in NavigationBar</param>
        /// <param name="statusBarStyle">Status bar style</param>
        public static void SetNavigationBarStyle(this UINavigationController navController, UIColor backgroundColor, UIColor foregroundColor, UIStatusBarStyle statusBarStyle)
        {
            if (navController == null)
            {
                throw new ArgumentNullException("navController");
            }

            if (navController.NavigationBar == null)
            {
                throw new ArgumentNullException("NavigationBar");
            }

            // Setting background image and colors
            navController.NavigationBar.SetBackgroundImage(UIImageExtensions.ImageFromColor(backgroundColor), UIBarMetrics.Default);
            // Using a one-color image as the shadow image replaces the default hairline under the
            // bar with the bar's own color.
            navController.NavigationBar.ShadowImage = UIImageExtensions.ImageFromColor(backgroundColor);
            navController.NavigationBar.TintColor = foregroundColor;
            navController.NavigationBar.TitleTextAttributes = new UIStringAttributes { ForegroundColor = foregroundColor };
            navController.NavigationBar.BackgroundColor = backgroundColor;

            // Status bar styling
            UIApplication.SharedApplication.SetStatusBarStyle(statusBarStyle, true);
            UpdateStatusBarView(backgroundColor);
        }

        static void UpdateStatusBarView(UIColor backgroundColor)
        {
            var window = UIApplication.SharedApplication.Delegate.GetWindow();

            // The tag is shared with CreateStatusBar, and it is how the same view is found again
            // on later calls.
            var statusBar = window.ViewWithTag(98765);

            if (statusBar == null || statusBar.Frame != UIApplication.SharedApplication.StatusBarFrame)
            {
                // If it is not found, create it and add
                if (statusBar == null)
                {
                    statusBar = CreateStatusBar();
                }
                // Adding a view that is already a subview moves it back to the top of the window's
                // subviews, so the overlay stays above the content.
                window.AddSubview(statusBar);
            }

            if (statusBar != null)
            {
                statusBar.BackgroundColor = backgroundColor;
            }
        }

        static UIView CreateStatusBar()
        {
            return new UIView(UIApplication.SharedApplication.StatusBarFrame)
            {
                Frame = UIApplication.SharedApplication.StatusBarFrame,
                Tag = 98765
            };
        }

        public static void PresentPkPass(this UIViewController controller, PKPass pkPass)
        {
            PKAddPassesViewController pkAddController = new PKAddPassesViewController(pkPass);
            // Starts at the key window's root and climbs to the topmost presented controller,
            // because a controller that is already presenting something cannot present another.
            UIViewController topViewController = UIApplication.SharedApplication.KeyWindow.RootViewController;

            while (topViewController.PresentedViewController != null)
            {
                topViewController = topViewController.PresentedViewController;
            }

            topViewController.PresentViewController(pkAddController, true, null);
        }

        public static void PresentPdf(this UIViewController controller, Stream pdfStream)
        {
            // The whole stream is read into memory and offered to the share sheet as raw data,
            // presented from the given controller.
            NSData pdfData = NSData.FromStream(pdfStream);

            UIActivityViewController activityViewController = new UIActivityViewController(new NSObject[] { pdfData }, null);
            controller.PresentViewController(activityViewController, true, null);
        }
    }
}
