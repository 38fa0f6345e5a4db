using System;
using CommonServiceLocator;
using FFImageLoading;
using LantaVo.iOS.Services;
using LantaVo.iOS.Services.Map;
using LantaVo.iOS.Services.Security;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.B2COnboarding;
using LantaVo.iOS.Views.Common.DocumentScanner;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.Coupon;
using LantaVo.iOS.Views.Discover;
using LantaVo.iOS.Views.Discover.DiscoverMerchantList;
using LantaVo.iOS.Views.Home;
using LantaVo.iOS.Views.More;
using LantaVo.iOS.Views.Onboarding;
using LantaVo.iOS.Views.Profile;
using LantaVo.iOS.Views.Profile.AccountSettings;
using LantaVo.iOS.Views.Profile.AccountVerification;
using LantaVo.iOS.Views.Profile.ContactDetails;
using LantaVo.iOS.Views.Profile.Details;
using LantaVo.iOS.Views.Profile.MembershipCard;
using LantaVo.iOS.Views.Profile.PermanentAddress;
using LantaVo.iOS.Views.Profile.RefundMethod;
using LantaVo.iOS.Views.Profile.RefundMethod.Ncpt;
using LantaVo.iOS.Views.Profile.TravelDetails;
using LantaVo.iOS.Views.RefundTracker;
using LantaVo.iOS.Views.RefundTracker.PaymentTarget;
using LantaVo.iOS.Views.RefundTracker.RefundTrackerPointDetails;
using LantaVo.iOS.Views.RefundTracker.RefundTrackerPointListing;
using LantaVo.iOS.Views.RefundTracker.RefundTrackerProfileVerification;
using LantaVo.iOS.Views.RefundTracker.RequestTff;
using LantaVo.iOS.Views.RefundValidation;
using LantaVo.Portable.Api;
using LantaVo.Portable.Statics;
using UIKit;
using Unity;
using Unity.Injection;
using P = LantaVo.Portable;

namespace LantaVo.iOS
{
    public partial class Bootstrapper
    {
        static partial void ConfigureLeftOutScreens(NavigationService navigationService)
        {
            navigationService.Configure(AppPages.Home, typeof(HomeViewController));
            navigationService.Configure(AppPages.DiscoverMerchantDetails, typeof(DiscoverMerchantDetailsViewController));
            navigationService.Configure(AppPages.RefundTrackerHome, typeof(RefundTrackerViewController));
            navigationService.Configure(AppPages.RefundTrackerRegister, typeof(RefundTrackerRegisterViewController));
            navigationService.Configure(AppPages.RefundTrackerDetails, typeof(RefundTrackerDetailsViewController));
            navigationService.Configure(AppPages.RefundTrackerCompleted, typeof(RefundTrackerCompletedViewController));
            navigationService.Configure(AppPages.RefundTrackerPointDetails, typeof(RefundTrackerPointDetailsViewController));
            navigationService.Configure(AppPages.ProfileHome, typeof(ProfileHomeViewController));
            navigationService.Configure(AppPages.MoreHome, typeof(MoreHomeViewController));
            navigationService.Configure(AppPages.ProfileRefundCreditCard, typeof(ProfileAddCreditCardViewController));
            navigationService.Configure(AppPages.ProfileRefundAlipayConfirm, typeof(ProfileAlipayConfirmViewController));
            navigationService.Configure(AppPages.DocumentSummary, typeof(DocumentSummaryViewController));
            navigationService.Configure(AppPages.RequestTff, typeof(RequestTffNavigationController));
            navigationService.Configure(AppPages.RequestTffSubmitted, typeof(RequestTffSubmittedNavigationController));
            navigationService.Configure(AppPages.B2COnboarding, typeof(B2COnboardingNavigationController));
            navigationService.Configure(AppPages.B2COnboardingShowInstructionsNavigation, typeof(B2COnboardingShowInstructionsNavigationController));
            navigationService.Configure(AppPages.RefundSaveNcptToProfile, typeof(RefundSaveNcptToProfileViewController));
        }
    }
}
