/*
 * Shows the completed refunds in the refund history screen. The view model, tracking service and
 * layout are created once and kept. OnResume attaches handlers, runs the init command and, when
 * there are transactions, shows the completed section and fills the list. PropagateRefundList
 * keeps the filtered refunds in _allRefunds and gives them to a DynamicAdapter whose row callback
 * builds either a currency header row or a refund row. Item clicks find the tapped refund by its
 * position in _allRefunds. View model changes update the busy indicator or rebuild the list.
 */
namespace LantaVo.Droid.Fragments.RefundTracker
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Android.App;
	using Android.Content;
	using Android.Graphics;
	using Android.OS;
	using Android.Util;
	using Android.Views;
	using Android.Widget;

	using CommonServiceLocator;

	using LantaVo.Droid.Adapter;
	using LantaVo.Droid.Utils;
	using LantaVo.Portable.Models.RefundTracker;
	using LantaVo.Portable.RefundTracker;
	using LantaVo.Portable.Utilities;

	public class RefundTrackerCompletedListFragment : FragmentBase
	{
		private RefundTrackerPresentationViewModel _viewModel;
		private List<RefundDocument> _allRefunds;
		private Portable.Legacy.ITrackingService _trackingService;

		private ListView _listViewCompletedTransactions;
		private RelativeLayout _relativeLayoutCompleted;

		private ListView ListViewCompletedTransactions
		{
			get { return _listViewCompletedTransactions ?? (_listViewCompletedTransactions = _rootView.FindViewById<ListView>(Resource.Id.listViewCompletedTransactions)); }
		}

		private RelativeLayout RelativeLayoutCompleted
		{
			get { return _relativeLayoutCompleted ?? (_relativeLayoutCompleted = _rootView.FindViewById<RelativeLayout>(Resource.Id.relativeLayoutCompleted)); }
		}
		
		public RefundTrackerCompletedListFragment()
		{
		}
		
		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			if (_viewModel == null)
			{
				_viewModel = ServiceLocator.Current.GetInstance<RefundTrackerPresentationViewModel>();
				// Both services are resolved together, on the first call only, so _trackingService
				// is set whenever _viewModel is.
				_trackingService = ServiceLocator.Current.GetInstance<Portable.Legacy.ITrackingService>();
			}
			if (_rootView == null)
			{
				_rootView = inflater.Inflate(Resource.Layout.RefundTrackerCompletedListFragment, container, false);
			}
			InitToolbar(Toolbar, Resources.GetString(Resource.String.refund_history), true);

			return _rootView;
		}
		
		public override void OnResume()
		{
			base.OnResume();
			RegisterEvents();
			_viewModel.InitCommand.Execute();
			// This runs after InitCommand so the check sees what it loaded. If the list is null or
			// empty, the section's visibility and the adapter stay as they were.
			if (_viewModel.AllTransactions != null && _viewModel.AllTransactions.Any())
			{
				RelativeLayoutCompleted.Visibility = ViewStates.Visible;
				PropagateRefundList();
			}
		}

		private void PropagateRefundList()
		{
			// The list kept here is also the adapter's ItemsSource, so click positions index the
			// same items the rows were built from.
			_allRefunds = _viewModel.FilterRefunds(true);
			ListViewCompletedTransactions.Adapter = new DynamicAdapter<RefundDocument>
			{
				ItemsSource = _allRefunds,
				GetViewDelegate = GetViewDelegate
			};
		}

		private View GetViewDelegate(int i, RefundDocument refundDocument, View recycledView)
		{
			// Header rows show a currency and total, and other rows show the status, shop and both
			// amounts. The recycledView type checks stop a row of the other kind from being
			// reused: a LinearLayout is inflated again as a header and a RelativeLayout as an
			// item.
			if (refundDocument is RefundDocumentHeader)
			{
				if (recycledView == null || recycledView is LinearLayout)
				{
					recycledView = Activity.LayoutInflater.Inflate(Resource.Layout.ListHeader, null);
				}
				recycledView.FindViewById<TextView>(Resource.Id.txtCurrencyType).Text = refundDocument.RefundCurrency;
				// Amounts use the format #,0.00, so 1234.5 prints as 1,234.50 with the current
				// culture's separators.
				recycledView.FindViewById<TextView>(Resource.Id.txtCurrency).Text = refundDocument.RefundAmount.ToString("#,0.00");
			}
			else
			{
				if (recycledView == null || recycledView is RelativeLayout)
				{
					recycledView = Activity.LayoutInflater.Inflate(Resource.Layout.RefundTrackerCompletedItem, null);
				}
				ImageView imageviewTransactionIcon = recycledView.FindViewById<ImageView>(Resource.Id.imageviewTransactionStatusIcon);
				TextView txtStatusType = recycledView.FindViewById<TextView>(Resource.Id.txtStatusType);
				TextView txtReceivedFrom = recycledView.FindViewById<TextView>(Resource.Id.txtReceivedFrom);
				TextView txtCurrency = recycledView.FindViewById<TextView>(Resource.Id.txtCurrency);
				TextView txtOriginalCurrency = recycledView.FindViewById<TextView>(Resource.Id.txtOriginalCurrency);

				// This is the fallback color if the status converter throws. The exception is sent
				// to the tracking service and the row is still drawn.
				Color color = Resource.Color.primaryColor.GetColor(Activity);

				try
				{
					color = TransactionStatusToColorConverter.Convert(refundDocument.TxnStatus);
				}
				catch (Exception x)
				{
					_trackingService.TrackException(string.Format("RefundTrackerListFragment.cs || GetViewDelegate || {0}", x.Message), false, x);
				}

				imageviewTransactionIcon.SetColorFilter(color);

				txtStatusType.Text = refundDocument.TransactionStatus;
				txtReceivedFrom.Text = refundDocument.ShopName;
				txtCurrency.Text = refundDocument.RefundCurrency.ToCurrencySymbol() + refundDocument.RefundAmount.ToString("#,0.00");
				// The amount text uses the status color so it matches the icon tint.
				txtCurrency.SetTextColor(color);
				txtOriginalCurrency.Text = refundDocument.PurchaseCurrency.ToCurrencySymbol() + refundDocument.PurchaseAmount.ToString("#,0.00");
			}

			return recycledView;
		}

		public override void OnPause()
		{
			base.OnPause();
			UnregisterEvents();
		}

		public override void OnStop()
		{
			base.OnStop();
			// Removing a handler that is not attached has no effect in C#, so unregistering again
			// after OnPause changes nothing.
			UnregisterEvents();
		}

		protected override void RegisterEvents()
		{
			ListViewCompletedTransactions.ItemClick += ListViewTransactionsOnItemClick;
			Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
			_viewModel.PropertyChanged += ViewModelOnPropertyChanged;
		}

		protected override void UnregisterEvents()
		{
			ListViewCompletedTransactions.ItemClick -= ListViewTransactionsOnItemClick;
			Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
			_viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
		}

		private void ListViewTransactionsOnItemClick(object sender, AdapterView.ItemClickEventArgs itemClickEventArgs)
		{
			// The position comes straight from the ListView and relies on _allRefunds matching the
			// adapter's items one to one.
			var item = _allRefunds[itemClickEventArgs.Position];
			_viewModel.ShowRefundDetailsCommand.Execute(item);
		}

		private void ViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
		{
			switch (propertyChangedEventArgs.PropertyName)
			{
				// Property names are matched as literal strings, so they must equal the view
				// model's property names exactly.
				case "IsBusy":
					HandleLoadingIndicator(_viewModel.IsBusy);
					break;
				case "AllTransactions":
					PropagateRefundList();
					break;
			}
		}
		class RefundDocumentHeader : RefundDocument
		{
		}
	}
}
