/*
 * Builds the same four-part onboarding card as the after-shopping step, this time with a stamp
 * icon and text about validating the tax-free form. Its button opens the refund tracker's point
 * search page through the navigation service. The tap is routed through a tap-recognizer extension
 * that calls SearchForCustomOfficesTapped, not through a TouchUpInside handler. The constructor
 * stores the services before building the layout, which reads its strings from the resource
 * service.
 */
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Resources;
using UIKit;
using LantaVo.Portable.Statics;
using Foundation;
using LantaVo.iOS.Views.RefundTracker;

namespace LantaVo.iOS.Views.B2COnboarding
{
    public class B2COnboardingBeforeLeavingCountryView : UIView
    {
        UIImageView _topImage;
        ParagraphTitleLabel _sectionTitle;
        SmallParagraphLabel _sectionDescription;
        UIButton _sectionButton;

        readonly IResourceService _resourceService;
        readonly INavigationService _navigationService;
        readonly B2COnboardingViewController _b2conboardingViewController;

        public B2COnboardingBeforeLeavingCountryView(IResourceService resourceService, INavigationService navigationService, B2COnboardingViewController b2conboardingViewController)
        {
            _resourceService = resourceService;
            _navigationService = navigationService;
            _b2conboardingViewController = b2conboardingViewController;
            // CreateLayout must run after the fields are set, because it reads _resourceService
            // for every visible string.
            CreateLayout();
        }

        void CreateLayout()
        {
            // This card is positioned by its parent's constraints, not by autoresizing.
            TranslatesAutoresizingMaskIntoConstraints = false;

            _topImage = new UIImageView(Icons.TffStamp).WithAutoLayoutEnabled().WithTintColor(Colors.RainbowBlue);
            _topImage.TranslatesAutoresizingMaskIntoConstraints = false;
            AddSubview(_topImage);

            _sectionTitle = new ParagraphTitleLabel().WithAutoLayoutEnabled().WithText(_resourceService.GetString("B2CLandingPageValidateyourTaxFreeFrom"), UIColor.Black).WithFont(Fonts.Semibold_16);
            _sectionTitle.TranslatesAutoresizingMaskIntoConstraints = false;
            AddSubview(_sectionTitle);

            _sectionDescription = new SmallParagraphLabel().WithAutoLayoutEnabled().WithMultiline().WithText(_resourceService.GetString("B2CLandingPageValidateyourTaxFreeFromInOrderToCompleteTheRefund"), Colors.GrayBlueTextColor).WithTextAlign(UITextAlignment.Center).WithFont(Fonts.Regular_13);
            _sectionDescription.TranslatesAutoresizingMaskIntoConstraints = false;
            AddSubview(_sectionDescription);

            // The tap is wired by the WithTapGuestureRecognizer extension with a lambda that calls
            // SearchForCustomOfficesTapped. The title inset and the forced right-to-left content
            // placed below put the arrow after the text.
            _sectionButton = UIButton.FromType(UIButtonType.Custom).WithAutoLayoutEnabled().WithTitle(_resourceService.GetString("B2CLandingPageSearchforCustomOffices"), UIControlState.Normal).WithTapGuestureRecognizer(() => { SearchForCustomOfficesTapped(); }).WithTitleColor(Colors.RainbowBlue, UIControlState.Normal).WithTitleEdgeInsets(top: 0, left: 0, bottom: 0, right: 15).WithBackground(Colors.LightBlueForButton).WithBorder(Colors.Transparent, 0, 8).WithImage(Icons.IconRightArrow, UIControlState.Normal);
            _sectionButton.SemanticContentAttribute = UISemanticContentAttribute.ForceRightToLeft;
            _sectionButton.TitleLabel.WithFont(Fonts.Semibold_16);
            _sectionButton.ImageView.TintColor = Colors.RainbowBlue;
            _sectionButton.ImageView.Image.ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate).ApplyTintColor(Colors.RainbowBlue);
            _sectionButton.TranslatesAutoresizingMaskIntoConstraints = false;
            AddSubview(_sectionButton);

            CreateLayoutConstraints();
        }

        public override CGSize IntrinsicContentSize => this.GetIntrinsicContentSize();

        void SearchForCustomOfficesTapped()
        {
            // Navigation goes by the page key, and _navigationService is not null-checked, so a
            // missing service throws when the button is tapped. The onboarding controller is not
            // dismissed on this path.
            _navigationService.Navigate(LantaVo.Portable.Statics.AppPages.RefundTrackerPointSearch);
        }

        void CreateLayoutConstraints()
        {
            // The layout is the same as the after-shopping card: image 20 points below the top,
            // then title, description and button, each 20 points below the previous element. The
            // button is pinned 10 points from the bottom and is 40 points high, so the total
            // height is 130 points plus the image, title and description heights. Side insets are
            // 16 points for the description and the button.
            this.AddConstraints(
                _topImage.AtTopOf(this, 20),
                _topImage.WithSameCenterX(this),

                _sectionTitle.Below(_topImage, 20),
                _sectionTitle.WithSameCenterX(this),

                _sectionDescription.Below(_sectionTitle, 20),
                _sectionDescription.WithSameCenterX(this),
                _sectionDescription.AtLeadingOf(this, 16),
                _sectionDescription.AtTrailingOf(this, 16),

                _sectionButton.AtBottomOf(this, 10),
                _sectionButton.Below(_sectionDescription, 20),
                _sectionButton.WithSameCenterX(this),
                _sectionButton.AtLeadingOf(this, 16),
                _sectionButton.AtTrailingOf(this, 16),
                _sectionButton.Height().EqualTo(40)
            );
        }
    }
}
