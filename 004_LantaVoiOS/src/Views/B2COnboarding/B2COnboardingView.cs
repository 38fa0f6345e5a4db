/*
 * Builds the onboarding sheet: a white panel with rounded top corners, a centered bold title, and
 * a B2COnboardingViewScrollContent that fills the space below the title. The resource service,
 * navigation service and owning controller are passed through unchanged to the scroll content,
 * which hands them on to its section views. All construction happens once, in CreateLayout, called
 * from the constructor.
 */
using System;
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
using CoreGraphics;
using LantaVo.iOS.Views.RefundTracker.Views;
using CoreFoundation;
using LantaVo.iOS.Views.Common.Controls.Labels;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.B2COnboarding
{
	public class B2COnboardingView : UIView, ICanBeDismissed
	{
		private readonly IResourceService _resourceService;
		private readonly INavigationService _navigationService;
		private readonly B2COnboardingViewController _b2conboardingViewController;
		public event EventHandler CloseRequested;

		public B2COnboardingView(IResourceService resourceService, INavigationService navigationService, B2COnboardingViewController b2conboardingViewController)
		{
			_resourceService = resourceService;
			_navigationService = navigationService;
			_b2conboardingViewController = b2conboardingViewController;
			CreateLayout();
		}

		private void CreateLayout()
		{
			this.BackgroundColor = UIColor.White;
			this.Layer.CornerRadius = 10;
			// MinY marks the top edge in UIKit, so the 10pt radius rounds only the two top corners
			// and the bottom stays square.
			this.Layer.MaskedCorners = CACornerMask.MinXMinYCorner | CACornerMask.MaxXMinYCorner;

			var titleLabel = new ParagraphTitleLabel()
							.WithTextAlignment(UITextAlignment.Center)
							.WithAutoLayoutEnabled()
							.WithText(_resourceService.GetString("B2CLandingPageLantaVoinFrance"), UIColor.Black)
							.WithFont(Fonts.Bold_20);
			titleLabel.TranslatesAutoresizingMaskIntoConstraints = false;
			AddSubview(titleLabel);

			// Create and position the scroll view
			B2COnboardingViewScrollContent scrollView = new B2COnboardingViewScrollContent(_resourceService, _navigationService, _b2conboardingViewController);
			scrollView.TranslatesAutoresizingMaskIntoConstraints = false;
			this.AddSubview(scrollView);
			// The scrollable area uses this view's frame width at construction time and a fixed
			// height of 1200 points. The scroll content's own constraints do not reach its bottom,
			// so this value sets how far it scrolls.
			scrollView.ContentSize = new CGSize(this.Frame.Width, 1200);
			scrollView.ScrollEnabled = true;

			// The title sits 50pt below the top and is centered. The scroll view starts 10pt under
			// the title and stretches to the leading, trailing and bottom edges.
			this.AddConstraints
			(
				titleLabel.AtTopOf(this, 50f),
				titleLabel.WithSameCenterX(this),
				titleLabel.AtLeadingOf(this),

				scrollView.Below(titleLabel, 10f),
				scrollView.WithSameCenterX(this),
				scrollView.AtLeadingOf(this),
				scrollView.AtTrailingOf(this),
				scrollView.AtBottomOf(this)
			);
		}

	}
}
