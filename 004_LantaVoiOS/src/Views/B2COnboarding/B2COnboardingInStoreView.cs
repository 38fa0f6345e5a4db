/*
 * Builds the in-store panel of the B2C onboarding: a tinted store icon, a localized title, a
 * centered multiline description and a full-width button, stacked top to bottom and centered
 * horizontally. The constructor keeps the two services and calls CreateLayout. CreateLayout
 * creates and adds each subview, then calls CreateLayoutConstraints. Tapping the button asks the
 * navigation service for the show-instructions page.
 */
using System;
using LantaVo.iOS.Statics;
using UIKit;
using CoreGraphics;
using LantaVo.Portable.Resources;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.ViewControllers;
using Cirrious.FluentLayouts.Touch;
using Foundation;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Interfaces;

namespace LantaVo.iOS.Views.B2COnboarding
{
    public class B2COnboardingInStoreView : UIView
    {
        private UIImageView _topImage;
        private ParagraphTitleLabel _sectionTitle;
        private SmallParagraphLabel _sectionDescription;
        private UIButton _sectionButton;
        private readonly IResourceService _resourceService;
        private readonly INavigationService _navigationService;

        public override CGSize IntrinsicContentSize => this.GetIntrinsicContentSize();

        public B2COnboardingInStoreView(IResourceService resourceService, INavigationService navigationService)
        {
            // Both services are stored before CreateLayout runs, because CreateLayout reads its
            // texts from _resourceService.
            _resourceService = resourceService;
            _navigationService = navigationService;
            CreateLayout();
        }

        void CreateLayout()
        {
            // Turned off so the autoresizing mask adds no constraints that clash with the ones
            // this view gets from its container.
            TranslatesAutoresizingMaskIntoConstraints = false;

            _topImage = new UIImageView(image: Icons.Store)
                .WithAutoLayoutEnabled()
                .WithTintColor(Colors.RainbowBlue);
            _topImage.TranslatesAutoresizingMaskIntoConstraints = false;
            AddSubview(_topImage);

            _sectionTitle = new ParagraphTitleLabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("B2CLandingPageAskForInvoice"), UIColor.Black)
                .WithFont(Fonts.Semibold_16);
            _sectionTitle.TranslatesAutoresizingMaskIntoConstraints = false;
            AddSubview(_sectionTitle);

            _sectionDescription = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithMultiline()
                .WithText(_resourceService.GetString("B2CLandingPageWhenPaying"), Colors.GrayBlueTextColor)
                .WithTextAlign(UITextAlignment.Center)
                .WithFont(Fonts.Regular_13);
            _sectionDescription.TranslatesAutoresizingMaskIntoConstraints = false;
            AddSubview(_sectionDescription);

            _sectionButton = UIButton.FromType(UIButtonType.Custom)
                .WithAutoLayoutEnabled()
                .WithTitle(_resourceService.GetString("B2CLandingPageShowinstructions"))
                .WithTitleColor(Colors.RainbowBlue)
                .WithTitleEdgeInsets(0, 0, 0, 15)
                .WithBackground(Colors.LightBlueForButton)
                .WithBorder(Colors.Transparent, borderWidth: 0, cornerRadius: 8)
                .WithImage(Icons.IconRightArrow);

            // Forcing right-to-left places the arrow image after the title, on the button's
            // trailing side.
            _sectionButton.SemanticContentAttribute = UISemanticContentAttribute.ForceRightToLeft;
            _sectionButton.TitleLabel.WithFont(Fonts.Semibold_16);
            _sectionButton.ImageView.TintColor = Colors.RainbowBlue;
            _sectionButton.ImageView.Image.ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate).ApplyTintColor(Colors.RainbowBlue);

            _sectionButton.TouchUpInside += HandleSectionButtonTouch;

            _sectionButton.TranslatesAutoresizingMaskIntoConstraints = false;
            AddSubview(_sectionButton);

            // Runs last because the constraints relate the subviews to this view. UIKit rejects
            // constraints between views that share no ancestor, so every subview must be added
            // first.
            CreateLayoutConstraints();
        }

        void HandleSectionButtonTouch(object sender, EventArgs e)
        {
            // Only the page key is passed; nothing from this view goes with it.
            _navigationService.Navigate(AppPages.B2COnboardingShowInstructions);
        }

        void CreateLayoutConstraints()
        {
            // The vertical chain runs from the top edge to the bottom edge, so the panel's height
            // follows its content: 10 + icon + 20 + title + 20 + description + 20 + 40 (button) +
            // 10, which is 120 points plus the icon, title and description heights. The
            // description and button are inset 16 on each side, so on a 375-point-wide panel both
            // are 343 points wide. The icon and title are only centered.
            this.AddConstraints(
          _topImage.AtTopOf(this, padding: 10f),
          _topImage.WithSameCenterX(this),

          _sectionTitle.Below(_topImage, padding: 20f),
          _sectionTitle.WithSameCenterX(this),

          _sectionDescription.Below(_sectionTitle, padding: 20f),
          _sectionDescription.WithSameCenterX(this),
          _sectionDescription.AtLeadingOf(this, padding: 16f),
          _sectionDescription.AtTrailingOf(this, padding: 16f),

          _sectionButton.AtBottomOf(this, padding: 10f),
          _sectionButton.Below(_sectionDescription, padding: 20f),
          _sectionButton.WithSameCenterX(this),
          _sectionButton.AtLeadingOf(this, padding: 16f),
          _sectionButton.AtTrailingOf(this, padding: 16f),
          _sectionButton.Height().EqualTo(40));
        }
    }
}
