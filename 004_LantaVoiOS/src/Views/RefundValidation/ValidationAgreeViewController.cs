/*
 * Shows the agreement step of refund validation inside a scroll view. From top to bottom it has an
 * intro text, six bullet paragraphs, a centered message and an agree button, all with text from
 * `ResourceService`. The sixth paragraph is a label with a terms link instead of plain text. The
 * constraints chain each view below the one before it, and the button is pinned to the bottom,
 * which gives the scrolled content a defined height. Tapping the link runs the
 * terms-and-conditions command, and the button runs the command that shows the refund goods list.
 */
using LantaVo.Portable.Utilities;
using System;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.RefundValidation;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using UIKit;
using static LantaVo.iOS.Statics.Icons;
using LantaVo.Portable.Services;

namespace LantaVo.iOS.Views.RefundValidation
{
    public class ValidationAgreeViewController : ScrollViewControllerBase<RefundValidationPresentationViewModel>
    {
        private GenericLabel _contentLabel;

        private GenericLabel _messageLabel;

        private UIButton _mainButton;

        /// <summary>
        /// Five plain paragraph labels plus `_stack6`, which ends up as the same object as
        /// `_textWithLink`.
        /// </summary>
        private UILabel _stack1, _stack2, _stack3, _stack4, _stack5, _stack6;

        /// <summary>
        /// Paragraph with a tappable conditions link. It has its own event wiring, which this
        /// controller starts and stops together with its own handlers.
        /// </summary>
        private MobileValidationAgreementLabel _textWithLink;

