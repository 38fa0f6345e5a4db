/*
 * Shows the user's refunds in one of four panels: a filled list, a completed-only panel, an empty
 * panel for registered users and an empty panel for guests. OnResume refreshes refunds through the
 * view model; UpdateUi then picks a panel from AllTransactions, the pending and completed flags
 * and guest status, and PropagateRefundList rebuilds the list adapter and its footer. Clicks on
 * the floating, footer and panel buttons run view-model commands, and view-model property changes
 * drive the loading indicator and redraw the panels. Handlers are attached in OnResume and removed
 * in OnPause and OnStop.
 */
using Android.Graphics;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using LantaVo.Droid.Activities;
using LantaVo.Droid.Adapter;
using LantaVo.Droid.Utils;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Utilities;
using Button = Android.Widget.Button;


namespace LantaVo.Droid.Fragments.RefundTracker
{
	public class RefundTrackerListFragment : FragmentBase
	{
		private RefundTrackerPresentationViewModel _viewModel;

		/// <summary>
		/// A null IsGuest counts as guest, so an unknown login state shows the guest panels and
		/// buttons.
		/// </summary>
		private bool _isGuest
		{
			get
			{
				if (_viewModel.IsGuest.HasValue)
				{
					return _viewModel.IsGuest.Value;
				}

				return true;
			}
		}

		/// <summary>
		/// The list last bound to the adapter. Item clicks index into it by position, so it must
		/// stay in step with the adapter. It is null until PropagateRefundList first runs.
		/// </summary>
		private List<RefundDocument> _allRefunds;

		private ITrackingService _trackingService;

		/// <summary>
		/// GetViewDelegate draws any item of this type with the header layout (currency and total)
		/// instead of the transaction row layout.
		/// </summary>
		private class RefundDocumentHeader : RefundDocument
		{
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		/// <summary>
		/// Inflated once and reused across every adapter rebuild. It holds the add-new and
		/// view-completed buttons.
		/// </summary>
		private Android.Views.View _footerView;

		private Button _viewCompletedRefundsButton;

		private Button _addNewRefundButton;

		#region UI

		private FloatingActionButton _floatingActionButtonAddTransactionCenter;
		private FloatingActionButton FloatingActionButtonAddTransactionCenter
		{
			// Each of these lazy lookups searches _rootView and caches the result, so they are
			// valid only after OnCreateView. The root view is kept across view recreation, so the
			// cached children stay attached to it.
			get { return _floatingActionButtonAddTransactionCenter ?? (_floatingActionButtonAddTransactionCenter = _rootView.FindViewById<FloatingActionButton>(Resource.Id.floating_add_transaction_center)); }
		}

		private FloatingActionButton _floatingActionButtonAddTransactionCompleted;
		private FloatingActionButton FloatingActionButtonAddTransactionCompleted
		{
			get { return _floatingActionButtonAddTransactionCompleted ?? (_floatingActionButtonAddTransactionCompleted = _rootView.FindViewById<FloatingActionButton>(Resource.Id.floating_add_transaction_completed)); }
		}

		private FloatingActionButton _floatingActionButtonAddTransaction;
		private FloatingActionButton FloatingActionButtonAddTransaction
		{
			get { return _floatingActionButtonAddTransaction ?? (_floatingActionButtonAddTransaction = _rootView.FindViewById<FloatingActionButton>(Resource.Id.floatingAddTransaction)); }
		}

		private ListView _listViewTransactions;
		private ListView ListViewTransactions
		{
			get { return _listViewTransactions ?? (_listViewTransactions = _rootView.FindViewById<ListView>(Resource.Id.transactions_list)); }
		}

		private RelativeLayout _relativeLayoutEmpty;
		private RelativeLayout RelativeLayoutEmpty
		{
			get
			{
				return _relativeLayoutEmpty
					?? (_relativeLayoutEmpty = _rootView.FindViewById<RelativeLayout>(Resource.Id.relativeLayoutEMPTY));
			}
		}

