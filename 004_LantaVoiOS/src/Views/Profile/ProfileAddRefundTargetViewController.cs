/*
 * Shows the screen for adding a refund method as a plain table whose rows come from
 * ProfileRefundTargetTableViewSource. The table is styled in CreateLayout, and the source is
 * attached there before base.CreateLayout runs.
 */
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using CommonServiceLocator;
using Foundation;
using UIKit;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.Profile.RefundMethod;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Resources;

namespace LantaVo.iOS.Views.Profile
{
    public class ProfileAddRefundTargetViewController : TableViewControllerBase<ProfileRefundTargetPresentationViewModel>
    {
        /// <summary>
        /// Used when no return page is given. OnBackDestinationPage then keeps whatever value it
        /// already had.
        /// </summary>
        public ProfileAddRefundTargetViewController() : base(UITableViewStyle.Plain) { }

        /// <summary>
        /// Opened from a flow (the tax-free form request) that names the page the change screen goes back to once a
        /// method is added.
        /// </summary>
        public ProfileAddRefundTargetViewController(string onBackDestinationPage) : this()
        {
            // OnBackDestinationPage is static on the view-model type, so the value is shared by
            // every instance and stays set after this screen closes.
            ProfileRefundTargetPresentationViewModel.OnBackDestinationPage = onBackDestinationPage;
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            
            this.Title = ResourceService.GetString("ProfileAddRefundTargetLabelScreenTitle");
        }

        public override void ViewWillAppear(bool animated)
        {
            // Shows the bar again on every appearance, since the back button lives on it.
            NavigationController.NavigationBar.Hidden = false;
            base.ViewWillAppear(animated);
        }

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetLeftBarButtonItem(BackButton, true);
        }

        protected override void CreateLayout()
        {
            View.BackgroundColor = Colors.Background;

            TableView.TableHeaderView = null;
            TableView.EstimatedRowHeight = 54;
            TableView.RowHeight = UITableView.AutomaticDimension;
            TableView.SeparatorStyle = UITableViewCellSeparatorStyle.SingleLine;
            TableView.TableFooterView = new UIView { BackgroundColor = Colors.Background };

            // The padding property exists only from iOS 15, and setting it to 0 removes the extra
            // space plain tables add above section headers.
            if (UIDevice.CurrentDevice.CheckSystemVersion(15, 0))
            {
                TableView.SectionHeaderTopPadding = 0;
            }


            TableView.Source = new ProfileRefundTargetTableViewSource(this, ResourceService);

            base.CreateLayout();
        }
    }
}