        public ValidationAgreeViewController()
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            this.ScrollView.BackgroundColor = UIColor.White;
            // Directional lock keeps each drag scrolling along one axis only.
            this.ScrollView.DirectionalLockEnabled = true;
            this.Title = ResourceService.GetString("RefundValidationCardTitle");
        }

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetHidesBackButton(false, false);
            NavigationItem.SetLeftBarButtonItem(this.BackButton, false);
        }

        /// <summary>
        /// Turns off the base class's initialization run during `ViewDidLoad`.
        /// </summary>
        protected override bool RunInitializationOnViewDidLoad() => false;

        protected override void CreateLayout()
        {
            var subTitleFont = Fonts.Semibold_15;

            this.View.BackgroundColor = Colors.Background;

            _contentLabel = new GenericLabel(subTitleFont)
            {
                TextColor = Colors.NormalTextTransparentBlack,
                TextAlignment = UITextAlignment.Natural,
                LineBreakMode = UILineBreakMode.WordWrap,
                Lines = 0,
                Text = ResourceService.GetString("RefundValidationAgreeText") ?? "",
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            var bullet = "•";
            var link = ResourceService.GetString("RefundValidationAgreeLink");

            // The bullet text and the link text come from separate resource keys; the label
            // combines them.
            _textWithLink = new MobileValidationAgreementLabel(ResourceService.GetString("RefundValidationAgreeBullet6"), link);

            _stack1 = this.CreateParagraph(bullet, ResourceService.GetString("RefundValidationAgreeBullet1"));
            _stack2 = this.CreateParagraph(bullet, ResourceService.GetString("RefundValidationAgreeBullet2"));
            _stack3 = this.CreateParagraph(bullet, ResourceService.GetString("RefundValidationAgreeBullet3"));
            _stack4 = this.CreateParagraph(bullet, ResourceService.GetString("RefundValidationAgreeBullet4"));
            _stack5 = this.CreateParagraph(bullet, ResourceService.GetString("RefundValidationAgreeBullet5"));
            // The overload that takes a label hands back that same label, so `_stack6` and
            // `_textWithLink` are one view.
            _stack6 = this.CreateParagraph(bullet, _textWithLink);

            _messageLabel = new GenericLabel(subTitleFont)
            {
                AccessibilityIdentifier = "RefundValidationAgreeMessage",
                TextColor = Colors.NormalTextTransparentBlack,
                TextAlignment = UITextAlignment.Center,
                LineBreakMode = UILineBreakMode.WordWrap,
                Lines = 0,
                Text = ResourceService.GetString("RefundValidationAgreeMessage") ?? "",
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            // The button title is looked up by key and shown in upper case.
            _mainButton = new PrimaryButton(ResourceService, "RefundValidationAgreeButtonText", x => x.ToUpper());

            this.View.AddSubviews(new UIView[]
            {
                _contentLabel,
                _stack1,
                _stack2,
                _stack3,
                _stack4,
                _stack5,
                _stack6,
                _messageLabel,
                _mainButton,
            });

            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            base.CreateLayoutConstraints();

            // `sideMargin` is the vertical gap between paragraphs. `sideMarginBullet` is taken off
            // the full width, and each view is centered, so 15 points stay free on each side. On a
            // 375-point-wide view every row is therefore 345 points wide.
            var sideMargin = 12f;
            var sideMarginBullet = 30;

            // The rows form a single vertical chain from the top edge to the bottom edge. Adding
            // or removing a row means updating both its own `Below` anchor and the next row's
            // anchor.
            View.AddConstraints(
                _contentLabel.AtTopOf(View, sideMargin),
                _contentLabel.WithSameWidth(View).Minus(sideMarginBullet),
                _contentLabel.WithSameCenterX(View),

                _stack1.Below(_contentLabel, sideMargin),
                _stack1.WithSameWidth(View).Minus(sideMarginBullet),
                _stack1.WithSameCenterX(View),

                _stack2.Below(_stack1, sideMargin),
                _stack2.WithSameWidth(View).Minus(sideMarginBullet),
                _stack2.WithSameCenterX(View),

                _stack3.Below(_stack2, sideMargin),
                _stack3.WithSameWidth(View).Minus(sideMarginBullet),
                _stack3.WithSameCenterX(View),

                _stack4.Below(_stack3, sideMargin),
                _stack4.WithSameWidth(View).Minus(sideMarginBullet),
                _stack4.WithSameCenterX(View),

                _stack5.Below(_stack4, sideMargin),
                _stack5.WithSameWidth(View).Minus(sideMarginBullet),
                _stack5.WithSameCenterX(View),

                _stack6.Below(_stack5, sideMargin),
                _stack6.WithSameWidth(View).Minus(sideMarginBullet),
                _stack6.WithSameCenterX(View),

                _messageLabel.Below(_stack6, 20f),
                _messageLabel.WithSameWidth(View).Minus(sideMarginBullet),
                _messageLabel.WithSameCenterX(View),

                _mainButton.Below(_messageLabel, 20f),
                _mainButton.WithSameWidth(View).Minus(sideMarginBullet),
                _mainButton.WithSameCenterX(View),
                _mainButton.AtBottomOf(View, 20f)
                );
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            // The null checks skip wiring for any control that has not been created yet.
            if (_textWithLink != null)
            {
                // The label's own events are started before the handler is attached.
                // `UnsubscribeEvents` does the same steps in reverse order.
                _textWithLink.SubscribeEvents();
                _textWithLink.OnConditionsLinkTap += AgreementConditionsLinkTapped;
            }

            if (_mainButton != null)
            {
                _mainButton.TouchUpInside += OnAgreeClicked;
            }
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            if (_textWithLink != null)
            {
                _textWithLink.OnConditionsLinkTap -= AgreementConditionsLinkTapped;
                _textWithLink.UnsubscribeEvents();
            }

            if (_mainButton != null)
            {
                _mainButton.TouchUpInside -= OnAgreeClicked;
            }
        }

        void OnAgreeClicked(object sender, EventArgs e)
        {
            // Sends the user on to the list of refund goods.
            this.ViewModel.ShowRefundGoodsListCommand.ExecuteAndTrack();
        }

        /// <summary>
        /// Makes a word-wrapping label in black at 54% alpha; `Lines = 0` allows any number of
        /// lines, so long text grows the row.
        /// </summary>
        UILabel CreateParagraph(string bullet, string text)
        {
            return new SmallParagraphLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.54f),
                LineBreakMode = UILineBreakMode.WordWrap,
                Lines = 0,
                Text = text,
            };
        }

        UILabel CreateParagraph(string bullet, UILabel paragraph)
        {
            // Puts the label into a horizontal stack view that starts with leading alignment and
            // baseline-relative arrangement.
            var wrapperStack = new UIStackView(
                   new UIView[]
                    {
                        paragraph,
                    })
            {
                ContentMode = UIViewContentMode.ScaleAspectFit,
                Axis = UILayoutConstraintAxis.Horizontal,
                Distribution = UIStackViewDistribution.FillProportionally,
                Opaque = false,
                TranslatesAutoresizingMaskIntoConstraints = false,
                Alignment = UIStackViewAlignment.Leading,
                BaselineRelativeArrangement = true,
                LayoutMarginsRelativeArrangement = true,
            };

            // Returns the label passed in, so the caller adds that label to the view directly.
            return paragraph;
        }

        void AgreementConditionsLinkTapped(object sender, EventArgs e)
        {
            // Opens the terms and conditions in response to a tap on the link inside
            // `_textWithLink`.
            this.ViewModel.ShowTermsAndConditionsCommand.ExecuteAndTrack();
        }
    }
}