		private RelativeLayout _relativeLayoutEmptyGuest;
		private RelativeLayout RelativeLayoutEmptyGuest
		{
			get
			{
				return _relativeLayoutEmptyGuest
					?? (_relativeLayoutEmptyGuest = _rootView.FindViewById<RelativeLayout>(Resource.Id.relativeLayoutEmptyGuestLayout));
			}
		}

		private LinearLayout _guestButtonsGroup;
		private LinearLayout GuestButtonsGroup
		{
			get
			{
				return _guestButtonsGroup
					?? (_guestButtonsGroup = _rootView.FindViewById<LinearLayout>(Resource.Id.guestButtonsGroup));
			}
		}

		private Button _buttonScanPassport1;
		private Button ButtonScanPassport1
		{
			get
			{
				return _buttonScanPassport1
					?? (_buttonScanPassport1 = _rootView.FindViewById<Button>(Resource.Id.button_scan_passport_1));
			}
		}

		private Button _buttonEnterDocId1;
		private Button ButtonEnterDocId1
		{
			get
			{
				return _buttonEnterDocId1
					?? (_buttonEnterDocId1 = _rootView.FindViewById<Button>(Resource.Id.button_enter_doc_id_1));
			}
		}

		private RelativeLayout _relativeLayoutWithCompleted;
		private RelativeLayout RelativeLayoutWithCompleted
		{
			get
			{
				return _relativeLayoutWithCompleted
					?? (_relativeLayoutWithCompleted = _rootView.FindViewById<RelativeLayout>(Resource.Id.relativeLayoutWithCompleted));
			}
		}

		private LinearLayout _guestButtonsGroupCompleted;
		private LinearLayout GuestButtonsGroupCompleted
		{
			get
			{
				return _guestButtonsGroupCompleted
					?? (_guestButtonsGroupCompleted = _rootView.FindViewById<LinearLayout>(Resource.Id.guestButtonsGroupCompleted));
			}
		}

		private Button _buttonScanPassport2;
		private Button ButtonScanPassport2
		{
			get
			{
				return _buttonScanPassport2
					?? (_buttonScanPassport2 = _rootView.FindViewById<Button>(Resource.Id.button_scan_passport_2));
			}
		}

		private Button _buttonEnterDocId2;
		private Button ButtonEnterDocId2
		{
			get
			{
				return _buttonEnterDocId2
					?? (_buttonEnterDocId2 = _rootView.FindViewById<Button>(Resource.Id.button_enter_doc_id_2));
			}
		}

		private LinearLayout _userButtonsGroupCompleted;
		private LinearLayout UserButtonsGroupCompleted
		{
			get
			{
				return _userButtonsGroupCompleted
					?? (_userButtonsGroupCompleted = _rootView.FindViewById<LinearLayout>(Resource.Id.userButtonsGroupCompleted));
			}
		}

		private Button _buttonViewCompleted;
		private Button ButtonViewCompleted
		{
			get
			{
				return _buttonViewCompleted
					?? (_buttonViewCompleted = _rootView.FindViewById<Button>(Resource.Id.button_view_completed));
			}
		}

		private RelativeLayout _relativeLayoutFilled;
		private RelativeLayout RelativeLayoutFilled
		{
			get
			{
				return _relativeLayoutFilled
					?? (_relativeLayoutFilled = _rootView.FindViewById<RelativeLayout>(Resource.Id.relativeLayoutFilled));
			}
		}

		#endregion

		/// <summary>
		/// Set when camera permission is granted and the passport scan starts. The next OnResume,
		/// after the scanner returns, clears it and runs ProcessScanCommand.
		/// </summary>
		private bool _shownPassportScan;

		/// <summary>
		/// True while a guest's add-refund prompt is showing with a back arrow. OnResume clears it
		/// and OnBackPressed acts on it.
		/// </summary>
		private bool _localBackNavigation;

		private Android.Views.LayoutInflater _inflater;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// The view model and tracking service are resolved once and kept for the fragment's
			// lifetime, even if its view is recreated.
			if (_viewModel == null)
			{
				_viewModel = ServiceLocator.Current.GetInstance<RefundTrackerPresentationViewModel>();
				_trackingService = ServiceLocator.Current.GetInstance<ITrackingService>();
			}
			_inflater = inflater;

