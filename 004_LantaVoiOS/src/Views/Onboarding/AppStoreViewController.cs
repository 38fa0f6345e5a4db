/*
 * Shows the app's own App Store product page over a plain white screen, then navigates back once
 * the store sheet is closed or the product could not be loaded. Each time the view appears, it
 * hides the navigation bar, shows the loading indicator and asks the single store controller
 * created in the constructor to load the product. When loading succeeds, the store controller is
 * presented. When it fails, an error dialog is shown. The store controller's Finished event and
 * the failure path both end in the same handler, which dismisses the sheet and calls
 * NavigationService.GoBack.
 */
using System;
using ObjCRuntime;
using StoreKit;
using UIKit;
using LantaVo.iOS.Services;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Interfaces;
using CommonServiceLocator;
using LantaVo.iOS.Views.Common.ViewControllers;


namespace LantaVo.iOS.Views.Onboarding
{
    public class AppStoreViewController : ViewControllerBase<SplashPresentationViewModel>
    {

        /// <summary>
        /// Created once in the constructor and reused on every appearance; the Finished handler is
        /// attached to this same instance.
        /// </summary>
        private readonly SKStoreProductViewController _storeProductViewController;
        private IDialogService _dialogService;

        protected IDialogService DialogService
        {
            get
            {
                // Resolved from the service locator on first use and cached in the backing field,
                // so later calls skip the lookup.
                return _dialogService ?? (_dialogService = ServiceLocator.Current.GetInstance<IDialogService>());
            }
        }


#region Constructor

        public AppStoreViewController()
        {
            _storeProductViewController = new SKStoreProductViewController();
        }

#endregion


#region Lifecycle

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            View.BackgroundColor = UIColor.White;
        }


        public override void ViewWillAppear(bool animated)
        {
            NavigationController.NavigationBar.Hidden = true;
            base.ViewWillAppear(animated);

            // Runs on every appearance, so returning to this screen loads and presents the product
            // page again.
            ShowStoreProductView();
        }

#endregion


        void ShowStoreProductView()

        {

            LoadingIndicator.Show();

            var parameters = new StoreProductParameters(PlatformService.APP_ITUNNES_ID);

            // The callback hides the indicator first, so it disappears on both the success path
            // and the failure path.
            _storeProductViewController.LoadProduct(parameters, async (ok, err) =>
            {
                LoadingIndicator.Hide();

                if (ok)
                {
                    // The store controller is presented only when the key window's root is a
                    // navigation controller; otherwise nothing is presented and this white view
                    // stays on screen.
                    if (UIApplication.SharedApplication.KeyWindow.RootViewController is UINavigationController )
                    {
                        PresentViewController(_storeProductViewController, true, null);
                    }

                }
                else
                {
                    await DialogService.ShowErrorAsync(ResourceService.GetString("AppStoreErrorNotPossibleToShow"), ResourceService.GetString("AppStoreErrorTitle"), ResourceService.GetString("CommonLabelOk"));

                    // Null sender and arguments reuse the close handler, so a load failure leaves
                    // the screen the same way as closing the store sheet.
                    StoreProductViewController_Finished(null, null);
                }
            });

        }


#region Subscriptions

        protected override bool RunInitializationOnViewDidLoad()
        {
            return false;
        }


        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            _storeProductViewController.Finished += StoreProductViewController_Finished;

        }


        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            _storeProductViewController.Finished -= StoreProductViewController_Finished;

        }


        void StoreProductViewController_Finished(object sender, EventArgs e)
        {
            // Dismissal is not animated, and GoBack runs right after it, so the store sheet and
            // this screen leave together.
            DismissViewController(false, null);
            NavigationService.GoBack();
        }
#endregion


    }
}
