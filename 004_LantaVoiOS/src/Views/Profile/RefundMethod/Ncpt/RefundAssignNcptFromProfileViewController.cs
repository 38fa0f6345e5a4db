/*
 * Shows a profile screen where the traveller either confirms an existing payment target as the
 * refund method or opens the choice of a new one. ViewDidLoad starts the view-model's check of the
 * current refund target, and the answer comes back as property-change notifications handled in
 * PresentationViewModel_PropertyChanged. A non-null TravellerPaymentTarget fills the first card's
 * row and stores its Ncid in _ncid. Tapping that card passes the stored Ncid to the assign
 * command, whose outcome arrives later through IsRefundTargetUpdated. The second card hands off to
 * the payment-target screen, and going back always lands on RefundTrackerHome.
 */
using LantaVo.Portable.Utilities;
using System.ComponentModel;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Statics;
using UIKit;

namespace LantaVo.iOS.Views.Profile.RefundMethod.Ncpt
{
    public class RefundAssignNcptFromProfileViewController : ViewControllerBase<RefundTrackerPresentationViewModel>
    {
        /// <summary>
        /// Every view below is created in CreateLayout and positioned in CreateLayoutConstraints.
        /// Afterwards only _ncptContent's text and _ncptIcon's image change, in the property
        /// handler.
        /// </summary>
        UIImageView _topImage;
        SmallParagraphLabel _sectionDescription;
        UIView _existingPaymentMethodContainer;
        ParagraphTitleLabel _existingPaymentMethodTitle;
        SmallParagraphLabel _existingPaymentMethodText;
        UIView _ncptContainer;
        UIImageView _ncptIcon;
        SmallParagraphLabel _ncptContent;
        UIImageView _ncptArrow;

        /// <summary>
        /// Second card, whose tap opens the payment-target selection instead of reusing the
        /// existing target.
        /// </summary>
        UIView _changeRefundMethodContainer;
        ParagraphTitleLabel _changeRefundMethodTitle;
        SmallParagraphLabel _changeRefundMethodText;
        UIImageView _changeRefundMethodArrow;

        /// <summary>
        /// Stays null until a non-null TravellerPaymentTarget arrives. The card's tap handler
        /// ignores taps while it is null or empty, so tapping before the check finishes does
        /// nothing.
        /// </summary>
        string _ncid;

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            Title = ResourceService.GetString("ProfileRefundTargetTitleAdd");
            // The result is not read here. It reaches this controller as TravellerPaymentTarget
            // and IsBusy changes, which the property handler reacts to.
            ViewModel.CheckCurrentRefundTargetCommand.ExecuteAndTrack();
        }

