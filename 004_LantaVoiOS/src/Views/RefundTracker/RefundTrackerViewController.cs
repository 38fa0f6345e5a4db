/*
 * Runs the refund-tracker screen. It builds a table of open refunds, invoice candidates and
 * requested forms, an empty-state view, a floating add button and several bottom sheets, and
 * rebuilds the table whenever the presentation view model reports that one of its lists changed.
 * Property changes from the view model are moved onto the main thread and sent to a list update,
 * the busy indicators, the missing-profile banner or a full layout rebuild. Taps on buttons and
 * sheets go back to the view model as commands, each tagged with the name of the calling method.
 * SubscribeEvents attaches handlers to whatever views CreateLayout last created, and
 * UnsubscribeEvents detaches them, so a rebuild must run unsubscribe, CreateLayout and subscribe
 * in that order.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Presenter;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.iOS.Views.RefundTracker.RefundTrackerList;
using LantaVo.iOS.Views.RefundTracker.Views;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Services.Invoice;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.RefundTracker
{
    /// <summary>
    /// Screen controller bound to RefundTrackerPresentationViewModel; every user action ends in one
    /// of that view model's commands or methods.
    /// </summary>
    public class RefundTrackerViewController : ViewControllerBase<RefundTrackerPresentationViewModel>
    {
        /// <summary>
        /// Bottom content inset, in points, given to the table in CreateLayout, leaving 48 points
        /// of scrollable space below the last row.
        /// </summary>
        static readonly nfloat _contentInsetHeight = 48;

        /// <summary>
        /// Each presenter below wraps one sheet view over View. CreateLayout replaces both the
        /// sheet and its presenter, so they are only valid after layout has run.
        /// </summary>
        BottomFloatingPresenter _addPurchasePresenter;
        BottomFloatingPresenter _shopTaxFreePresenter;

        NotLoggedInSheetView _notLoggedInSheetView;
        BottomFloatingPresenter _notLoggedInPresenter;

        BottomFloatingPresenter _profileDataMissingPresenter;

        ShopTaxFreeView _shopTaxFreeView;
        ProfileDataMissingView _profileDataMissingView;



        UITableView _tableView;
        UIRefreshControl _refreshControl;
        NoOpenRefundsAvailableView _noRefundsAvailableView;
        RefundTrackerListSource _source;
        UIBarButtonItem _barButtonItem;
        UILabel _addNewRefundDescriptionLabel;

        UIButton _addInvoiceButton;
        InlineIndicatorView _invoiceListLoadingIndicator;
        AddPurchasesView _addPurchasesView;
        MissingProfileInfoView _missingProfileInfoView;

        /// <summary>
        /// Set by PermissionGranted when a document scan starts, and read by ViewWillAppear when
        /// the screen returns so that the scan result is processed.
        /// </summary>
        bool _shownPassportScan;

        /// <summary>
        /// Anything other than false counts as guest, so an unknown login state gets the guest
        /// behaviour.
        /// </summary>
        bool _isGuest => ViewModel.IsGuest != false;
        /// <summary>
        /// Null when no passport has been scanned, because the ?. skips Mask; CreateLayout uses
        /// that null to hide the description label.
        /// </summary>
        string _lastScannedPassportNo => ViewModel.LastScannedPassportNo?.Mask();

        public override void ViewDidLoad()
        {
            // Perform any additional setup after loading the view, typically from a nib.
            base.ViewDidLoad();

            View.BackgroundColor = Colors.Background;

            Title = ResourceService.GetString("PurchasesScreenTitle");

            // Runs once per load of the view, not on every appearance.
            ViewModel.VerifyPushNotificationsCommand.ExecuteAndTrack(tag: nameof(ViewDidLoad));
        }

        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
            NavigationController.NavigationBar.Hidden = false;

            // The banner is added to View before the table and the other subviews in CreateLayout,
            // so it would sit under them without being brought to the front here.
            if (_missingProfileInfoView != null)
                View?.BringSubviewToFront(_missingProfileInfoView);

            // Consumes the flag set by PermissionGranted. Clearing it before running
            // ProcessScanCommand means a later appearance does not process the same scan again.
            // When CancelPressed is true, the flag is left set.
            if (_shownPassportScan && !ViewModel.CancelPressed)
            {
                _shownPassportScan = false;

                ViewModel.ProcessScanCommand.ExecuteAndTrack(tag: nameof(ViewWillAppear));
            }


            // The deep-link flag is cleared before navigating so the onboarding page opens only
            // once, and this controller is registered as the callback object for that page.
            if (ViewModel.IsB2CDeeplink && ViewModel.IsB2CUser)
            {
                ViewModel.IsB2CDeeplink = false;
                NavigationService.CallbackObjectInstance = this;
                NavigationService.Navigate(AppPages.B2COnboarding);
            }
        }

        public override void ViewWillDisappear(bool animated)
        {
            base.ViewWillDisappear(animated);

            // The banner becomes visible again only through a TravellerIsValid change in
            // PresentationViewModel_PropertyChanged; reappearing alone does not unhide it.
            if (_missingProfileInfoView != null)
                _missingProfileInfoView.Hidden = true;
        }

        public override void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);

            // When the last tracked refund has finished, the completed-refunds view is shown. In
            // every case the data set is then refreshed, passing true.
            if (ViewModel.LastTrackedRefund != null && !ViewModel.LastTrackedRefund.IsInProgress())
                ViewModel.ShowCompletedRefundsCommand.ExecuteAndTrack(tag: nameof(ViewDidAppear));

            ViewModel.RefreshDataSetCommand.ExecuteAndTrack(true, nameof(ViewDidAppear));
        }

        protected override bool RunInitializationOnViewDidLoad()
        {
            return true;
        }

        protected override void ConfigureNavigationBar()
        {
            // Hides the back button without animation and clears any right item. UpdateRefundsList
            // calls this again after each update, so the bar keeps this state.
            NavigationItem.SetHidesBackButton(true, false);
            NavigationItem.SetRightBarButtonItem(null, false);
        }

        protected override void CreateLayout()
        {
            // The empty-state view is created anew when there is nothing to show at layout time, and on the first
            // layout in any case, hidden while there is something to show, so a later refresh with nothing can show it.
            if (_noRefundsAvailableView == null || !ViewModel.HasItemsToShow())
                _noRefundsAvailableView = new NoOpenRefundsAvailableView(ViewModel.IsB2CUser, ViewModel.CompletedRefundsAvailable, ResourceService, NavigationService);
            _noRefundsAvailableView.Hidden = ViewModel.HasItemsToShow();

            // A clear background and tint hide the pull-to-refresh spinner. The visible progress
            // comes from the inline indicator and LoadingIndicator, which the IsBusy change
            // drives.
            _refreshControl = new UIRefreshControl()
                .WithBackground(UIColor.Clear)
                .WithTintColor(UIColor.Clear);
            _refreshControl.ValueChanged += OnRefreshControlValueChange;

            _invoiceListLoadingIndicator = new InlineIndicatorView(ResourceService.GetString("CommonLabelLookingForUpdates"))
                .WithAutoLayoutEnabled();
            _invoiceListLoadingIndicator.SetNeedsLayout();

            // A grouped table with three cell types and four header or footer types registered
            // under their identifiers. The list source set in UpdateRefundsList dequeues by these
            // identifiers.
            _tableView = new UITableView(CGRect.Empty, UITableViewStyle.Grouped)
            {
                AccessibilityIdentifier = "RefundTrackerListView",
                SeparatorStyle = UITableViewCellSeparatorStyle.None,
                SeparatorInset = UIEdgeInsets.Zero,
                RefreshControl = _refreshControl,
                ContentInset = new UIEdgeInsets(0, 0, _contentInsetHeight, 0)
            }
             .WithAutoLayoutEnabled()
             .WithAutoHeights()
             .WithBackground(Colors.Background)
             .WithRegisteredCell(typeof(InvoiceCandidateCell), InvoiceCandidateCell.Identifier)
             .WithRegisteredCell(typeof(RequestedTffInvoiceCell), RequestedTffInvoiceCell.Identifier)
             .WithRegisteredCell(typeof(RefundDocumentCell), RefundDocumentCell.Identifier)
             .WithRegisteredFooterHeaderCell(typeof(InvoiceCandidateSectionFooter), InvoiceCandidateSectionFooter.Identifier)
             .WithRegisteredFooterHeaderCell(typeof(InvoiceCandidateSectionHeader), InvoiceCandidateSectionHeader.Identifier)
             .WithRegisteredFooterHeaderCell(typeof(RequestedTffSectionFooter), RequestedTffSectionFooter.Identifier)
             .WithRegisteredFooterHeaderCell(typeof(RefundDocumentSectionHeader), RefundDocumentSectionHeader.Identifier);

            _addInvoiceButton = new CircularButton()
               .WithBackground(Colors.WarningOrange)
               .WithDropShadow()
               .WithAutoLayoutEnabled();

            // A guest sees the masked last scanned passport number inserted into the localized
            // format; anyone else gets the plain add-new-refund text.
            string addNewRefundLabel = _isGuest ? string.Format(ResourceService.GetString("RefundTrackerLabelLastScannedPassport"), _lastScannedPassportNo) : ResourceService.GetString("RefundTrackerLabelAddNewRefund");

            // Hidden whenever there is no masked passport number, so a non-guest without a scan
            // does not see the label even though its text is set.
            _addNewRefundDescriptionLabel = new FootnoteLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(.54f),
                TextAlignment = UITextAlignment.Center,
                Lines = 1,
                Text = addNewRefundLabel,
                TranslatesAutoresizingMaskIntoConstraints = false,
                Hidden = string.IsNullOrEmpty(_lastScannedPassportNo)
            };


            _addPurchasesView = new AddPurchasesView(ResourceService, NavigationService);
            // Every CreateLayout replaces each sheet and presenter pair, so handlers attached to
            // the old sheets no longer reach the new ones.
            _addPurchasePresenter = new BottomFloatingPresenter(View, _addPurchasesView);


            _shopTaxFreeView = new ShopTaxFreeView(ResourceService);
            _shopTaxFreePresenter = new BottomFloatingPresenter(View, _shopTaxFreeView);

            _notLoggedInSheetView = new NotLoggedInSheetView(ResourceService);
            _notLoggedInPresenter = new BottomFloatingPresenter(View, _notLoggedInSheetView);

            _profileDataMissingView = new ProfileDataMissingView(ResourceService);
            _profileDataMissingPresenter = new BottomFloatingPresenter(View, _profileDataMissingView);

            // Created hidden; it becomes visible only when TravellerIsValid changes to false.
            _missingProfileInfoView = new MissingProfileInfoView(ResourceService);
            _missingProfileInfoView.ClipsToBounds = true;
            _missingProfileInfoView.Hidden = true;

            View.AddSubview(_missingProfileInfoView);

            // Order sets the stacking: later subviews draw above earlier ones, so the add button
            // lies over the table and the empty-state view.
            if (_noRefundsAvailableView != null)
                View.AddSubviews(_invoiceListLoadingIndicator, _tableView, _noRefundsAvailableView, _addNewRefundDescriptionLabel, _addInvoiceButton);
            else
                View.AddSubviews(_invoiceListLoadingIndicator, _tableView, _addNewRefundDescriptionLabel, _addInvoiceButton);

            base.CreateLayout();
        }

        /// <summary>
        /// Reached from the add-purchases sheet. The sheet is dismissed before the registration
        /// flow starts.
        /// </summary>
        void AddTaxFreeForm(object sender, EventArgs e)
        {
            _addPurchasePresenter.Dismiss();

            ViewModel.RegisterNewRefundCommand.ExecuteAndTrack(tag: nameof(AddTaxFreeForm));
        }

        void AddInvoicesOnPurchases(object sender, EventArgs e)
        {
            AddInvoicesOnPurchasesAction();
        }

        /// <summary>
        /// Dismisses the add-purchases sheet first. A guest then gets the login and sign-up sheet
        /// instead of the shop tax-free sheet.
        /// </summary>
        public void AddInvoicesOnPurchasesAction()
        {
            _addPurchasePresenter.Dismiss();

            if (ViewModel.IsGuest != false)
            {
                _notLoggedInPresenter.Present();
                return;
            }

            _shopTaxFreePresenter.Present();
        }

        /// <summary>
        /// Same guest gate as AddInvoicesOnPurchasesAction, without dismissing the add-purchases
        /// sheet, because it is wired to the empty-state view.
        /// </summary>
        void AddInvoicesOnMain(object sender, EventArgs e)
        {
            if (ViewModel.IsGuest != false)
            {
                _notLoggedInPresenter.Present();
                return;
            }

            _shopTaxFreePresenter.Present();
        }

        /// <summary>
        /// Dismisses the shop sheet, then lets the view model ask where the invoice image comes
        /// from.
        /// </summary>
        void AddInvoicesOnShop(object sender, EventArgs e)
        {
            _shopTaxFreePresenter.Dismiss();

            ViewModel.ChooseDocumentImageSourceCommand.ExecuteAndTrack(tag: nameof(AddInvoicesOnShop));
        }

        void ShowCompletedPurchases(object sender, EventArgs e)
        {
            _shopTaxFreePresenter.Dismiss();

            ViewModel.ShowCompletedRefundsCommand.ExecuteAndTrack(tag: nameof(ShowCompletedPurchases));
        }

        /// <summary>
        /// Stops the refresh animation at once. UpdateRefundsList ends refreshing again once the
        /// new data arrives.
        /// </summary>
        void OnRefreshControlValueChange(object sender, EventArgs e)
        {
            _refreshControl.EndRefreshing();
            ViewModel.RefreshDataSetCommand.ExecuteAndTrack(true, nameof(OnRefreshControlValueChange));
        }

        protected override void CreateLayoutConstraints()
        {
            base.CreateLayoutConstraints();

            // Only the width is stretched here; AddViewConstraints places the table vertically,
            // below the indicator and down to the bottom. The empty-state view covers all of View,
            // over both.
            _tableView.StretchWidthWith(View);
            _noRefundsAvailableView?.StretchWith(View);

            AddViewConstraints();
        }

        void AddViewConstraints()
        {
            // The banner's width is fixed to View.Frame.Width at the moment these constraints are
            // made, so it does not follow later width changes. Its height is 110 points, pinned to
            // the bottom.
            View.AddConstraints(

                _invoiceListLoadingIndicator.AtTopOf(View, 0),
                _invoiceListLoadingIndicator.AtLeadingOf(View, 8),
                _invoiceListLoadingIndicator.AtTrailingOf(View, 8),


                _tableView.Below(_invoiceListLoadingIndicator, 8),
                _tableView.AtBottomOf(View),

                _addNewRefundDescriptionLabel.AtLeftOf(View, 30),
                _addNewRefundDescriptionLabel.AtRightOf(View, 90),
                _addNewRefundDescriptionLabel.Above(_tableView, 30),

                _missingProfileInfoView.AtBottomOf(View),
                _missingProfileInfoView.Height().EqualTo(110),
                _missingProfileInfoView.Width().EqualTo(View.Frame.Width),

                _addInvoiceButton.AtBottomOf(View, 12),
                _addInvoiceButton.AtTrailingOf(View, 17)
                );
        }

        void ShowButtons()
        {
            _addNewRefundDescriptionLabel.Hidden = true;
        }

        void HideButtons()
        {
            _addNewRefundDescriptionLabel.Hidden = true;
        }

        /// <summary>
        /// Called on each change to the transaction, candidate or requested-form lists. With
        /// nothing to show, the table is detached from its source and reloaded so old rows
        /// disappear, and scrolling is disabled. Otherwise a new source replaces the old one.
        /// </summary>
        void UpdateRefundsList()
        {
            // Clears the refund badge on every list update, empty or not.
            ViewModel.ShowRefundBadge = false;

            if (!ViewModel.HasItemsToShow())
            {
                _noRefundsAvailableView.Hidden = false;
                _noRefundsAvailableView.SetCompletedRefundsVisibility(ViewModel.CompletedRefundsAvailable);
                _noRefundsAvailableView.Refresh();
                _tableView.ScrollEnabled = false;
                _tableView.Source = null;
                _tableView.ReloadData();
                HideButtons();
            }
            else
            {
                // Null candidate or request lists become empty sequences, so the source always
                // receives a sequence. Only open refunds are passed through the filter.
                _source = new RefundTrackerListSource(ViewModel.FilterOnlyOpenRefunds(), ViewModel.InvoiceCandidates ?? Enumerable.Empty<InvoiceCandidate>(), ViewModel.RequestedTffs ?? Enumerable.Empty<RequestedTff>(), this, ResourceService)
                {
                    ShowMenu = false,
                    ShowCompletedRefunds = ViewModel.CompletedRefundsAvailable,
                    RequestTffFooterAction = () =>
                    {
                        var param = new TffRequestUIParam()
                        {
                            Candidates = ViewModel.InvoiceCandidates,
                            AfterTffSubmittedAction = () =>
                            {
                                ViewModel.RefreshDataSetCommand.ExecuteAndTrack(true, nameof(UpdateRefundsList));
                                _tableView.ReloadData();
                            }
                        };
                        ViewModel.ShowRequestTffCommand.ExecuteAndTrack(param, nameof(UpdateRefundsList));
                    }
                };

                // A row selection from the source starts the same new-refund registration as the
                // add buttons.
                _source.RowSelectedEvent += AddRefundButtonTouchUpInside;

                if (_noRefundsAvailableView != null)
                    _noRefundsAvailableView.Hidden = true;

                _tableView.ScrollEnabled = true;
                _tableView.Source = _source;
                _tableView.ReloadData();



                if (ViewModel.PendingRefundsAvailable)
                    HideButtons();
                else
                    ShowButtons();
            }

            // Runs in both branches, so a pull-to-refresh always stops once the list is rebuilt.
            _tableView.RefreshControl?.EndRefreshing();

            ConfigureNavigationBar();
        }

        /// <summary>
        /// Every += here has a matching -= in UnsubscribeEvents. Subscribing twice without
        /// unsubscribing would attach each handler twice and run every action twice.
        /// _addInvoiceButton is not null-checked, so this must follow CreateLayout.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            if (_noRefundsAvailableView != null)
            {
                _noRefundsAvailableView.AddPurchasesHandler += RegisterNewRefundTouchUpInside;
                _noRefundsAvailableView.AddInvoicesHandler += AddInvoicesOnMain;
                _noRefundsAvailableView.NatigateToCompletedHandler += ShowCompletedPurchases;
            }
            _addInvoiceButton.TouchUpInside += ShowInvoiceChooser;

            if (_addPurchasesView != null)
            {
                _addPurchasesView.AddTaxFreeFormHandler += AddTaxFreeForm;
                _addPurchasesView.AddInvoicesHandler += AddInvoicesOnPurchases;
            }

            if (_shopTaxFreeView != null)
            {
                _shopTaxFreeView.AddInvoiceHandler += AddInvoicesOnShop;
            }


            if (_profileDataMissingView != null)
            {
                _profileDataMissingView.NavigateToProfileHandler += NavigateToProfile;
            }


            if (_notLoggedInSheetView != null)
            {
                _notLoggedInSheetView.LoginRequested += NotLoggedInSheetViewLoginRequested;
                _notLoggedInSheetView.SignUpRequested += NotLoggedInSheetViewSignUpRequested;
            }

            if (_missingProfileInfoView != null)
            {
                _missingProfileInfoView.CloseRequested += _missingProfileInfoView_CloseRequested;
                _missingProfileInfoView.OpenProfileRequested += _missingProfileInfoView_OpenProfileRequested;
            }


            // These view-model events may be raised off the main thread;
            // PresentMissingProfileDataSheet moves its work onto it.
            ViewModel.PresentMissingProfileDataSheet += PresentMissingProfileDataSheet;

            ViewModel.AppleWalletAction += AppleWalletAction;
        }

        private void _missingProfileInfoView_OpenProfileRequested(object sender, EventArgs e)
        {
            ViewModel.NavigateToProfile();
        }

        private void _missingProfileInfoView_CloseRequested(object sender, EventArgs e)
        {
            // Hides the banner only until the next TravellerIsValid change sets Hidden again.
            _missingProfileInfoView.Hidden = true;
        }

        /// <summary>
        /// Fetches the refund pass for the document id and amount, converts it to a PKPass and
        /// presents it. A null stream, or a conversion that yields null, simply returns. Exceptions
        /// from converting or presenting are tracked and not rethrown.
        /// </summary>
        async void AppleWalletAction(string docId, decimal amount)
        {
            var stream = await ViewModel.GetRefundPassAsync(docId, amount);

            try
            {
                var pass = stream?.ToPKPass();
                if (pass is null)
                    return;

                this.PresentPkPass(pass);
            }
            catch (Exception ex)
            {
                TrackingService.TrackException(ex);
            }
        }

        /// <summary>
        /// Must remove exactly the handlers SubscribeEvents added, from the same instances, before
        /// CreateLayout replaces them.
        /// </summary>
        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            if (_noRefundsAvailableView != null)
            {
                _noRefundsAvailableView.AddPurchasesHandler -= RegisterNewRefundTouchUpInside;
                _noRefundsAvailableView.AddInvoicesHandler -= AddInvoicesOnMain;
                _noRefundsAvailableView.NatigateToCompletedHandler -= ShowCompletedPurchases;
            }
            _addInvoiceButton.TouchUpInside -= ShowInvoiceChooser;

            if (_addPurchasesView != null)
            {
                _addPurchasesView.AddTaxFreeFormHandler -= AddTaxFreeForm;
                _addPurchasesView.AddInvoicesHandler -= AddInvoicesOnPurchases;
            }

            if (_shopTaxFreeView != null)
            {
                _shopTaxFreeView.AddInvoiceHandler -= AddInvoicesOnShop;
            }

            if (_profileDataMissingView != null)
            {
                _profileDataMissingView.NavigateToProfileHandler -= NavigateToProfile;
            }

            if (_notLoggedInSheetView != null)
            {
                _notLoggedInSheetView.LoginRequested -= NotLoggedInSheetViewLoginRequested;
                _notLoggedInSheetView.SignUpRequested -= NotLoggedInSheetViewSignUpRequested;
            }

            if (_missingProfileInfoView != null)
            {
                _missingProfileInfoView.OpenProfileRequested -= _missingProfileInfoView_OpenProfileRequested;
                _missingProfileInfoView.CloseRequested -= _missingProfileInfoView_CloseRequested;
            }


            ViewModel.PresentMissingProfileDataSheet -= PresentMissingProfileDataSheet;
            ViewModel.AppleWalletAction -= AppleWalletAction;
        }

        void PresentMissingProfileDataSheet()
        {
            // Presenting touches UIKit, so it is marshalled onto the main thread.
            InvokeOnMainThread(() =>
            {
                _profileDataMissingPresenter.Present();
            });
        }

        void NavigateToProfile(object sender, EventArgs e)
        {
            _profileDataMissingPresenter.Dismiss();

            ViewModel.NavigateToProfile();
        }

        /// <summary>
        /// B2C users first pick an option from the add-purchases sheet; all other users go straight
        /// to registering a new refund.
        /// </summary>
        void ShowInvoiceChooser(object sender, EventArgs e)
        {
            if (ViewModel.IsB2CUser)
            {
                _addPurchasePresenter.Present();

                return;
            }


            ViewModel.RegisterNewRefundCommand.ExecuteAndTrack(tag: nameof(ShowInvoiceChooser));
        }

        void AddRefundButtonTouchUpInside(object sender, EventArgs e)
        {
            ViewModel.RegisterNewRefundCommand.ExecuteAndTrack(tag: nameof(AddRefundButtonTouchUpInside));
        }

        void RegisterNewRefundTouchUpInside(object sender, EventArgs e)
        {
            ViewModel.RegisterNewRefundCommand.ExecuteAndTrack(tag: nameof(RegisterNewRefundTouchUpInside));
        }

        void PermissionGranted()
        {
            // Sets the flag before starting the scan, so the next ViewWillAppear knows to process
            // the result.
            InvokeOnMainThread(() =>
            {
                _shownPassportScan = true;

                ViewModel.ScanDocumentCommand.ExecuteAndTrack(tag: nameof(PermissionGranted));
            });
        }

        void PermissionDenied()
        {
            // Alert with a Settings action that opens the permission settings through the view
            // model, and a Cancel action that does nothing.
            InvokeOnMainThread(() =>
            {
                var alert = UIAlertController.Create(ResourceService.GetString("CommonLabelCameraDisabled"), ResourceService.GetString("CommonLabelCameraDisabledDescription"), UIAlertControllerStyle.Alert);

                alert.AddAction(UIAlertAction.Create(ResourceService.GetString("ProfileHomeLabelSettings"), UIAlertActionStyle.Default, (obj) =>
                {
                    ViewModel.OpenPermissionsSettingsCommand.ExecuteAndTrack(tag: nameof(PermissionDenied));
                }));

                alert.AddAction(UIAlertAction.Create(ResourceService.GetString("CommonLabelCancel"), UIAlertActionStyle.Cancel, null));

                PresentViewController(alert, true, null);
            });
        }

        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every branch runs on the main thread. The three list properties each trigger a full
            // list rebuild.
            InvokeOnMainThread(() =>
            {
                switch (e.PropertyName)
                {
                    case nameof(RefundTrackerPresentationViewModel.AllTransactions):
                        UpdateRefundsList();
                        break;
                    case nameof(RefundTrackerPresentationViewModel.InvoiceCandidates):
                        UpdateRefundsList();
                        break;
                    case nameof(RefundTrackerPresentationViewModel.RequestedTffs):
                        UpdateRefundsList();
                        break;
                    case nameof(RefundTrackerPresentationViewModel.ShouldRefresh):
                        // Only a change to true rebuilds the layout; a change to false, including
                        // the one ResetShouldRefresh may cause, falls out here.
                        if (!ViewModel.ShouldRefresh)
                            break;

                        // Rebuilding the layout creates new child views, so handlers are detached
                        // from the previous instances and those are removed before it; the handlers
                        // are attached to the new ones right after.
                        UnsubscribeEvents();
                        foreach (var subview in View.Subviews)
                            subview.RemoveFromSuperview();
                        CreateLayout();
                        SubscribeEvents();

                        ViewModel.ResetShouldRefresh();
                        break;
                    case nameof(RefundTrackerPresentationViewModel.IsBusy):
                        // When items exist, the inline indicator above the table shows; with no
                        // items, the empty-state view's own indicator shows. For example, with
                        // IsBusy true and HasItemsToShow false, the inline indicator is off and
                        // the empty-state one is on.
                        _invoiceListLoadingIndicator.SetIndicator(ViewModel.IsBusy && ViewModel.HasItemsToShow());
                        _noRefundsAvailableView?.SetActivityIndicator(ViewModel.IsBusy && !ViewModel.HasItemsToShow());

                        // While busy, the table and the login and sign-up buttons ignore input,
                        // and the global loading indicator covers the screen.
                        _tableView.UserInteractionEnabled = !ViewModel.IsBusy;

                        _notLoggedInSheetView._loginButton.Enabled = !ViewModel.IsBusy;
                        _notLoggedInSheetView._signupButton.Enabled = !ViewModel.IsBusy;

                        if (ViewModel.IsBusy)
                            LoadingIndicator.Show(true);
                        else
                            LoadingIndicator.Hide();
                        break;
                    case nameof(ViewModel.TravellerIsValid):
                        // Return here leaves only the lambda, so it acts like break.
                        if (_missingProfileInfoView == null)
                            return;

                        // The banner shows exactly when the traveller is not valid.
                        _missingProfileInfoView.Hidden = ViewModel.TravellerIsValid;

                        break;
                    default:
                        // Any other property is handled by the base controller.
                        base.PresentationViewModel_PropertyChanged(sender, e);
                        break;
                }
            });
        }

        /// <summary>
        /// Sign-up from the not-logged-in sheet; the sheet itself is not dismissed here.
        /// </summary>
        void NotLoggedInSheetViewSignUpRequested(object sender, EventArgs e)
        {
            ViewModel.SignUpCommand.ExecuteAndTrack(tag: nameof(NotLoggedInSheetViewSignUpRequested));
        }

        /// <summary>
        /// Login from the not-logged-in sheet; like sign-up, it leaves the sheet in place.
        /// </summary>
        void NotLoggedInSheetViewLoginRequested(object sender, EventArgs e)
        {
            ViewModel.LoginCommand.ExecuteAndTrack(tag: nameof(NotLoggedInSheetViewLoginRequested));
        }
    }
}