			// The root view is inflated only once and reused, so the cached child-view fields keep
			// pointing at views that are still live.
			if (_rootView == null)
			{
				_rootView = inflater.Inflate(Resource.Layout.fragment_refund_tracker_list, container, false);
			}

			// The footer's click handlers are attached here, once, and not in RegisterEvents. They
			// therefore stay attached across pause and resume.
			if (_footerView == null)
			{
				_footerView = inflater.Inflate(Resource.Layout.listview_footer, null);
				_addNewRefundButton = _footerView.FindViewById<Button>(Resource.Id.button_add_new_refund);
				_viewCompletedRefundsButton = _footerView.FindViewById<Button>(Resource.Id.button_view_completed);

				_addNewRefundButton.Click += AddRefundButtonClick;
				_viewCompletedRefundsButton.Click += ViewCompletedRefundsButtonClick;
			}

			// Set Toolbar
			InitToolbar(Toolbar, Resources.GetString(Resource.String.refund_tracker_page_my_refunds), false);

			return _rootView;
		}

		public override void OnResume()
		{
			base.OnResume();

			// Back button action
			if (_localBackNavigation)
			{
				// Leaves the guest prompt mode: hides the guest panel and removes the back arrow.
				// UpdateUi below then picks the normal panel.
				_localBackNavigation = false;
				RelativeLayoutEmptyGuest.Visibility = ViewStates.Gone;
				Toolbar.NavigationIcon = null;
			}

			// Registers handlers before the CancelPressed early return, so the screen stays
			// interactive even when the refresh is skipped.
			RegisterEvents();
			if (_viewModel.CancelPressed)
			{
				return;
			}
			// Opening the list clears the refund badge flag.
			_viewModel.ShowRefundBadge = false;

			// UpdateUi draws whatever data is current now. The AllTransactions change handler
			// draws again whenever that property changes.
			_viewModel.RefreshRefundsCommand.Execute();
			UpdateUi();

			// When the last tracked refund has left the in-progress state, this opens the
			// completed list and clears LastTrackedRefund, so the jump happens only once.
			if (_viewModel.LastTrackedRefund != null && !_viewModel.LastTrackedRefund.IsInProgress())
			{
				_viewModel.Wait();
				_viewModel.ShowCompletedRefundsCommand.Execute();
				_viewModel.LastTrackedRefund = null;
			}


			// Finishes a scan begun in PermissionGrantedHandler once control returns to this
			// fragment.
			if (_shownPassportScan && !_viewModel.CancelPressed)
			{
				_shownPassportScan = false;
				_viewModel.ProcessScanCommand.Execute();
			}
		}

