/*
 * Table-based filter screen for the refund point listing, backed by a grouped table whose source
 * builds the filter sections from the shared presentation view model. The source is created in the
 * constructor, first fills its sections in ViewDidLoad, and refills them whenever the view model
 * raises a change of ActiveFilter. The navigation bar replaces the back button with a close icon
 * on the right, and every exit route ends in OnGoBack.
 */
using System.ComponentModel;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker;
using UIKit;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerPointListing
{
	public class RefundTrackerPointListingFilterViewController : TableViewControllerBase<RefundTrackerPointListPresentationViewModel>
	{
		private RefundTrackerPointListingFilterSource _source;
		private UIBarButtonItem _cancelButton;

		public RefundTrackerPointListingFilterViewController()
			: base(UITableViewStyle.Grouped)
		{
			// The source is attached at construction, before ViewDidLoad, so later calls on
			// _source refer to the same instance the table uses.
			TableView.Source = _source = new RefundTrackerPointListingFilterSource(this);
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			_source?.LoadFilterSections();
		}

		protected override void ConfigureNavigationBar()
		{
			// Hides the default back button so the close item on the right is the only way out
			// shown in the bar.
			NavigationItem.HidesBackButton = true;

			_cancelButton = new UIBarButtonItem(UIImage.FromBundle("icon-close"), UIBarButtonItemStyle.Plain, GoBack);

			NavigationItem.SetRightBarButtonItem(_cancelButton, true);

			NavigationItem.Title = ResourceService.GetString("RefundTrackerPointListFilterLabelTitle");
		}

		public override void ViewWillAppear(bool animated)
		{
			// The bar is unhidden before base.ViewWillAppear runs; the listing screen draws its
			// own custom bar.
			NavigationController.NavigationBar.Hidden = false;
			base.ViewWillAppear(animated);
		}

		protected override void CreateLayout()
		{
			TableView.RowHeight = 60;
			TableView.SectionHeaderHeight = 10;
			TableView.SectionFooterHeight = 10;
			TableView.BackgroundColor = Colors.Background;
			TableView.SeparatorStyle = UITableViewCellSeparatorStyle.SingleLine;
			TableView.SeparatorColor = UIColor.Black.ColorWithAlpha((nfloat)0.12f);
		}


		protected override void SubscribeEvents()
		{
			// Added here and removed in UnsubscribeEvents; both must run in pairs, or the handler
			// fires more than once per change.
			ViewModel.PropertyChanged += ViewModel_PropertyChanged;
			base.SubscribeEvents();
		}

		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The change is handed to the main thread before the source and table are touched.
			InvokeOnMainThread(() =>
			{
				switch (e.PropertyName)
				{
					case nameof(ViewModel.ActiveFilter):
						_source?.LoadFilterSections();
						break;
				}
			});
		}

		protected override void UnsubscribeEvents()
		{
			ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
			base.UnsubscribeEvents();
		}

		void GoBack(object sender, System.EventArgs e) => OnGoBack();
		public void GoBack() => OnGoBack();

		void CancelButtonPressed(object sender, System.EventArgs e) => OnGoBack();
	}
}
