/*
 * Builds a fixed confirmation screen inside the scroll container: a header image, a title, a white
 * "data review" box, a white "validate" box with an orange-bordered badge and a customs-offices
 * link, and a confirmation button. CreateLayout creates and nests the views, then calls the base
 * implementation. CreateLayoutConstraints pins them into one vertical chain from the container's
 * top to its bottom. The link button asks the view model to navigate, while the confirmation
 * button only raises RulesUnderstood for whoever subscribed.
 */
using System;
using System.Text;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Statics;
using UIKit;

namespace LantaVo.iOS.Views.RefundTracker.RequestTff
{
    public class RequestTffSubmittedViewController : AutoScrollViewControllerBase<RequestTffSubmittedViewModel>
    {
        /// <summary>
        /// Raised only from the confirmation button tap; the controller does nothing else on that
        /// tap, so a subscriber has to decide what comes next.
        /// </summary>
        public event EventHandler RulesUnderstood;

        UIImageView _headerImage;
        UILabel _titleLabel;

        UIView _reviewBox;
        UIImageView _reviewIcon;
        UILabel _reviewHeaderLabel;
        UILabel _reviewText;

        UIView _validateBox;
        UIImageView _validateIcon;
        UILabel _validateHeaderLabel;
        /// <summary>
        /// Draws only the orange border; its size comes from _validateBadgeLabel plus the 4-point
        /// inset on each side set in CreateLayoutConstraints.
        /// </summary>
        UIView _validateBadgeContainer;
        UILabel _validateBadgeLabel;
        UILabel _validateText;
        UIButton _whereToFindCustomsButton;

        PrimaryButton _understoodButton;

        /// <summary>
        /// Key under which this screen is registered for navigation, taken from the shared AppPages
        /// constants.
        /// </summary>
        public static string NavigationKey
        {
            get { return AppPages.RequestTffSubmitted; }
        }

        public RequestTffSubmittedViewController() : base() { }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            Title = ResourceService.GetString("RequestTffConfirmTitle");
        }

        protected override void CreateLayout()
        {
            ScrollView.BackgroundColor = Colors.Background;

            // Center content mode keeps the image at its own size inside a view that spans the
            // full container width.
            _headerImage = new UIImageView().WithAutoLayoutEnabled().WithContentMode(UIViewContentMode.Center).WithImage(Icons.PurchaseSubmittedHeaderImage);

            _titleLabel = new UILabel()
                        .WithAutoLayoutEnabled()
                        .WithText(ResourceService.GetString("RequestTffConfirmWhatsNext"))
                        .WithFont(Fonts.Bold_16);

            _reviewBox = new UIView().WithAutoLayoutEnabled().WithBackground(UIColor.White);
            _reviewIcon = new UIImageView().WithImage(Icons.IconReview).WithContentMode(UIViewContentMode.Center).WithAutoLayoutEnabled();
            _reviewHeaderLabel = new UILabel().WithAutoLayoutEnabled().WithText(ResourceService.GetString("RequestTffConfirmDataReviewHeaderText")).WithFont(Fonts.Bold_16);
            _reviewText = new UILabel().WithAutoLayoutEnabled().WithText(ResourceService.GetString("RequestTffConfirmDataReviewDescription")).WithFont(Fonts.Regular_13).WithMultiline();

            _validateBox = new UIView().WithAutoLayoutEnabled().WithBackground(UIColor.White);
            _validateIcon = new UIImageView().WithImage(Icons.IconValidate).WithContentMode(UIViewContentMode.Center).WithAutoLayoutEnabled();
            _validateHeaderLabel = new UILabel().WithAutoLayoutEnabled().WithText(ResourceService.GetString("RequestTffConfirmValidateHeaderText")).WithFont(Fonts.Bold_16);
            _validateBadgeContainer = new UIView().WithBackground(UIColor.Clear).WithBorder(Colors.WarningOrange).WithAutoLayoutEnabled();
            _validateBadgeLabel = new UILabel().WithText(ResourceService.GetString("RequestTffConfirmValidateBadgeText")).WithTextColor(Colors.WarningOrange).WithFont(Fonts.Bold_12).WithAutoLayoutEnabled();
            _validateText = new UILabel().WithText(ResourceService.GetString("RequestTffConfirmValidateDescription")).WithFont(Fonts.Regular_13).WithMultiline().WithAutoLayoutEnabled();
            // The button's text is looked up from the resource key and shown with a right-arrow
            // image, in blue bold 13-point type.
            _whereToFindCustomsButton = new PrimaryBlueImageOnRightTextButton(ResourceService, "RequestTffConfirmValidateCustomsAction", Icons.IconRightArrow).WithTitleColor(Colors.RainbowBlue, UIControlState.Normal).WithSetFont(Fonts.Bold_13).WithAutoLayoutEnabled();

            _understoodButton = new PrimaryButton(ResourceService.GetString("RequestTffConfirmUnderstoodAction")).WithAutoLayoutEnabled().WithCornerRadius(8);

            // Subviews must be nested before constraints are added, since each constraint relates
            // views that share an ancestor. The icons, labels and button sit inside their boxes so
            // each box grows with its content.
            ContainerView.EmbedSubviews(
                _headerImage,
                _titleLabel,
                _reviewBox.EmbedSubviews(_reviewIcon, _reviewHeaderLabel, _reviewText),
                _validateBox.EmbedSubviews(
                    _validateIcon,
                    _validateHeaderLabel,
                    _validateBadgeContainer.EmbedSubviews(_validateBadgeLabel),
                    _validateText,
                    _whereToFindCustomsButton),
                _understoodButton
            );

            // The base implementation runs only after every subview is created and placed in
            // ContainerView.
            base.CreateLayout();
        }

