/*
 * Shows the details of one refund document, taken from a view model that the service locator
 * resolves when the fragment is constructed. The layout is inflated once and kept in _rootView,
 * and each widget is looked up on first use and cached in its field. On every resume the fragment
 * subscribes to button clicks, toolbar navigation and the view model's PropertyChanged, then runs
 * InitCommand, and on pause it removes the same handlers. A property change either toggles the
 * loading indicator or refills every text, visibility and status colour from the current document.
 * Button clicks only forward to view model commands.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using LantaVo.Droid.Utils;
using LantaVo.Droid.Utils.UI;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Utilities;
using Fragment = Android.Support.V4.App.Fragment;
using System.ComponentModel;
using CommonServiceLocator;
using AlertDialog = Android.App.AlertDialog;
using DialogInterface = Android.Content.IDialogInterface;
using LantaVo.Portable.RefundTracker.Services.DataModel;

namespace LantaVo.Droid.Fragments.RefundTracker
{
    public class RefundTrackerDetailsFragment : FragmentBase
    {
        #region Fields

        private RefundTrackerDetailsPresentationViewModel _viewModel;
        private Toolbar _toolbar;
        private TextView _textViewSavingsHeader;
        private TextView _textViewTotalSavingCurrency;
        private TextView _textViewSavings;
        private View _viewStausBar;
        private ImageView _imageViewStatusIndicator;
        private TextView _textViewStatusLabel;
        private TextView _textViewRefundInfo;
        private TextView _textViewPaymentStatus;
        private TextView _textViewNonCashDescription;
        private Button _buttonFindPoints;
        private TextView _textViewDocId;
        private TextView _textViewMerchantName;
        private TextView _textViewMerchantAddress;
        private TextView _textViewPurchaseAmount;
        private TextView _textViewPurchaseDate;
        private Button _buttonTfsProcess;
        private Button _buttonFaq;
        private Button _buttonContact;
        #endregion

        #region Constructor

        public RefundTrackerDetailsFragment()
        {
            // Resolved here rather than in a lifecycle method, so one view model instance serves
            // this fragment for its whole life, across any number of view recreations.
            _viewModel = ServiceLocator.Current.GetInstance<RefundTrackerDetailsPresentationViewModel>();
        }

        #endregion

        #region Lifecycle Methods

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The inflated root is reused when the view is recreated, so the cached widget fields
            // stay valid for the same view tree.
            if (_rootView == null)
            {
                _rootView = inflater.Inflate(Resource.Layout.fragment_refund_tracker_details, container, false);
            }

            // TopToolbar reads from _rootView, so this call must come after the inflation above.
            InitToolbar(TopToolbar, Resources.GetString(Resource.String.tracker_details_head_title), true);

            return _rootView;
        }


        public override void OnResume()
        {
            base.OnResume();

            // Handlers are attached before InitCommand runs so that PropertyChanged notifications
            // the command raises reach ViewModelOnPropertyChanged.
            RegisterEvents();

            _viewModel.InitCommand.Execute();
        }

        public override void OnPause()
        {
            base.OnPause();

            // Removes exactly the handlers added in OnResume; without this each resume would add
            // another subscription and one click would run a command several times.
            UnregisterEvents();
        }
        #endregion

        #region Attributes

        private Toolbar TopToolbar
        {
            get
            {
                // Lazy lookup shared by every widget property below: the first access finds the
                // view in _rootView and later ones return the cached field, so none of them may be
                // read before OnCreateView has set _rootView.
                return _toolbar ?? (_toolbar = _rootView.FindViewById<Toolbar>(Resource.Id.topToolbar));
            }
        }

	    private TextView TextViewSavingsHeader
	    {
		    get
		    {
			    // The header uses the id textViewSavings, while the amount (TextViewSavings) uses
			    // textViewTotalSaving.
			    return _textViewSavingsHeader ?? (_textViewSavingsHeader = _rootView.FindViewById<TextView>(Resource.Id.textViewSavings));
		    }
	    }

	    private TextView TextViewTotalSavingCurrency
	    {
		    get
		    {
			    return _textViewTotalSavingCurrency ?? (_textViewTotalSavingCurrency = _rootView.FindViewById<TextView>(Resource.Id.textViewTotalSavingCurrency));
		    }
	    }

	    private TextView TextViewSavings
	    {
		    get
		    {
			    return _textViewSavings ?? (_textViewSavings = _rootView.FindViewById<TextView>(Resource.Id.textViewTotalSaving));
		    }
	    }

	    private View ViewStausBar
	    {
		    get
		    {
			    return _viewStausBar ?? (_viewStausBar = _rootView.FindViewById<View>(Resource.Id.viewStausBar));
		    }
	    }
	    
	    private ImageView ImageViewStatusIndicator
	    {
		    get
		    {
			    return _imageViewStatusIndicator ?? (_imageViewStatusIndicator = _rootView.FindViewById<ImageView>(Resource.Id.imageViewStatusIndicator));
		    }
	    }

	    private TextView TextViewStatusLabel
	    {
		    get
		    {
			    return _textViewStatusLabel ?? (_textViewStatusLabel = _rootView.FindViewById<TextView>(Resource.Id.textViewStatusLabel));
		    }
	    }

	    private TextView TextViewRefundInfo
	    {
		    get
		    {
			    return _textViewRefundInfo ?? (_textViewRefundInfo = _rootView.FindViewById<TextView>(Resource.Id.textViewRefundInfo));
		    }
	    }

	    private TextView TextViewPaymentStatus
	    {
		    get
		    {
			    return _textViewPaymentStatus ?? (_textViewPaymentStatus = _rootView.FindViewById<TextView>(Resource.Id.textViewPaymentStatus));
		    }
	    }

	    private TextView TextViewNonCashDescription
	    {
		    get
		    {
			    return _textViewNonCashDescription ?? (_textViewNonCashDescription = _rootView.FindViewById<TextView>(Resource.Id.textViewNonCashDescription));
		    }
	    }

	    private Button ButtonFindPoints
	    {
		    get
		    {
			    return _buttonFindPoints ?? (_buttonFindPoints = _rootView.FindViewById<Button>(Resource.Id.buttonFindPoints));
		    }
	    }

	    private TextView TextViewDocId
	    {
		    get
		    {
			    return _textViewDocId ?? (_textViewDocId = _rootView.FindViewById<TextView>(Resource.Id.detailTextViewDocId));
		    }
	    }

	    private TextView TextViewMerchantName
	    {
		    get
		    {
			    return _textViewMerchantName ?? (_textViewMerchantName = _rootView.FindViewById<TextView>(Resource.Id.detailTextViewMerchantName));
		    }
	    }

	    private TextView TextViewMerchantAddress
	    {
		    get
		    {
			    return _textViewMerchantAddress ?? (_textViewMerchantAddress = _rootView.FindViewById<TextView>(Resource.Id.detailTextViewAddress));
		    }
	    }

	    private TextView TextViewPurchaseAmount
	    {
		    get
		    {
			    return _textViewPurchaseAmount ?? (_textViewPurchaseAmount = _rootView.FindViewById<TextView>(Resource.Id.detailTextViewPurchaseAmount));
		    }
	    }

	    private TextView TextViewPurchaseDate
	    {
		    get
		    {
			    return _textViewPurchaseDate ?? (_textViewPurchaseDate = _rootView.FindViewById<TextView>(Resource.Id.detailTextViewPurchaseDate));
		    }
	    }

	    private Button ButtonTfsProcess
	    {
		    get
		    {
			    return _buttonTfsProcess ?? (_buttonTfsProcess = _rootView.FindViewById<Button>(Resource.Id.buttonTfsProcess));
		    }
	    }

	    private Button ButtonFaq
	    {
		    get
		    {
			    return _buttonFaq ?? (_buttonFaq = _rootView.FindViewById<Button>(Resource.Id.buttonFaq));
		    }
	    }

	    private Button ButtonContact
	    {
		    get
		    {
			    return _buttonContact ?? (_buttonContact = _rootView.FindViewById<Button>(Resource.Id.buttonContact));
		    }
	    }

		#endregion
		#region Methods
        /// <summary>
        /// Every subscription here has a matching removal in UnregisterEvents; adding a handler on
        /// one side needs the same change on the other.
        /// </summary>
        protected override void RegisterEvents()
        {
            ButtonFindPoints.Click += ButtonFindPointsOnClick;
	        ButtonTfsProcess.Click += ButtonTfsProcessOnClick;
	        ButtonFaq.Click += ButtonFaqOnClick;
	        ButtonContact.Click += ButtonContactOnClick;
			
			_viewModel.PropertyChanged += ViewModelOnPropertyChanged;
			
            TopToolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
        }

	    protected override void UnregisterEvents()
	    {
		    ButtonFindPoints.Click -= ButtonFindPointsOnClick;
		    ButtonTfsProcess.Click -= ButtonTfsProcessOnClick;
		    ButtonFaq.Click -= ButtonFaqOnClick;
		    ButtonContact.Click -= ButtonContactOnClick;

			_viewModel.PropertyChanged -= ViewModelOnPropertyChanged;

		    TopToolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
	    }

	    private void ButtonTfsProcessOnClick(object sender, EventArgs e)
	    {
		    _viewModel.ShowLantaVoProcessInfoCommand.Execute();
	    }

	    private void ButtonFaqOnClick(object sender, EventArgs e)
	    {
		    _viewModel.ShowFaqCommand.Execute();
	    }

	    private void ButtonContactOnClick(object sender, EventArgs e)
	    {
		    _viewModel.ShowContacUsCommand.Execute();
	    }

	    private void ButtonFindPointsOnClick(object sender, EventArgs eventArgs)
	    {
		    _viewModel.FindRefundPointsCommand.Execute();
	    }

	    /// <summary>
	    /// Only IsBusy and CurrentRefundDocument are acted on; notifications for any other property
	    /// name are ignored.
	    /// </summary>
	    private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
	    {
		    switch (propertyChangedEventArgs.PropertyName)
		    {
					case nameof(_viewModel.IsBusy):
						HandleLoadingIndicator(_viewModel.IsBusy);
					break;
				case nameof(_viewModel.CurrentRefundDocument):
					HandleRefundDocumentChange(_viewModel.CurrentRefundDocument);
				break;
		    }
	    }

	    /// <summary>
	    /// Tolerates a null document: the text fields get null, the header falls back to
	    /// homepage_savings, the purchase date shows today, and the method returns before the
	    /// status colour is applied.
	    /// </summary>
	    private void HandleRefundDocumentChange(RefundDocument currentRefundDocument)
	    {
		    // Example: TxnStatus TF_APPROVED gives tracker_details_savings_header; any other
		    // status, or a null document, gives homepage_savings.
		    TextViewSavingsHeader.Text = currentRefundDocument?.TxnStatus != RefundTransactionStatus.TF_APPROVED ? Resources.GetString(Resource.String.homepage_savings)
			    : Resources.GetString(Resource.String.tracker_details_savings_header);

			TextViewDocId.Text = currentRefundDocument?.DocId.ToMaskedDocId(" ");
		    TextViewMerchantName.Text =currentRefundDocument?.ShopName;
		    // When ShopAddress2 holds non-whitespace text the combined address is shown, otherwise
		    // ShopAddress alone.
		    TextViewMerchantAddress.Text = !string.IsNullOrWhiteSpace(currentRefundDocument?.ShopAddress2)
			    ? currentRefundDocument?.ShopAddressCombinded
			    : currentRefundDocument?.ShopAddress;
		    // Currency symbol directly followed by the amount with grouping and two decimals, e.g.
		    // 1234.5 becomes "1,234.50" in a culture with comma grouping; with a null document
		    // both parts are null and the text is empty.
		    TextViewPurchaseAmount.Text = $"{currentRefundDocument?.PurchaseCurrency.ToCurrencySymbol()}{currentRefundDocument?.PurchaseAmount.ToString("#,0.00")}";
		    TextViewTotalSavingCurrency.Text = currentRefundDocument?.RefundCurrency.ToCurrencySymbol();
		    TextViewSavings.Text = currentRefundDocument?.RefundAmount.ToString("#,0.00");
		    // A null document or null DateOfPurchase both fall back to today's date, formatted
		    // like "05 Mar 2024".
		    TextViewPurchaseDate.Text = currentRefundDocument?.DateOfPurchase ?? DateTime.Today.ToString("dd MMM yyyy");
			TextViewStatusLabel.Text = currentRefundDocument?.TransactionStatus;
			TextViewRefundInfo.Text = currentRefundDocument?.TransactionStatusDescription?.RemoveHtmlTags();
			TextViewPaymentStatus.Text = currentRefundDocument?.PaymentStatus?.RemoveHtmlTags();
			// The text is read back after assignment, so an empty or whitespace status left after
			// removing HTML tags hides the view completely instead of leaving a blank line.
			if (string.IsNullOrWhiteSpace(TextViewPaymentStatus.Text))
		    {
			    TextViewPaymentStatus.Visibility = ViewStates.Gone;
		    }

		    // NonCashDescription is converted to a string before its HTML tags are removed, and
		    // the same empty check below hides the view.
		    TextViewNonCashDescription.Text = currentRefundDocument?.NonCashDescription?.ToString().RemoveHtmlTags();
			if (string.IsNullOrWhiteSpace(TextViewNonCashDescription.Text))
		    {
			    TextViewNonCashDescription.Visibility = ViewStates.Gone;
		    }

		    // The find-points button is switched to Visible here only for the cash-refund-ready
		    // status.
		    if (currentRefundDocument?.TxnStatus == RefundTransactionStatus.TF_CASH_REFUND_READY)
		    {
			    ButtonFindPoints.Visibility = ViewStates.Visible;
		    }

		    // The colour steps below read TxnStatus without a null check, so a missing document
		    // must stop here.
		    if (currentRefundDocument == null)
		    {
			    return;
		    }

		    // One converted colour tints both the status bar background and the indicator icon,
		    // keeping them matched.
		    var statusColor = TransactionStatusToColorConverter.Convert(currentRefundDocument.TxnStatus);
		    ViewStausBar.SetBackgroundColor(statusColor);
		    ImageViewStatusIndicator.SetColorFilter(statusColor);
	    }
		#endregion
	}
}