		/// <summary>
		/// Pending refunds take priority over completed ones. If transactions exist but neither
		/// flag is set, or there are no transactions at all, the empty panel for the user type is
		/// shown. Example: a guest with no transactions sees only RelativeLayoutEmptyGuest; a
		/// registered user with only completed refunds sees RelativeLayoutWithCompleted with
		/// UserButtonsGroupCompleted.
		/// </summary>
		private void UpdateUi()
		{
			if (_viewModel.AllTransactions != null && _viewModel.AllTransactions.Any())
			{
				// Determine for filled layout
				if (_viewModel.PendingRefundsAvailable)
				{
					RelativeLayoutFilled.Visibility = ViewStates.Visible;
					RelativeLayoutWithCompleted.Visibility = ViewStates.Gone;
					RelativeLayoutEmpty.Visibility = ViewStates.Gone;
					RelativeLayoutEmptyGuest.Visibility = ViewStates.Gone;
				}
				// Determine for filled layout with completed only state
				else if (_viewModel.CompletedRefundsAvailable)
				{
					RelativeLayoutFilled.Visibility = ViewStates.Gone;
					RelativeLayoutWithCompleted.Visibility = ViewStates.Visible;

					GuestButtonsGroupCompleted.Visibility = _isGuest ? ViewStates.Visible : ViewStates.Gone;
					UserButtonsGroupCompleted.Visibility = _isGuest ? ViewStates.Gone : ViewStates.Visible;

					RelativeLayoutEmpty.Visibility = ViewStates.Gone;
					RelativeLayoutEmptyGuest.Visibility = ViewStates.Gone;
				}
				// At this point there's no completed neither pending refunds 
				else
				{
					RelativeLayoutFilled.Visibility = ViewStates.Gone;
					RelativeLayoutWithCompleted.Visibility = ViewStates.Gone;

					RelativeLayoutEmpty.Visibility = _isGuest ? ViewStates.Gone : ViewStates.Visible;
					RelativeLayoutEmptyGuest.Visibility = _isGuest ? ViewStates.Visible : ViewStates.Gone;
				}

				// The list is rebuilt whenever transactions exist, even when the filled panel is
				// hidden.
				PropagateRefundList();
			}
			else
			{
				RelativeLayoutFilled.Visibility = ViewStates.Gone;
				RelativeLayoutWithCompleted.Visibility = ViewStates.Gone;
				RelativeLayoutEmpty.Visibility = _isGuest ? ViewStates.Gone : ViewStates.Visible;
				RelativeLayoutEmptyGuest.Visibility = _isGuest ? ViewStates.Visible : ViewStates.Gone;
			}
		}

		/// <summary>
		/// Clears every panel. It runs before a command that leaves the screen, or before the guest
		/// prompt is shown on its own.
		/// </summary>
		private void HideAll()
		{
			RelativeLayoutEmpty.Visibility = ViewStates.Gone;
			RelativeLayoutEmptyGuest.Visibility = ViewStates.Gone;
			RelativeLayoutFilled.Visibility = ViewStates.Gone;
			RelativeLayoutWithCompleted.Visibility = ViewStates.Gone;
		}

		private void PropagateRefundList()
		{
			// The filtered list becomes both the adapter source and the lookup table for item
			// clicks.
			_allRefunds = _viewModel.FilterRefunds(false);

			// Removes one footer when more than one is attached. The add below only runs when none
			// is attached, so the list ends with at least one footer.
			if (ListViewTransactions.FooterViewsCount > 1)
			{
				ListViewTransactions.RemoveFooterView(_footerView);
			}

			// The footer buttons follow the view-model flags: view-completed shows only if
			// completed refunds exist, and add-new only if pending ones do.
			if (!_viewModel.CompletedRefundsAvailable)
			{
				_viewCompletedRefundsButton.Visibility = ViewStates.Gone;
			}
			else
			{
				_viewCompletedRefundsButton.Visibility = ViewStates.Visible;
			}

			if (!_viewModel.PendingRefundsAvailable)
			{
				_addNewRefundButton.Visibility = ViewStates.Gone;
			}
			else
			{
				_addNewRefundButton.Visibility = ViewStates.Visible;
			}

			// A new adapter is built on every call, so recycled views from the old adapter are not
			// reused.
			ListViewTransactions.Adapter = new DynamicAdapter<RefundDocument>
			{
				ItemsSource = _allRefunds,
				GetViewDelegate = GetViewDelegate
			};

			if (ListViewTransactions.FooterViewsCount < 1)
			{
				ListViewTransactions.AddFooterView(_footerView);
			}
		}

