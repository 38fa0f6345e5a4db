/*
 * Builds the scrolling body of the onboarding sheet as three titled sections (in store, after
 * shopping, before leaving the country) followed by a terms and conditions block. Each section has
 * a 1pt grey rule, a title label centered on that rule, and a section view whose height is fixed
 * when it is built. The sections are chained vertically with Below constraints, and each rule sits
 * 20pt under the previous section view. The services and the owning controller are passed down to
 * the section views that take them.
 */
using Foundation;
using UIKit;
using LantaVo.Portable.B2COnboarding;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Statics;
using CoreAnimation;
using CommonServiceLocator;
using System.Runtime.InteropServices;
using CoreGraphics;
using LantaVo.iOS.Views.RefundTracker.Views;
using CoreFoundation;
using LantaVo.iOS.Views.Common.Controls.Labels;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.B2COnboarding
{
	public class B2COnboardingViewScrollContent : UIScrollView
	{
		private readonly IResourceService _resourceService;
		private readonly INavigationService _navigationService;
		private readonly B2COnboardingViewController _b2conboardingViewController;

		public B2COnboardingViewScrollContent(IResourceService resourceService, INavigationService navigationService, B2COnboardingViewController b2conboardingViewController)
		{
			_resourceService = resourceService;
			_navigationService = navigationService;
			_b2conboardingViewController = b2conboardingViewController;
			CreateLayout();
		}

		private void CreateLayout()
		{
			this.BackgroundColor = UIColor.White;


			// Line Height!
			var lineHeight = 1f;
			var emptyText = " ";
			var tragGrey = UIColor.LightGray;
			var generalDarkGray = UIColor.DarkGray;
			var centerTextBackground = UIColor.White;
			var generalWhite = UIColor.White;

			// InStore Section

			UILabel instoreLine = new UILabel();
			instoreLine.TranslatesAutoresizingMaskIntoConstraints = false;
			instoreLine.Text = emptyText;
			instoreLine.BackgroundColor = tragGrey;
			this.AddSubview(instoreLine);

			UILabel instoreTitle = new UILabel();
			instoreTitle.TranslatesAutoresizingMaskIntoConstraints = false;
			instoreTitle.TextColor = generalDarkGray;
			// The spaces on each side widen the label. Its white background then covers a little
			// more of the rule behind it, leaving a gap on both sides of the title.
			instoreTitle.Text = " " + _resourceService.GetString("B2CLandingPageINSTORE") + " ";
			instoreTitle.BackgroundColor = centerTextBackground;
			this.AddSubview(instoreTitle);

			B2COnboardingInStoreView instoreView = new B2COnboardingInStoreView(_resourceService, _navigationService);
			instoreView.BackgroundColor = generalWhite;
			// The height is read once from the intrinsic size at this moment. If the section's
			// content changes later, this constraint does not follow it.
			instoreView.AddConstraints(instoreView.Height().EqualTo(instoreView.IntrinsicContentSize.Height));
			this.AddSubview(instoreView);

			// End In Store Section


			// After Shopping Section

			UILabel afterLine = new UILabel();
			afterLine.TranslatesAutoresizingMaskIntoConstraints = false;
			afterLine.Text = emptyText;
			this.AddSubview(afterLine);
			afterLine.BackgroundColor = tragGrey;

			UILabel afterShoppingTitle = new UILabel();
			afterShoppingTitle.TranslatesAutoresizingMaskIntoConstraints = false;
			afterShoppingTitle.TextColor = generalDarkGray;
			afterShoppingTitle.Text = " " + _resourceService.GetString("B2CLandingPageAFTERSHOPPING") + " ";
			this.AddSubview(afterShoppingTitle);
			afterShoppingTitle.BackgroundColor = centerTextBackground;

			// Unlike the in-store view, this section and the next one also receive the owning
			// controller.
			B2COnboardingAfterShoppingView afterShoppingView = new B2COnboardingAfterShoppingView(_resourceService, _navigationService, _b2conboardingViewController);
			afterShoppingView.BackgroundColor = generalWhite;
			afterShoppingView.AddConstraints(afterShoppingView.Height().EqualTo(afterShoppingView.IntrinsicContentSize.Height));
			this.AddSubview(afterShoppingView);

			// End After Shopping Section



			// Before Leaving Country Section

			UILabel beforeLine = new UILabel();
			beforeLine.TranslatesAutoresizingMaskIntoConstraints = false;
			beforeLine.Text = emptyText;
			this.AddSubview(beforeLine);
			beforeLine.BackgroundColor = tragGrey;


			UILabel beforeLeavingTheCountryTitle = new UILabel();
			beforeLeavingTheCountryTitle.TranslatesAutoresizingMaskIntoConstraints = false;
			beforeLeavingTheCountryTitle.TextColor = generalDarkGray;
			beforeLeavingTheCountryTitle.Text = " " + _resourceService.GetString("B2CLandingPageBEFORELEAVINGTHECOUNTRY") + " ";
			this.AddSubview(beforeLeavingTheCountryTitle);
			beforeLeavingTheCountryTitle.BackgroundColor = centerTextBackground;

			B2COnboardingBeforeLeavingCountryView beforeLeavingCountryView = new B2COnboardingBeforeLeavingCountryView(_resourceService, _navigationService, _b2conboardingViewController);
			beforeLeavingCountryView.BackgroundColor = generalWhite;
			beforeLeavingCountryView.AddConstraints(beforeLeavingCountryView.Height().EqualTo(beforeLeavingCountryView.IntrinsicContentSize.Height));
			this.AddSubview(beforeLeavingCountryView);
			// End Before Leaving Country Section


			// Terms and Conditions
			B2COnboardingTermsAndConditionsView termsAndConditionsView = new B2COnboardingTermsAndConditionsView(_resourceService, _navigationService);
			termsAndConditionsView.BackgroundColor = generalWhite;
			// The terms block's height is tied to the before-leaving section's intrinsic height,
			// read at this moment.
			termsAndConditionsView.AddConstraints(termsAndConditionsView.Height().EqualTo(beforeLeavingCountryView.IntrinsicContentSize.Height));
			this.AddSubview(termsAndConditionsView);

			// No constraint ties the last view to the scroll view's bottom. The scrollable height
			// therefore comes from the ContentSize set by the owning view, not from these
			// constraints.
			this.AddConstraints

			(

				// In Store
				instoreLine.WithSameCenterX(this),
				instoreLine.WithSameWidth(instoreView),
				instoreLine.Height().EqualTo(lineHeight),
				instoreLine.AtTopOf(this, 50f),


				instoreTitle.WithSameCenterY(instoreLine),
				instoreTitle.WithSameCenterX(this),

				instoreView.Below(instoreTitle, 0),
				instoreView.WithSameCenterX(this),
				instoreView.AtLeadingOf(this, 16f),

				// After Shopping

				afterLine.WithSameCenterX(this),
				afterLine.WithSameWidth(instoreView),
				afterLine.Height().EqualTo(lineHeight),

				afterLine.Below(instoreView, 20f),
				afterShoppingTitle.WithSameCenterY(afterLine),
				afterShoppingTitle.WithSameCenterX(this),

				afterShoppingView.Below(afterShoppingTitle, 0),
				afterShoppingView.WithSameCenterX(this),
				afterShoppingView.AtLeadingOf(this, 16f),

				//	 Before Leaving Country

				beforeLine.WithSameCenterX(this),
				beforeLine.WithSameWidth(afterShoppingView),
				beforeLine.Height().EqualTo(lineHeight),

				beforeLine.Below(afterShoppingView, 20f),
				beforeLeavingTheCountryTitle.WithSameCenterY(beforeLine),
				beforeLeavingTheCountryTitle.WithSameCenterX(this),

				beforeLeavingCountryView.Below(beforeLeavingTheCountryTitle, 0),
				beforeLeavingCountryView.WithSameCenterX(this),
				beforeLeavingCountryView.AtLeadingOf(this, 16f),

					// End Before Leaving Country

				// Begin Terms and Conditions
				termsAndConditionsView.Below(beforeLeavingCountryView, 20f),
				termsAndConditionsView.AtLeadingOf(this, 2f),
				termsAndConditionsView.WithSameCenterX(this)
				// End Terms and Conditions

			);

		}

	}


}
