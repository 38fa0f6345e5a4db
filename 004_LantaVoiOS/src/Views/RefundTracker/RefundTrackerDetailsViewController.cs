/*
 * Shows the details of one refund document in a grouped table with no separators. Whenever the
 * view appears, or the view model reports a new CurrentRefundDocument, UpdateRefundDetail turns
 * the document into transaction info. It builds a fresh table source from that info, tells the
 * source whether to offer add-to-wallet, and reloads the table. The PresentTaxFree and
 * PresentRefundPkPass events are wired in SubscribeEvents and unwired in UnsubscribeEvents. Each
 * handler awaits a download from the view model and presents the PDF or pass only when the result
 * is not null.
 */
using System;
using System.ComponentModel;
using CommonServiceLocator;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.RefundTracker.RefundTrackerDetails;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.RefundTracker;
using UIKit;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.RefundTracker
{
    public class RefundTrackerDetailsViewController : TableViewControllerBase<RefundTrackerDetailsPresentationViewModel>
    {
        /// <summary>
        /// A new instance is made on each refresh and set as the table's Source.
        /// </summary>
        private RefundTrackerDetailsViewSource _source;
        /// <summary>
        /// Resolved once in the constructor and used only to report exceptions caught while
        /// refreshing.
        /// </summary>
        private readonly ITrackingService _trackingService;

        public RefundTrackerDetailsViewController()
            : base(UITableViewStyle.Grouped)
        {
            _trackingService = ServiceLocator.Current.GetInstance<ITrackingService>();
            TableView.WithSeparatorStyle(UITableViewCellSeparatorStyle.None);
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            Title = ResourceService.GetString("RefundTrackerDetailsLabelScreenTitle");
        }

        public override void ViewWillAppear(bool animated)
        {
            // The listing and search screens hide the system bar, so it is shown again here before
            // the base appearance logic runs.
            NavigationController.NavigationBar.Hidden = false;
            base.ViewWillAppear(animated);
        }

        public override void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);
            // The table is rebuilt on every appearance from whatever document the view model holds
            // at that moment, even if no change notification arrived.
            UpdateRefundDetail();
        }

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetLeftBarButtonItem(BackButton, true);
        }

        private void UpdateRefundDetail()
        {
            try
            {
                // A missing document, or one whose ShopName is null or empty, leaves the table and
                // its current source untouched.
                if (ViewModel?.CurrentRefundDocument == null || string.IsNullOrEmpty(ViewModel?.CurrentRefundDocument?.ShopName))
                    return;

                _source = new RefundTrackerDetailsViewSource(ViewModel.CurrentRefundDocument.ToTransactionInfo(), this);

                if (_source == null) return;

                // CanDownloadPkPass decides whether the add-to-wallet option is offered. It is set
                // before the source is attached and the table reloads, so the rebuilt rows reflect
                // it.
                _source.ShouldShowAddToWallet(ViewModel.CurrentRefundDocument.ToTransactionInfo().CanDownloadPkPass());
                TableView.Source = _source;
                TableView.ReloadData();
            }
            catch (Exception e)
            {
                // A failure during conversion or table setup is reported and swallowed, so the
                // screen keeps what it showed before.
                _trackingService.TrackException(e);
            }
        }

        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only CurrentRefundDocument changes are handled here; every other property goes to
            // the base handler.
            if (e.PropertyName == nameof(RefundTrackerDetailsPresentationViewModel.CurrentRefundDocument))
            {
                UpdateRefundDetail();
            }
            else
            {
                base.PresentationViewModel_PropertyChanged(sender, e);
            }
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            ViewModel.PresentTaxFree += PresentTaxFreeAction;
            ViewModel.PresentRefundPkPass += PresentRefundPkPass;
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();
            ViewModel.PresentTaxFree -= PresentTaxFreeAction;
            ViewModel.PresentRefundPkPass -= PresentRefundPkPass;
        }

        private async void PresentRefundPkPass()
        {
            // As an async void handler it returns to the event raiser at the await. The pass is
            // presented when the download completes, and a null result presents nothing.
            var pkPass = await ViewModel.DownloadRefundPassFileAsync();

            if (pkPass != null)
            {
                this.PresentPkPass(pkPass.ToPKPass());
            }
        }

        private async void PresentTaxFreeAction()
        {
            // Same pattern as the pass handler: the tax free PDF stream is shown only if the
            // download returned one.
            var pdfStream = await ViewModel.DownloadTFF();

            if (pdfStream != null)
            {
                this.PresentPdf(pdfStream);
            }
        }
    }
}