        #region Autolayout
        protected override void CreateLayoutConstraints()
        {
            // Vertical chain: header 48 below the container top, title at least 110 below the
            // header, review box 8 below the title, validate box 8 below that, and button 8 below
            // with 48 to the container bottom. Both ends are pinned, so the content sets the
            // container height. Each box ends 16 below its last child. _validateText is spaced
            // from the badge label, not its container, so the gap under the border is 8 − 4 = 4.
            // The customs button starts 28 after the icon, 20 further in than the text.
            View.AddConstraints(

                _reviewIcon.Height().EqualTo(40),
                _reviewIcon.Width().EqualTo(40),
                _validateIcon.Height().EqualTo(40),
                _validateIcon.Width().EqualTo(40),

                _headerImage.AtTopOf(ContainerView, 48),

                _headerImage.AtLeadingOf(ContainerView),
                _headerImage.AtTrailingOf(ContainerView),

                _titleLabel.BelowGreaterThanEqualTo(_headerImage, 110),

                _titleLabel.AtLeadingOf(ContainerView, 16),
                _titleLabel.AtTrailingOf(ContainerView, 16),

                _reviewBox.Below(_titleLabel, 8),
                _reviewBox.AtLeadingOf(ContainerView, 16),
                _reviewBox.AtTrailingOf(ContainerView, 16),

                _reviewIcon.AtLeadingOf(_reviewBox, 8),
                _reviewIcon.AtTopOf(_reviewBox, 16),

                _reviewHeaderLabel.AtTopOf(_reviewBox, 16),
                _reviewHeaderLabel.AtTrailingOf(_reviewBox, 16),
                _reviewHeaderLabel.Leading().EqualTo(16).TrailingOf(_reviewIcon),

                _reviewText.Below(_reviewHeaderLabel, 8),
                _reviewText.Leading().EqualTo(16).TrailingOf(_reviewIcon),
                _reviewText.AtTrailingOf(_reviewBox, 16),
                _reviewText.AtBottomOf(_reviewBox, 16),

                _validateBox.Below(_reviewBox, 8),
                _validateBox.AtLeadingOf(ContainerView, 16),
                _validateBox.AtTrailingOf(ContainerView, 16),

                _validateIcon.AtLeadingOf(_validateBox, 16),
                _validateIcon.AtTopOf(_validateBox, 16),

                _validateHeaderLabel.AtTopOf(_validateBox, 16),
                _validateHeaderLabel.Leading().EqualTo(8).TrailingOf(_validateIcon),
                _validateHeaderLabel.AtTrailingOf(_validateBox, 16),

                _validateBadgeContainer.Below(_validateHeaderLabel, 8),
                _validateBadgeContainer.Leading().EqualTo(8).TrailingOf(_validateIcon),

                _validateBadgeLabel.AtLeadingOf(_validateBadgeContainer, 4),
                _validateBadgeLabel.AtTopOf(_validateBadgeContainer, 4),
                _validateBadgeLabel.AtTrailingOf(_validateBadgeContainer, 4),
                _validateBadgeLabel.AtBottomOf(_validateBadgeContainer, 4),

                _validateText.Below(_validateBadgeLabel, 8),
                _validateText.Leading().EqualTo(8).TrailingOf(_validateIcon),
                _validateText.AtTrailingOf(_validateBox, 16),

                _whereToFindCustomsButton.Below(_validateText, 16),
                _whereToFindCustomsButton.Leading().EqualTo(28).TrailingOf(_validateIcon),
                _whereToFindCustomsButton.AtBottomOf(_validateBox, 16),

                _understoodButton.Below(_validateBox, 8),
                _understoodButton.AtLeadingOf(ContainerView, 16),
                _understoodButton.AtTrailingOf(ContainerView, 16),
                _understoodButton.AtBottomOf(ContainerView, 48)
            );
        }
        #endregion

        #region events

        /// <summary>
        /// Named methods rather than lambdas are attached so UnsubscribeEvents can remove the same
        /// delegates with -=. Both lists have to stay in step, or a handler would remain attached.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            _understoodButton.TouchUpInside += _understoodButton_TouchUpInside;
            _whereToFindCustomsButton.TouchUpInside += _whereToFindCustomsButton_TouchUpInside;
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();
            _understoodButton.TouchUpInside -= _understoodButton_TouchUpInside;
            _whereToFindCustomsButton.TouchUpInside -= _whereToFindCustomsButton_TouchUpInside;
        }

        /// <summary>
        /// The null-conditional call makes raising the event a no-op when no one has subscribed;
        /// being protected virtual, subclasses can override how it is raised.
        /// </summary>
        protected virtual void OnRulesUnderstood()
        {
            RulesUnderstood?.Invoke(this, new EventArgs());
        }

        void _understoodButton_TouchUpInside(object sender, EventArgs e)
        {
            OnRulesUnderstood();
        }

        private void _whereToFindCustomsButton_TouchUpInside(object sender, EventArgs e)
        {
            // Navigation to the customs offices list is left entirely to the view model; the
            // controller keeps no state for it.
            ViewModel.NavigateToCustomsOfficesList();
        }

        #endregion
    }
}
