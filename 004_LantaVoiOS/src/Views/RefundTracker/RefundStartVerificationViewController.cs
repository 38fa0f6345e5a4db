/*
 * Shows the introduction to refund verification: a shield image, a description, a disclaimer, a
 * scrollable list of three step boxes, and a start button. The step boxes sit inside a container
 * that lives in a scroll view, and each box is placed by a manual top offset of 85pt times its
 * index. ViewDidLayoutSubviews then sets the scroll view's content size from the same 85pt step,
 * so both loops follow the array length. Tapping the start button runs the view model's
 * NavigateToCaptureDocumentCommand.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.RefundTracker.RefundTrackerList;
using LantaVo.Portable.RefundTracker;
using UIKit;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.RefundTracker
{
    public sealed class RefundStartVerificationViewController : ViewControllerBase<RefundTrackerVerificationViewModel>
    {
        private UIImageView _topImage;
        private SmallParagraphLabel _description;
        private SmallParagraphLabel _disclaimer;
        private VerificationStepBox[] _verificationSteps;
        private UIScrollView _scrollView;
        private UIView _verificationsContainer;
        private UIButton _startButton;

        private bool _shownPassportScan;

        public RefundStartVerificationViewController()
        {
            Title = ResourceService.GetString("MobileRefundingStartVerificationTitle");
        }

        protected override void CreateLayout()
        {
            // When View is null, no controls are created and every field stays null. That is why
            // SubscribeEvents and UnsubscribeEvents check _startButton for null.
            if (View is null)
            {
                return;
            }

            View.BackgroundColor = UIColor.White;

            _topImage = new UIImageView().WithAutoLayoutEnabled()
                                         .WithImage(Statics.Icons.IconShield);

            _description = new SmallParagraphLabel().WithAutoLayoutEnabled()
                                                    .WithMultiline()
                                                    .WithText(
                                                        ResourceService.GetString(
                                                            "MobileRefundingStartVerificationDescription"))
                                                    .WithTextAlign(
                                                        UITextAlignment.Center)
                                                    .WithFont(
                                                        Statics.Fonts.Bold_20);

            _disclaimer = new SmallParagraphLabel().WithAutoLayoutEnabled()
                                                   .WithMultiline()
                                                   .WithText(
                                                       ResourceService.GetString(
                                                           "MobileRefundingStartVerificationDisclaimer"))
                                                   .WithTextAlign(
                                                       UITextAlignment.Center)
                                                   .WithFont(
                                                       Statics.Fonts.Regular_16);

            _scrollView = new UIScrollView().WithAutoLayoutEnabled();
            _verificationsContainer = new UIView().WithAutoLayoutEnabled();
            // The array order is the display order, because CreateLayoutConstraints places each
            // box at 85 × its index.
            _verificationSteps = new[]
                                 {
                                     new VerificationStepBox(ResourceService.GetString("MobileRefundingStartVerificationStep1"), ResourceService.GetString("MobileRefundingStartVerificationId"), Statics.Icons.IconIdentityInformation),
                                     new VerificationStepBox(ResourceService.GetString("MobileRefundingStartVerificationStep2"), ResourceService.GetString("MobileRefundingStartVerificationSelfie"), Statics.Icons.IconSelfie),
                                     new VerificationStepBox(ResourceService.GetString("MobileRefundingStartVerificationStep3"), ResourceService.GetString("MobileRefundingStartVerificationPayment"), Statics.Icons.IconCreditCardBlack)
                                 };

            // The boxes go into the container, and the container is added to the scroll view
            // further down, so the steps scroll independently of the fixed header text and button.
            _verificationsContainer.EmbedSubviews(_verificationSteps);

            _startButton = new PrimaryButton(ResourceService.GetString("MobileRefundingStartVerificationConfirm"));

            _scrollView.AddSubview(_verificationsContainer);

            View.EmbedSubviews(
                _topImage,
                _description,
                _disclaimer,
                _scrollView,
                _startButton);

            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            if (View is null)
            {
                return;
            }

            // The image is pinned 35 from the top with a height of 50, followed by the description
            // (20 below) and the disclaimer (16 below). The scroll view fills the space from 25
            // below the disclaimer to 10 above the start button, and the button is pinned 10 from
            // the bottom.
            View.AddConstraints(
                _topImage.AtTopOf(View, 35),
                _topImage.WithSameCenterX(View),
                _topImage.Height().EqualTo(50),
                _description.Below(_topImage, 20),
                _description.AtLeadingOf(View, 30),
                _description.AtTrailingOf(View, 30),
                _disclaimer.Below(_description, 16),
                _disclaimer.AtLeadingOf(View, 30),
                _disclaimer.AtTrailingOf(View, 30),
                _scrollView.Below(_disclaimer, 25),
                _scrollView.AtLeadingOf(View),
                _scrollView.AtTrailingOf(View),
                _scrollView.Above(_startButton, 10),
                _verificationsContainer.AtTopOf(_scrollView),
                _verificationsContainer.AtLeadingOf(_scrollView),
                _verificationsContainer.AtTrailingOf(_scrollView),
                _startButton.Below(_verificationsContainer),
                _startButton.AtLeadingOf(View, 10),
                _startButton.AtTrailingOf(View, 10),
                _startButton.AtBottomOf(View, 10));

            // The step tops are 0, 85 and 170 for the three boxes. Each box is pinned 10 in from
            // the View's edges, not the container's, so its width follows the screen.
            for (var i = 0; i < _verificationSteps.Length; i++)
            {
                var box = _verificationSteps[i];
                View.AddConstraints(
                    box.AtTopOf(_verificationsContainer, 85 * i),
                    box.AtLeadingOf(View, 10),
                    box.AtTrailingOf(View, 10));
            }
        }

        public override void ViewDidLayoutSubviews()
        {
            base.ViewDidLayoutSubviews();

            // The loop adds 85 per step, so three steps give 255. That matches the last box's
            // offset of 170 plus one 85 step.
            nfloat height = 0;
            for (var i = 0; i < _verificationSteps.Length; i++)
            {
                height += 85;
            }

            // Setting the content width to the View's width leaves only vertical scrolling.
            _scrollView.ContentSize = new CGSize(View.Bounds.Width, height);
        }

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetHidesBackButton(false, false);
            NavigationItem.SetLeftBarButtonItem(BackButton, false);
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            // The null check is needed because CreateLayout can return before the button is
            // created.
            if (_startButton is not null)
            {
                _startButton.TouchUpInside += StartButtonTouchUpInside;
            }
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            if (_startButton is not null)
            {
                _startButton.TouchUpInside -= StartButtonTouchUpInside;
            }
        }

        private void StartButtonTouchUpInside(object sender, EventArgs e)
        {
            ViewModel.NavigateToCaptureDocumentCommand.ExecuteAndTrack();
        }
    }
}
