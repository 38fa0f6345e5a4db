/*
 * Table footer holding a single outlined button that downloads the invoice and offers it through
 * the system share sheet. The footer keeps the view controller passed to its constructor, using it
 * both to reach the view model and to present the sheet. The layout is built once, in the
 * constructor: a transparent 50-point card with the button stretched across its full width.
 */
using System;
using Foundation;
using UIKit;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerDetails
{
    public class RefundTrackerDetailsTaxFreeFormFooter : UITableViewHeaderFooterView
    {
        private UIView _container;
        private UIButton _downloadInvoice;
        /// <summary>
        /// Held for the footer's whole life; both the download call and the sheet presentation go
        /// through it.
        /// </summary>
        private readonly RefundTrackerDetailsViewController _viewController;

        public RefundTrackerDetailsTaxFreeFormFooter(RefundTrackerDetailsViewController
            refundTrackerDetailsViewController)
        {
            _viewController = refundTrackerDetailsViewController;
            CreateLayout();
        }

        private void CreateLayout()
        {
            this.WithBackground(Colors.Transparent);
            _container = new UIView()
                .WithAutoLayoutEnabled()
                .WithBackground(Colors.Transparent)
                .WithCornerRadius(8);
            // The 15-point left title inset separates the title text from the download icon.
            _downloadInvoice = new OutlineButton("Download invoice").WithAutoLayoutEnabled()
                                                                    .WithTitleEdgeInsets(0, 15, 0, 0)
                                                                    .WithImage(Icons.IconDownload);
            _downloadInvoice.TitleLabel.WithFont(Fonts.Semibold_16).WithBreakMode(UILineBreakMode.WordWrap);
            _downloadInvoice.HorizontalAlignment = UIControlContentHorizontalAlignment.Center;
            _downloadInvoice.ImageView.TintColor = Colors.RainbowBlue;
            _downloadInvoice.ImageView.Image.ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate)
                            .ApplyTintColor(Colors.RainbowBlue);
            // Subscribed exactly once, because CreateLayout runs only from the constructor.
            _downloadInvoice.TouchUpInside += downloadInvoiceOnTouchUpInside;

            ContentView.EmbedSubviews(_container.EmbedSubviews(_downloadInvoice));
            CreateLayoutConstraints();
        }

        private void CreateLayoutConstraints()
        {
            ContentView.AddConstraints(
                _container.AtTopOf(ContentView, 5),
                _container.AtLeadingOf(ContentView, 12),
                _container.AtTrailingOf(ContentView, 12),
                _container.AtBottomOf(ContentView, 5),
                _container.Height().EqualTo(50),

                _downloadInvoice.WithSameCenterX(_container),
                _downloadInvoice.WithSameCenterY(_container),
                _downloadInvoice.AtLeadingOf(_container),
                _downloadInvoice.AtTrailingOf(_container)
            );
        }

        /// <summary>
        /// Runs on every tap. Being async void, the tap returns at once while the download
        /// continues, and a null stream ends the handler with no sheet shown.
        /// </summary>
        private async void downloadInvoiceOnTouchUpInside(object sender, EventArgs args)
        {
            var invoiceStream = await _viewController.ViewModel.DownloadInvoice();
            if (invoiceStream != null)
            {
                // The stream's bytes are copied into NSData so the activity controller receives
                // them as a share item, letting the user save or send the invoice.
                var streamData = NSData.FromStream(invoiceStream);
                var saveToFiles = new UIActivityViewController(new NSObject[] { streamData }, null);
                _viewController.PresentViewController(saveToFiles, true, null);
            }
        }
    }
}
