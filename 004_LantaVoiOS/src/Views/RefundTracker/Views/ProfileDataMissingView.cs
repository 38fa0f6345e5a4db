/*
 * Builds a white panel with rounded top corners that warns the user their profile data is missing.
 * It offers a button to open the profile and a tappable dismiss text. The constructor creates the
 * subviews from localized strings and stacks them in one vertical chain. The button's tap is
 * forwarded as NavigateToProfileHandler through a TouchUpInside subscription that is added when
 * the panel enters a superview. Tapping the dismiss text raises CloseRequested directly.
 */
using CoreAnimation;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using System;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.RefundTracker.Views
{
    public class ProfileDataMissingView : UIView, ICanBeDismissed
    {
        private readonly IResourceService _resourceService;

        private ParagraphTitleLabel _title;
        private SmallParagraphLabel _text;
        private PrimaryButton _button;
        private SmallParagraphLabel _dismissText;

        public event EventHandler NavigateToProfileHandler;
        public event EventHandler CloseRequested;

        public ProfileDataMissingView(IResourceService resourceService)
        {
            _resourceService = resourceService;

            CreateLayout();
        }

        private void CreateLayout()
        {
            // Auto Layout is enabled on the panel itself so its container positions it with
            // constraints.
            this
                .WithAutoLayoutEnabled()
                .WithBackground(UIColor.White);

            Layer.CornerRadius = 10;
            Layer.MaskedCorners = CACornerMask.MinXMinYCorner | CACornerMask.MaxXMinYCorner;

            _title = new ParagraphTitleLabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("ProfileMissingDataTitle"), Colors.WarningOrange)
                .WithFont(Fonts.Bold_20);

            _text = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithMultiline()
                .WithText(_resourceService.GetString("ProfileMissingDataText"), Colors.RainbowBlue)
                .WithFont(Fonts.Regular_15);

            _button = new PrimaryButton(_resourceService, _resourceService.GetString("ProfileMissingDataButton"))
                .WithAutoLayoutEnabled();

            // The dismiss text is a label, not a button, so user interaction must be switched on
            // before its tap recognizer can fire.
            _dismissText = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("ProfileMissingDataDismiss"), Colors.RainbowBlue)
                .WithFont(Fonts.Regular_16)
                .WithUserInteractionEnabled()
                .WithTapGuestureRecognizer(() => CloseRequested?.Invoke(this, EventArgs.Empty));

            this.EmbedSubviews(new UIView[] { _title, _text, _button, _dismissText });

            CreateLayoutConstraints();
        }

        private void CreateLayoutConstraints()
        {
            // The vertical chain is a 32 pt top inset, title, 16, text, 32, button, 50, dismiss
            // text, and a 33 pt bottom inset. The panel's height therefore follows from these gaps
            // plus the content heights, and the side insets are 16 pt.
            this.AddConstraints(new FluentLayout[]
            {
                _title.AtTopOf(this, 32),
                _title.AtLeadingOf(this, 16),

                _text.Below(_title, 16),
                _text.AtLeadingOf(this, 16),
                _text.AtTrailingOf(this, 16),

                _button.Below(_text, 32),
                _button.AtLeadingOf(this, 16),
                _button.AtTrailingOf(this, 16),

                _dismissText.Below(_button, 50),
                _dismissText.WithSameCenterX(_button),
                _dismissText.AtBottomOf(this, 33)

            });
        }

        public override void MovedToSuperview()
        {
            base.MovedToSuperview();

            // Superview is nil when this runs after removal, so the handler is attached only when
            // the panel enters a hierarchy.
            if (Superview != null)
                _button.TouchUpInside += buttonTouchUpInside;
        }

        public override void RemoveFromSuperview()
        {
            base.RemoveFromSuperview();

            // Removes the subscription added in MovedToSuperview, so button taps are no longer
            // forwarded after removal.
            _button.TouchUpInside -= buttonTouchUpInside;
        }

        /// <summary>
        /// Turns the button tap into NavigateToProfileHandler with the panel as sender.
        /// </summary>
        private void buttonTouchUpInside(object sender, EventArgs e)
        {
            NavigateToProfileHandler?.Invoke(this, EventArgs.Empty);
        }
    }
}