		/// <summary>
		/// Each row is drawn either as a header or as a transaction. The recycled-view checks
		/// assume transaction rows have a LinearLayout root and headers a RelativeLayout root; a
		/// recycled view of the wrong kind is replaced by a freshly inflated one.
		/// </summary>
		private Android.Views.View GetViewDelegate(int i, RefundDocument refundDocument, Android.Views.View recycledView)
		{
			if (refundDocument is RefundDocumentHeader)
			{
				if (recycledView == null || recycledView is LinearLayout)
				{
					recycledView = Activity.LayoutInflater.Inflate(Resource.Layout.listview_header_refund, null);
				}
				recycledView.FindViewById<TextView>(Resource.Id.textView_currency).Text = refundDocument.RefundCurrency;
				// The format "#,0.00" groups thousands and keeps two decimals, so 1234.5 becomes
				// "1,234.50" (separators follow the current culture).
				recycledView.FindViewById<TextView>(Resource.Id.textView_amount).Text = refundDocument.RefundAmount.ToString("#,0.00");
			}
			else
			{
				if (recycledView == null || recycledView is RelativeLayout)
				{
					recycledView = Activity.LayoutInflater.Inflate(Resource.Layout.listview_transaction, null);
				}

				ImageView imageViewStatus = recycledView.FindViewById<ImageView>(Resource.Id.imageView_status);
				TextView textViewStatus = recycledView.FindViewById<TextView>(Resource.Id.textView_status);

				TextView shopName = recycledView.FindViewById<TextView>(Resource.Id.textView_shop_name);
				TextView refundAmount = recycledView.FindViewById<TextView>(Resource.Id.textView_refund_amount);
				TextView purchaseAmount = recycledView.FindViewById<TextView>(Resource.Id.textView_purchase_amount);

				// The accent colour is the fallback. If the status converter throws, the exception
				// is tracked and the row still draws in the accent colour.
				Color txnStatusColor = Resource.Color.tfs_accent.GetColor(Activity);
				try
				{
					txnStatusColor = TransactionStatusToColorConverter.Convert(refundDocument.TxnStatus);
				}
				catch (Exception x)
				{
					_trackingService.TrackException(
						$"RefundTrackerListFragment.cs || GetViewDelegate || {x.Message}", false, x);
				}

				// The same status colour tints both the status icon and the refund amount.
				imageViewStatus.SetColorFilter(txnStatusColor);

				textViewStatus.Text = refundDocument.TransactionStatus;
				shopName.Text = refundDocument.ShopName;
				// The currency symbol is put before the formatted number, for example the symbol
				// followed by "12.00" for 12.
				refundAmount.Text = refundDocument.RefundCurrency.ToCurrencySymbol() + refundDocument.RefundAmount.ToString("#,0.00");
				refundAmount.SetTextColor(txnStatusColor);
				purchaseAmount.Text = refundDocument.PurchaseCurrency.ToCurrencySymbol() + refundDocument.PurchaseAmount.ToString("#,0.00");
			}
			return recycledView;
		}

		public override void OnPause()
		{
			base.OnPause();

			// Unwired on pause so that the next OnResume can register again without doubling the
			// handlers. OnStop repeats this.
			UnregisterEvents();
		}

		public override void OnStop()
		{
			base.OnStop();

			UnregisterEvents();
		}

		protected override void RegisterEvents()
		{
			// Toolbar
			Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;

			// Floating Add button
			FloatingActionButtonAddTransactionCenter.Click += AddRefundButtonClick;
			FloatingActionButtonAddTransactionCompleted.Click += AddRefundButtonClick;
			FloatingActionButtonAddTransaction.Click += AddRefundButtonClick;

			// List transactions listener
			ListViewTransactions.ItemClick += ListViewTransactionsOnItemClick;

			// Buttons
			if (ButtonViewCompleted != null)
			{
				ButtonViewCompleted.Click += ViewCompletedRefundsButtonClick;
			}
			if (ButtonScanPassport1 != null)
			{
				ButtonScanPassport1.Click += ScanPassportButtonClick;
			}
			if (ButtonEnterDocId1 != null)
			{
				ButtonEnterDocId1.Click += RegisterNewRefundClick;
			}

			if (ButtonScanPassport2 != null)
			{
				ButtonScanPassport2.Click += ScanPassportButtonClick;
			}
			if (ButtonEnterDocId2 != null)
			{
				ButtonEnterDocId2.Click += RegisterNewRefundClick;
			}

			// Subscribes to the view model only while the fragment is resumed, so a paused
			// fragment does not redraw.
			_viewModel.PropertyChanged += ViewModelOnPropertyChanged;
		}