        protected override void CreateLayout()
        {
            // Subviews are built and added only when View exists.
            if (View != null)
            {
                View.BackgroundColor = Colors.LightGrayBackgroundColor;

                // Top content mode keeps the bundled image at its natural size, aligned to the top
                // of its fixed 150-point frame, rather than stretching it.
                _topImage = new UIImageView(UIImage.FromBundle("image-refund-select-ncpt.png"))
                {
                    ContentMode = UIViewContentMode.Top,
                    TranslatesAutoresizingMaskIntoConstraints = false
                };
                View.AddSubview(_topImage);

                _sectionDescription = new SmallParagraphLabel()
                    .WithAutoLayoutEnabled()
                    .WithMultiline()
                    .WithTextAlign(UITextAlignment.Center)
                    .WithText(ResourceService.GetString("AddRefundMethodSelectPaymentDetails"))
                    .WithFont(Fonts.Medium_20);
                    _sectionDescription.TranslatesAutoresizingMaskIntoConstraints = false;
                View.AddSubview(_sectionDescription);

                _existingPaymentMethodContainer = new UIView()
                    .WithAutoLayoutEnabled()
                    .WithBackground(UIColor.White)
                    .WithCornerRadius(8)
                    .WithBorder(Colors.LightGrayBorderColor, 1, 8);

                _existingPaymentMethodTitle = new ParagraphTitleLabel()
                    .WithAutoLayoutEnabled()
                    .WithText(ResourceService.GetString("AddRefundMethodExistingPaymentMethod"), UIColor.Black)
                    .WithFont(Fonts.Semibold_16);

                _existingPaymentMethodText = new SmallParagraphLabel()
                    .WithAutoLayoutEnabled()
                    .WithMultiline()
                    .WithText(ResourceService.GetString("AddRefundMethodSelectToReceive"), Colors.GrayBlueTextColor)
                    .WithFont(Fonts.Regular_13);

                _ncptContainer = new UIView()
                    .WithAutoLayoutEnabled()
                    .WithBackground(Colors.Transparent);

                // The exclamation icon is a placeholder until the target's own icon replaces it in
                // the property handler.
                _ncptIcon = new UIImageView(Icons.IconExclamationInCircle)
                    .WithAutoLayoutEnabled()
                    .WithTintColor(Colors.RainbowBlue)
                    .WithContentMode(UIViewContentMode.ScaleAspectFit);
                // Starts empty and gets the target's DisplayValue once the check returns.
                _ncptContent = new SmallParagraphLabel()
                    .WithAutoLayoutEnabled()
                    .WithFont(Fonts.Semibold_13);
                _ncptArrow = new UIImageView(Icons.ArrowRight)
                    .WithAutoLayoutEnabled()
                    .WithContentMode(UIViewContentMode.ScaleAspectFit);

                // The row's icon, text and arrow sit inside _ncptContainer, which in turn sits
                // inside the card. The constraints later tie views across these levels, which Auto
                // Layout accepts only when they share a common ancestor.
                _ncptContainer.EmbedSubviews(_ncptIcon, _ncptContent, _ncptArrow);
                _existingPaymentMethodContainer.EmbedSubviews(_existingPaymentMethodTitle, _existingPaymentMethodText, _ncptContainer);
                View.AddSubview(_existingPaymentMethodContainer);

                _changeRefundMethodContainer = new UIView()
                    .WithAutoLayoutEnabled()
                    .WithBackground(Colors.LightGrayBackgroundColor)
                    .WithCornerRadius(8)
                    .WithBorder(Colors.LightGrayBorderColor, 1, 8);

                _changeRefundMethodContainer.BackgroundColor = UIColor.White;
                _changeRefundMethodTitle = new ParagraphTitleLabel()
                    .WithAutoLayoutEnabled()
                    .WithText(ResourceService.GetString("AddRefundMethodChangeRefundMethod"), UIColor.Black)
                    .WithFont(Fonts.Semibold_16);
                _changeRefundMethodText = new SmallParagraphLabel()
                    .WithAutoLayoutEnabled()
                    .WithText(ResourceService.GetString("AddRefundMethodSelectNewMethod"), Colors.RainbowBlue)
                    .WithFont(Fonts.Semibold_13);
                _changeRefundMethodArrow = new UIImageView(Icons.ArrowRight)
                    .WithAutoLayoutEnabled()
                    .WithContentMode(UIViewContentMode.ScaleAspectFit);

                _changeRefundMethodContainer.EmbedSubviews(_changeRefundMethodTitle, _changeRefundMethodText, _changeRefundMethodArrow);
                View.AddSubview(_changeRefundMethodContainer);
            }

            // The handler reads _ncid at tap time, not at creation time, so it picks up whatever
            // target arrived last.
            var ncptTapGestureRecognizer = new UITapGestureRecognizer(() =>
            {
                if (!string.IsNullOrEmpty(_ncid))
                {
                    ViewModel.AssignNcidToEligibleTransactionsCommand.ExecuteAndTrack(_ncid);
                }
            });
            // The recognizer is on the whole card, so a tap on the title, the text or the inner
            // row all trigger the assignment.
            _existingPaymentMethodContainer.AddGestureRecognizer(ncptTapGestureRecognizer);

            // This handler has no guard, so a tap works even before the check has returned.
            var changeRefundMethodTapGestureRecognizer = new UITapGestureRecognizer(() =>
            {
                ViewModel.ShowPaymentTargetCommand.ExecuteAndTrack();
            });
            _changeRefundMethodContainer.AddGestureRecognizer(changeRefundMethodTapGestureRecognizer);

            base.CreateLayout();
        }

