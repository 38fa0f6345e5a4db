/*
 * Renders a table view's full scrollable content into a single-page PDF held in memory.
 */
using System;
using CoreGraphics;
using Foundation;
using UIKit;

namespace LantaVo.iOS.Utilities.Extensions
{
    public static class UITableViewExtensions
    {
        public static NSMutableData AsPdf(this UITableView tableView)
        {
            NSMutableData pdfData = new NSMutableData();
            tableView.ShowsVerticalScrollIndicator = false;

            CGRect originalFrame = tableView.Frame;
            // Growing the frame to the content size makes all rows lay out so they fit on one
            // page; the original frame and the scroll indicator are restored afterwards.
            tableView.Frame = new CGRect(tableView.Frame.X, tableView.Frame.Y, tableView.ContentSize.Width, tableView.ContentSize.Height);

            try
            {
                UIGraphics.BeginPDFContext(pdfData, tableView.Bounds, null);
                UIGraphics.BeginPDFPage();
                CGContext pdfContext = UIGraphics.GetCurrentContext();

                tableView.Layer.RenderInContext(pdfContext);

                UIGraphics.EndPDFContent();
            }
            catch (Exception)
            {
            }

            // Rendering errors are ignored, so the returned data can be empty or partial.
            tableView.Frame = originalFrame;
            tableView.ShowsVerticalScrollIndicator = true;

            return pdfData;
        }
    }
}