		protected override void UnregisterEvents()
		{
			// Toolbar
			Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;

			// Floating Add button
			FloatingActionButtonAddTransactionCenter.Click -= AddRefundButtonClick;
			FloatingActionButtonAddTransactionCompleted.Click -= AddRefundButtonClick;
			FloatingActionButtonAddTransaction.Click -= AddRefundButtonClick;

			// List transactions listener
			ListViewTransactions.ItemClick -= ListViewTransactionsOnItemClick;

			// Buttons
			if (ButtonViewCompleted != null)
			{
				ButtonViewCompleted.Click -= ViewCompletedRefundsButtonClick;
			}
			if (ButtonScanPassport1 != null)
			{
				ButtonScanPassport1.Click -= ScanPassportButtonClick;
			}
			if (ButtonEnterDocId1 != null)
			{
				ButtonEnterDocId1.Click -= RegisterNewRefundClick;
			}

			if (ButtonScanPassport2 != null)
			{
				ButtonScanPassport2.Click -= ScanPassportButtonClick;
			}
			if (ButtonEnterDocId2 != null)
			{
				ButtonEnterDocId2.Click -= RegisterNewRefundClick;
			}

			_viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
		}

		private void ListViewTransactionsOnItemClick(object sender, AdapterView.ItemClickEventArgs itemClickEventArgs)
		{
			// Positions at or beyond the refund count belong to the footer and are ignored. With 3
			// refunds, the footer sits at position 3.
			if (itemClickEventArgs.Position >= _allRefunds.Count)
			{
				return;
			}
			RefundDocument selectedRefund = _allRefunds[itemClickEventArgs.Position];
			_viewModel.ShowRefundDetailsCommand.Execute(selectedRefund);
		}

		private void RegisterNewRefundClick(object sender, EventArgs e)
		{
			HideAll();
			_viewModel.RegisterNewRefundCommand.Execute();
		}

		private void AddRefundButtonClick(object sender, EventArgs e)
		{
			// For guests, adding shows the guest panel (scan passport or enter document id) with a
			// back arrow instead of registering at once. Registered users go straight to
			// RegisterNewRefundCommand.
			HideAll();

			if (_isGuest)
			{
				// Back button action
				_localBackNavigation = true;

				RelativeLayoutEmptyGuest.Visibility = ViewStates.Visible;

				// Set Toolbar
				InitToolbar(Toolbar, Resources.GetString(Resource.String.refund_tracker_page_my_refunds), setBacknavigation: true);
			}
			else
			{
				_viewModel.RegisterNewRefundCommand.Execute();
			}
		}

		/// <summary>
		/// Only the local guest prompt is handled. Handlers are removed first because OnResume
		/// registers them again; OnResume then clears the prompt and redraws.
		/// </summary>
		public override void OnBackPressed()
		{
			if (_localBackNavigation)
			{
				UnregisterEvents();
				OnResume();
			}
		}

		private void ViewCompletedRefundsButtonClick(object sender, EventArgs e)
		{
			_viewModel.ShowCompletedRefundsCommand.Execute();
		}

		private void ScanPassportButtonClick(object sender, EventArgs e)
		{
			// The scan starts only after the view model reports that camera permission was
			// granted.
			_viewModel.RequestCameraPermission(PermissionGrantedHandler, PermissionDeniedHandler);
		}

		public void PermissionGrantedHandler()
		{
			_shownPassportScan = true;
			_viewModel.ScanPassportCommand.Execute();
		}

		/// <summary>
		/// A denied camera permission does nothing, and the screen stays as it was.
		/// </summary>
		public void PermissionDeniedHandler()
		{
		}

		/// <summary>
		/// Only IsBusy (the loading indicator) and AllTransactions (a redraw) are handled. Other
		/// property changes are ignored.
		/// </summary>
		private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			switch (propertyChangedEventArgs.PropertyName)
			{
				case nameof(_viewModel.IsBusy):
					HandleLoadingIndicator(_viewModel.IsBusy);
					break;
				case nameof(_viewModel.AllTransactions):
					UpdateUi();
					break;
			}
		}
	}
}