        /// <summary>
        /// The first card is fixed at 170 points and the second at 100, with 16 points between
        /// them. Inside the inner row, the icon's 14-point top and 26-point bottom insets set the
        /// row height. The text starts 50 points from the icon's leading edge, and the arrow sits
        /// 17 points inside the card's trailing edge. The description, pinned at 216, pushes both
        /// cards down as it grows: with a 40-point description, the first card starts at 264 and
        /// the second at 450.
        /// </summary>
        protected override void CreateLayoutConstraints()
        {
            base.CreateLayoutConstraints();

            // The description is pinned both below the image (50 + 150 + 16 = 216) and at 180 from
            // the top; the 180 pin has low priority, so the position below the image wins.
            View?.AddConstraints(

                _topImage.AtTopOf(View, 50),
                _topImage.AtLeadingOf(View),
                _topImage.AtTrailingOf(View),
                _topImage.Height().EqualTo(150),

                _sectionDescription.Below(_topImage, 16),
                _sectionDescription.AtTopOf(View, 180).SetPriority(UILayoutPriority.DefaultLow),
                _sectionDescription.AtLeadingOf(View, 16),
                _sectionDescription.AtTrailingOf(View, 16),

                _existingPaymentMethodContainer.Below(_sectionDescription, 8),
                _existingPaymentMethodContainer.AtLeadingOf(View, 16),
                _existingPaymentMethodContainer.AtTrailingOf(View, 16),
                _existingPaymentMethodContainer.Height().EqualTo(170),

                _existingPaymentMethodTitle.AtTopOf(_existingPaymentMethodContainer, 16),
                _existingPaymentMethodTitle.AtLeadingOf(_existingPaymentMethodContainer, 16),
                _existingPaymentMethodTitle.AtTrailingOf(_existingPaymentMethodContainer, 16),
                _existingPaymentMethodText.Below(_existingPaymentMethodTitle, 7),
                _existingPaymentMethodText.AtLeadingOf(_existingPaymentMethodContainer, 16),
                _existingPaymentMethodText.AtTrailingOf(_existingPaymentMethodContainer, 16),

                _ncptContainer.Below(_existingPaymentMethodText),
                _ncptContainer.AtLeadingOf(_existingPaymentMethodContainer),
                _ncptContainer.AtTrailingOf(_existingPaymentMethodContainer),

                _ncptIcon.AtTopOf(_ncptContainer, 14),
                _ncptIcon.AtLeadingOf(_ncptContainer, 18),
                _ncptIcon.AtBottomOf(_ncptContainer, 26),

                _ncptContent.WithSameCenterY(_ncptIcon),
                _ncptContent.AtLeadingOf(_ncptIcon, 50),

                _ncptArrow.WithSameCenterY(_ncptContent),
                _ncptArrow.AtTrailingOf(_existingPaymentMethodContainer, 17),

                _changeRefundMethodContainer.Below(_existingPaymentMethodContainer, 16),
                _changeRefundMethodContainer.AtLeadingOf(View, 16),
                _changeRefundMethodContainer.AtTrailingOf(View, 16),
                _changeRefundMethodContainer.Height().EqualTo(100),

                _changeRefundMethodTitle.AtTopOf(_changeRefundMethodContainer, 16),
                _changeRefundMethodTitle.AtLeadingOf(_changeRefundMethodContainer, 16),
                _changeRefundMethodTitle.AtTrailingOf(_changeRefundMethodContainer, 16),
                _changeRefundMethodText.Below(_changeRefundMethodTitle, 7),
                _changeRefundMethodText.AtLeadingOf(_changeRefundMethodContainer, 16),
                _changeRefundMethodText.AtTrailingOf(_changeRefundMethodContainer, 16),
                _changeRefundMethodArrow.WithSameCenterY(_changeRefundMethodText),
                _changeRefundMethodArrow.AtTrailingOf(_changeRefundMethodContainer, 17)
            );
        }

        /// <summary>
        /// Dispatches on the changed property's name; notifications for any other property are
        /// ignored.
        /// </summary>
        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ViewModel.IsBusy):
                    // Mirrors the view-model's busy flag in the loading indicator, covering both
                    // the initial check and the assignment.
                    if (ViewModel.IsBusy)
                        LoadingIndicator.Show(true);
                    else
                        LoadingIndicator.Hide();
                    break;

                // Raised after an assignment finishes. True moves on through
                // RefundTargetUpdatedCommand, and false shows a technical error instead. Both
                // branches run on every notification, not only on a change to true.
                case nameof(ViewModel.IsRefundTargetUpdated):
                    if (ViewModel.IsRefundTargetUpdated)
                    {
                        ViewModel.RefundTargetUpdatedCommand.ExecuteAndTrack();
                    }
                    else
                    {
                        ViewModel.ShowTechnicalErrorCommand.ExecuteAndTrack();
                    }
                    break;

                // A null target after the check means there is nothing to offer on the first card.
                // The screen then shows an error and leaves rather than staying with an empty row.
                case nameof(ViewModel.TravellerPaymentTarget):
                    if (ViewModel.TravellerPaymentTarget != null)
                    {
                        var ncptLabel = ViewModel.TravellerPaymentTarget.DisplayValue;
                        // Stored for the first card's tap handler. If this Ncid is null or empty,
                        // taps on the card keep doing nothing.
                        _ncid = ViewModel.TravellerPaymentTarget.Ncid;

                        _ncptContent.Text = ncptLabel;
                        // Icon is used as a bundle image name. UIImage.FromBundle returns null for
                        // a name it cannot find, which leaves the icon view blank.
                        _ncptIcon.Image = UIImage.FromBundle(ViewModel.TravellerPaymentTarget.Icon);
                    }
                    else
                    {
                        //show error
                        ViewModel.ShowTechnicalErrorCommand.ExecuteAndTrack();

                        //go back to profile
                        ViewModel.GoBackCommand.ExecuteAndTrack();
                    }

                    break;
            }
        }

        /// <summary>
        /// Keeps the back button visible and puts the shared BackButton in the left slot. Its
        /// action ends in OnGoBack.
        /// </summary>
        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetHidesBackButton(false, false);
            NavigationItem.SetLeftBarButtonItem(BackButton, false);
        }

        /// <summary>
        /// Goes back to the RefundTrackerHome page regardless of which screen pushed this one.
        /// </summary>
        protected override void OnGoBack()
        {
            NavigationService.GoBackTo(AppPages.RefundTrackerHome);
        }
    }
}
