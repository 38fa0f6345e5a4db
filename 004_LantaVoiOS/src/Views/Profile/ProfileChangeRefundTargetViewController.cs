/*
 * Shows the refund method already on file. On load it asks the view model to check the current
 * target, and the answer arrives through PresentationViewModel_PropertyChanged. That handler
 * either swaps in a table source listing the existing method or, if no target came back, shows a
 * technical error and leaves the screen. Back navigation goes to the page stored in the static
 * OnBackDestinationPage.
 */
using LantaVo.Portable.Utilities;
using System;
using System.ComponentModel;
using Cirrious.FluentLayouts.Touch;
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
    public class ProfileChangeRefundTargetViewController : TableViewControllerBase<ProfileRefundTargetPresentationViewModel>
    {
        public ProfileChangeRefundTargetViewController(String onBackDestinationPage) : base(UITableViewStyle.Plain)
        {
            // The value is stored statically, so it replaces any value set by an earlier refund
            // screen.
            ProfileRefundTargetPresentationViewModel.OnBackDestinationPage = onBackDestinationPage;
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            
            this.Title = ResourceService.GetString("ProfileAddRefundTargetLabelScreenTitle");
            
            // Starts the lookup. The results come back as IsBusy and TravellerPaymentTarget
            // changes, handled below.
            ViewModel.CheckCurrentRefundTargetCommand.ExecuteAndTrack();
        }

        public override void ViewWillAppear(bool animated)
        {
            NavigationController.NavigationBar.Hidden = false;
            base.ViewWillAppear(animated);
        }

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetLeftBarButtonItem(BackButton, true);
        }

        protected override void OnGoBack()
        {
            NavigationService.GoBackTo(ProfileRefundTargetPresentationViewModel.OnBackDestinationPage);
        }

        protected override void CreateLayout()
        {
            View.BackgroundColor = Colors.Background;

            TableView.TableHeaderView = null;
            TableView.EstimatedRowHeight = 54;
            TableView.RowHeight = UITableView.AutomaticDimension;
            TableView.SeparatorStyle = UITableViewCellSeparatorStyle.SingleLine;
            TableView.TableFooterView = new UIView { BackgroundColor = Colors.Background };

            if (UIDevice.CurrentDevice.CheckSystemVersion(15, 0))
            {
                TableView.SectionHeaderTopPadding = 0;
            }

            base.CreateLayout();
        }

        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsBusy and TravellerPaymentTarget are handled here. Other property changes are
            // not passed on to the base handler.
            switch (e.PropertyName)
            {
                case nameof(ViewModel.IsBusy):
                    if (ViewModel.IsBusy)
                    {
                        LoadingIndicator.Show(true);
                    }
                    else
                    {
                        LoadingIndicator.Hide();
                    }
                    break;
                case nameof(ViewModel.TravellerPaymentTarget):
                    if (ViewModel.TravellerPaymentTarget != null)
                    {
                        // The table has no source until now. A new source is built from the view
                        // model, and CreateLayout runs again to reapply the table settings and the
                        // base layout.
                        TableView.Source = new ProfileRefundExistingMethodTableViewSource(ViewModel, ResourceService);
                        CreateLayout();
                    }
                    else
                    {
                        // A null target is treated as a failure: the error is shown first, then
                        // the screen goes back.
                        ViewModel.ShowTechnicalErrorCommand.ExecuteAndTrack();
                        ViewModel.GoBackCommand.ExecuteAndTrack();
                    }
                    break;
            }
        }
    }
}
