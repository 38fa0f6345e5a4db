/*
 * Builds an onboarding card that stacks an icon, a bold title, a wrapped centred description and a
 * full-width button from top to bottom with Auto Layout. The constructor stores its three
 * collaborators before building any subviews, because the layout step reads localized strings from
 * the resource service. Tapping the button reads the navigation service's callback object. Only
 * when that object is a RefundTrackerViewController does the tap start its add-invoices action and
 * then dismiss the onboarding controller; in every other case the tap does nothing.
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
using System;

namespace LantaVo.iOS.Views.B2COnboarding
{
    public class B2COnboardingAfterShoppingView : UIView
    {
        UIImageView _topImage;
        ParagraphTitleLabel _sectionTitle;
        SmallParagraphLabel _sectionDescription;
        UIButton _sectionButton;

        readonly IResourceService _resourceService;
        readonly INavigationService _navigationService;
        readonly B2COnboardingViewController _b2conboardingViewController;

        public B2COnboardingAfterShoppingView(IResourceService resourceService, INavigationService navigationService, B2COnboardingViewController b2conboardingViewController)
        {
            _resourceService = resourceService;
            _navigationService = navigationService;
            _b2conboardingViewController = b2conboardingViewController;
            // The fields must be assigned before this call because CreateLayout reads
            // _resourceService for every label and button text, so a null resource service fails
            // here.
            CreateLayout();
        }

        void CreateLayout()
        {
            // The parent can place this card with constraints because the autoresizing mask is not
            // turned into competing constraints.
            TranslatesAutoresizingMaskIntoConstraints = false;

            _topImage = new UIImageView(Icons.CameraAddOnBoarding).WithAutoLayoutEnabled().WithTintColor(Colors.RainbowBlue);
            _topImage.TranslatesAutoresizingMaskIntoConstraints = false;
            AddSubview(_topImage);

            _sectionTitle = new ParagraphTitleLabel().WithAutoLayoutEnabled().WithText(_resourceService.GetString("B2CLandingPageTakePhotoInvoices"), UIColor.Black).WithFont(Fonts.Semibold_16);
            _sectionTitle.TranslatesAutoresizingMaskIntoConstraints = false;
            AddSubview(_sectionTitle);

            _sectionDescription = new SmallParagraphLabel().WithAutoLayoutEnabled().WithMultiline().WithText(_resourceService.GetString("B2CLandingPageTakePhotoAllInvoices"), Colors.GrayBlueTextColor).WithTextAlign(UITextAlignment.Center).WithFont(Fonts.Regular_13);
            _sectionDescription.TranslatesAutoresizingMaskIntoConstraints = false;
            AddSubview(_sectionDescription);

            _sectionButton = UIButton.FromType(UIButtonType.Custom).WithAutoLayoutEnabled().WithTitle(_resourceService.GetString("PurchasesAddInvoice"), UIControlState.Normal).WithTitleColor(Colors.RainbowBlue, UIControlState.Normal).WithTitleEdgeInsets(top: 0, left: 0, bottom: 0, right: 15).WithBackground(Colors.LightBlueForButton).WithBorder(Colors.Transparent, 0, 8).WithImage(Icons.IconRightArrow, UIControlState.Normal);
            // Forcing right-to-left content places the arrow image after the title text in a
            // left-to-right layout, so the arrow reads as a trailing chevron.
            _sectionButton.SemanticContentAttribute = UISemanticContentAttribute.ForceRightToLeft;
            _sectionButton.TitleLabel.WithFont(Fonts.Semibold_16);
            _sectionButton.ImageView.TintColor = Colors.RainbowBlue;
            _sectionButton.ImageView.Image.ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate).ApplyTintColor(Colors.RainbowBlue);
            _sectionButton.TranslatesAutoresizingMaskIntoConstraints = false;
            // The handler is attached once, here, when the card is built.
            _sectionButton.TouchUpInside += AddInvoicesTouchUpInside;
            AddSubview(_sectionButton);

            CreateLayoutConstraints();
        }

        public override CGSize IntrinsicContentSize => this.GetIntrinsicContentSize();

        void AddInvoicesTouchUpInside(object sender, EventArgs e)
        {
            // The empty property pattern {} matches any non-null value and binds it. A missing
            // navigation service or a null callback object therefore ends the tap silently.
            if (!(_navigationService?.CallbackObjectInstance is {} navigationInstance))
                return;

            // Only a RefundTrackerViewController receiver is acted on. Any other type reaches the
            // default branch and returns before the dismiss below, so the onboarding screen stays
            // open.
            switch (navigationInstance) {
                case RefundTrackerViewController viewController:
                    viewController.AddInvoicesOnPurchasesAction();
                break;
                default:
                    return;
            }

            // The dismiss runs only after the add-invoices action has been started. It is animated
            // and has no completion handler, and it is skipped if no onboarding controller was
            // passed.
            _b2conboardingViewController?.DismissViewController(true, null);
        }

        void CreateLayoutConstraints()
        {
            // Elements are stacked with 20-point gaps, and the button sits 10 points above the
            // bottom. Because both the top and the bottom are pinned, the card's height follows
            // its content: 20 + image + 20 + title + 20 + description + 20 + 40 + 10, which is 130
            // points plus the three content heights. The description and the button are inset 16
            // points from each side.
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
