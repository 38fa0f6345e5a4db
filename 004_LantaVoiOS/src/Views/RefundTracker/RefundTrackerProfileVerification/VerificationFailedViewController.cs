/*
 * Shows a fixed failure screen after verification fails: an image, a centred title and description
 * from resources, and a full-width button that opens the refund office search through the view
 * model. Back navigation skips the stack and returns straight to the refund tracker home page.
 * CreateLayout builds and adds the subviews, then CreateLayoutConstraints positions them. Both
 * methods do nothing to the layout when the root view is null.
 */
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Statics;
using UIKit;
using static LantaVo.iOS.Statics.Colors;
using static LantaVo.iOS.Statics.Icons;
using static LantaVo.iOS.Statics.Markup;
using Cirrious.FluentLayouts.Touch;
using LantaVo.Portable.Utilities;


namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerProfileVerification
{
    public sealed class VerificationFailedViewController : ViewControllerBase<RefundTrackerVerificationViewModel>
    {
        private UIImageView _topImage;
        private SmallParagraphLabel _sectionTitle;
        private SmallParagraphLabel _sectionDescription;
        private UIButton _sectionButton;

        public VerificationFailedViewController()
        {
            // The title is read from resources in the constructor, so ResourceService must already
            // be usable when the controller is constructed.
            Title = ResourceService.GetString("FailedVerificationTitle");
        }

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetLeftBarButtonItem(BackButton, true);
        }

        protected override void OnGoBack()
        {
            // Back does not pop a single screen; it returns straight to the refund tracker home
            // page, leaving out any screens in between.
            NavigationService.GoBackTo(AppPages.RefundTrackerHome);
        }

        protected override void CreateLayout()
        {
            // With no root view, the method returns before creating subviews and before calling
            // base.CreateLayout.
            if (View is null)
                return;

            View.BackgroundColor = UIColor.White;

            _topImage = new UIImageView()
                .WithImage(IconFailedVerification)
                .WithAutoLayoutEnabled();

            View.AddSubview(_topImage);

            _sectionTitle = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithMultiline()
                .WithTextAlign(UITextAlignment.Center)
                .WithText(ResourceService.GetString("ErrorMessages_WereSorryWereUnableToCompleteYourRequest"))
                .WithFont(Fonts.Medium_20);

            _sectionTitle.TranslatesAutoresizingMaskIntoConstraints = false;
            View.AddSubview(_sectionTitle);

            _sectionDescription = new SmallParagraphLabel()
                       .WithAutoLayoutEnabled()
                       .WithMultiline()
                       .WithTextAlign(UITextAlignment.Center)
                       .WithText(ResourceService.GetString("ErrorMessages_ToGetARefundForThisPurchasePleaseVisitOneOfOurRefundOffices"))
                       .WithFont(Fonts.Light_16);

            _sectionDescription.TranslatesAutoresizingMaskIntoConstraints = false;
            View.AddSubview(_sectionDescription);

            // A tap gesture recognizer, not a TouchUpInside handler, calls
            // OnRedirectToRefundOffice; the 15-point right title inset leaves space next to the
            // arrow image.
            _sectionButton = UIButton.FromType(UIButtonType.Custom)
                       .WithAutoLayoutEnabled()
                       .WithTitle(ResourceService.GetString("ErrorMessages_LookForRefundOffices"))
                       .WithTitleColor(UIColor.White)
                       .WithTitleEdgeInsets(0, 0, 0, 15)
                       .WithBackground(RainbowBlue)
                       .WithBorder(Transparent)
                       .WithTapGuestureRecognizer(OnRedirectToRefundOffice);

            _sectionButton.WithImage(IconRightArrowWhite, UIControlState.Normal);
            // Forcing right-to-left order puts the arrow image after the title text.
            _sectionButton.SemanticContentAttribute = UISemanticContentAttribute.ForceRightToLeft;
            _sectionButton.TitleLabel.WithFont(Fonts.Semibold_16);
            // The image view's tint is set to white so the arrow shows in white on the blue
            // background.
            _sectionButton.ImageView.TintColor = UIColor.White;
            _sectionButton.ImageView.Image.ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate).ApplyTintColor(UIColor.White);
            _sectionButton.TranslatesAutoresizingMaskIntoConstraints = false;
            // Word wrapping lets a long translated title wrap onto more lines instead of being
            // cut.
            _sectionButton.TitleLabel.LineBreakMode = UILineBreakMode.WordWrap;
            View.AddSubview(_sectionButton);

            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            if (View is not null)
            {
                // The image spans 50 to 200 points from the top with 48-point side insets. The
                // description follows the title with no gap, and the button is 50 points tall, 44
                // points above the bottom, with 36-point side insets.
                View.AddConstraints(
                    _topImage.AtTopOf(View, 50),
                    _topImage.AtLeadingOf(View, 48),
                    _topImage.AtTrailingOf(View, 48),
                    _topImage.Height().EqualTo(150),

                    _sectionTitle.Below(_topImage, 24),
                    _sectionTitle.AtTopOf(View, 200),
                    _sectionTitle.AtLeadingOf(View, 16),
                    _sectionTitle.AtTrailingOf(View, 16),
                    _sectionTitle.Height().EqualTo(150),

                    _sectionDescription.Below(_sectionTitle),
                    _sectionDescription.AtLeadingOf(View, 16),
                    _sectionDescription.AtTrailingOf(View, 16),

                    _sectionButton.Height().EqualTo(50),
                    _sectionButton.AtBottomOf(View, 44),
                    _sectionButton.AtLeadingOf(View, 36),
                    _sectionButton.AtTrailingOf(View, 36)
                );
            }

            base.CreateLayoutConstraints();
        }

        private void OnRedirectToRefundOffice()
        {
            // The refund office command needs no parameter, so null is passed.
            ViewModel.NavigateToRefundOfficeCommand.ExecuteAndTrack(null, nameof(OnRedirectToRefundOffice));
        }

    }
}
