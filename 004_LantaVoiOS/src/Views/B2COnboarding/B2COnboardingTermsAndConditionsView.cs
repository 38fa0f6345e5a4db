/*
 * Builds a block of two stacked multi-line labels: a notice paragraph, and an underlined terms
 * label that opens an external web page when tapped. The constructor stores the services and calls
 * CreateLayout. CreateLayout creates both labels, adds the underline, attaches the tap recognizer
 * and only then calls CreateLayoutConstraints, because constraints between views need both labels
 * to already be subviews.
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
	public class B2COnboardingTermsAndConditionsView : UIView
	{
		SmallParagraphLabel _sectionDescription;
		SmallParagraphLabel _linkLabel;

		readonly IResourceService _resourceService;
		readonly INavigationService _navigationService;

		public B2COnboardingTermsAndConditionsView(IResourceService resourceService, INavigationService navigationService)
		{
			_resourceService = resourceService;
			_navigationService = navigationService;
			CreateLayout();
		}

		void CreateLayout()
		{
			// The parent positions this view with constraints, so autoresizing-mask constraints
			// are switched off to avoid conflicts.
			TranslatesAutoresizingMaskIntoConstraints = false;

			_sectionDescription = new SmallParagraphLabel()
			 .WithAutoLayoutEnabled()
			 .WithMultiline()
			 .WithText(_resourceService.GetString("B2CLandingPagePleaseTakeNotice"), Colors.GrayBlueTextColor)
			 .WithTextAlign()
			 .WithFont(Fonts.Regular_13);

			_sectionDescription.TranslatesAutoresizingMaskIntoConstraints = false;
						AddSubview(_sectionDescription);

			// French Section
			_linkLabel = new SmallParagraphLabel()
							.WithAutoLayoutEnabled()
							.WithText(_resourceService.GetString("PurchasesOnlyFrancePurchasesAreValid"), Colors.GrayBlueTextColor)
							.WithMultiline()
							.WithTextAlign()
							.WithFont(Fonts.Regular_13);
			_linkLabel.TranslatesAutoresizingMaskIntoConstraints = false;


			UIStringAttributes linkAttribute = new UIStringAttributes
			{
				UnderlineStyle = NSUnderlineStyle.Single
			};

			// The underline is built from the label's current plain text, so the attributed text
			// shows the same characters. The range covers the whole string because a .NET string's
			// Length counts UTF-16 units, as NSString does.
			NSMutableAttributedString attributedMessage = new NSMutableAttributedString(_linkLabel.Text);
			attributedMessage.AddAttributes(linkAttribute, new NSRange(0, _linkLabel.Text.Length));
			_linkLabel.AttributedText = attributedMessage;

			AddSubviews(_sectionDescription, _linkLabel);



			// Create a UITapGestureRecognizer instance
			var tapGestureRecognizer = new UITapGestureRecognizer();

			// Add target and action for the gesture recognizer
			tapGestureRecognizer.AddTarget(() =>
			{
				// The URL opens with an empty options dictionary, and the completion ignores its
				// success flag, so a failed open gives the user no feedback.
				UIApplication.SharedApplication.OpenUrl(new NSUrl("https://www.vendor.example/legal-information/tfs-terms-and-conditions1"), new NSDictionary(), success =>
				{
				});
			});
			// UILabel ignores touches by default, so without this line the tap recognizer would
			// never fire.
			_linkLabel.UserInteractionEnabled = true;
			_linkLabel.AddGestureRecognizer(tapGestureRecognizer);
			CreateLayoutConstraints();
		}
		/// <summary>
		/// The size is taken from the GetIntrinsicContentSize extension rather than from the labels
		/// directly.
		/// </summary>
		public override CGSize IntrinsicContentSize
		{
			get
			{
				return this.GetIntrinsicContentSize();
			}
		}

		/// <summary>
		/// The description sits 20pt below the top and the link 6pt below it, with the link pinned
		/// to the bottom. Both labels span the full width, so the height is 20 + description height
		/// + 6 + link height.
		/// </summary>
		void CreateLayoutConstraints()
		{
			AddConstraints(

			// French Section

			_sectionDescription.AtTopOf(this, 20),

			_sectionDescription.AtLeadingOf(this),
			_sectionDescription.AtTrailingOf(this),
			_linkLabel.AtLeadingOf(this),
			_linkLabel.AtTrailingOf(this),
			_linkLabel.Below(_sectionDescription, 6),
			_linkLabel.AtBottomOf(this)


				// French End
			);
		}
	}
}
