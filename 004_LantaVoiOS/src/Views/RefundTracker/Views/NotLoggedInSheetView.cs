/*
 * Builds a white panel with only its top corners rounded that tells the user they are not logged
 * in and offers log-in, sign-up and close actions. The constructor creates every subview from
 * localized strings and then pins them in one vertical chain. Taps become the CloseRequested,
 * LoginRequested and SignUpRequested events. The close icon raises its event straight from a tap
 * recognizer. The two buttons forward their taps through TouchUpInside handlers, which are
 * attached when the view enters a superview and detached when it is removed.
 */
using CoreAnimation;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using System;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.RefundTracker.Views
{
    public class NotLoggedInSheetView : UIView, ICanBeDismissed
    {
        private readonly IResourceService _resourceService;

        private UILabel _headerLabel;
        private UIImageView _closeImageView;
        private UILabel _descriptionLabel;
        public PrimaryButton _loginButton;
        public LinkButton _signupButton;

        public event EventHandler CloseRequested;
        public event EventHandler LoginRequested;
        public event EventHandler SignUpRequested;

        /// <summary>
        /// The resource service must be stored before CreateLayout runs, because every label and
        /// button text is looked up through it there.
        /// </summary>
        public NotLoggedInSheetView(IResourceService resourceService)
        {
            _resourceService = resourceService;

            CreateLayout();
        }

        private void CreateLayout()
        {
            BackgroundColor = UIColor.White;

            // Turned off so the container places the sheet with constraints rather than with an
            // autoresizing frame.
            TranslatesAutoresizingMaskIntoConstraints = false;

            Layer.CornerRadius = 10;
            // MinY is the top edge in UIKit coordinates, so only the two top corners are rounded
            // and the bottom edge stays square.
            Layer.MaskedCorners = CACornerMask.MinXMinYCorner | CACornerMask.MaxXMinYCorner;

            _headerLabel = new UILabel()
                .WithText(_resourceService.GetString("NotLoggedInSheetHeader"))
                .WithFont(Fonts.Regular_22)
                .WithAutoLayoutEnabled();

            _closeImageView = new UIImageView(Icons.IconClose)
                .WithAutoLayoutEnabled()
                .WithTintColor(Colors.RainbowBlue)
                .WithUserInteractionEnabled()
                .WithTapGuestureRecognizer(() => CloseRequested?.Invoke(this, EventArgs.Empty));

            _descriptionLabel = new UILabel()
                .WithMultiline()
                .WithText(_resourceService.GetString("NotLoggedInSheetDescription"))
                .WithFont(Fonts.Regular_17)
                .WithAutoLayoutEnabled();

            _loginButton = new PrimaryButton(_resourceService, "ProfileHomeButtonLogin")
                .WithAutoLayoutEnabled();

            _signupButton = new LinkButton(_resourceService, "NotLoggedInSheetRegisterAction")
                .WithAutoLayoutEnabled();

            this.EmbedSubviews(new UIView[]
            {
                _headerLabel, _descriptionLabel, _closeImageView, _loginButton, _signupButton  
            });

            // Runs after EmbedSubviews, because constraints between views need those views in a
            // shared hierarchy.
            CreateLayoutConstraints();
        }

        private void CreateLayoutConstraints()
        {
            // The views form one vertical chain: a 32 pt top inset, header, 16, description, 32,
            // login, 24, sign-up, and a 32 pt bottom inset. This ties the sheet's height to its
            // content, and each row keeps 24 pt side insets.
            this.AddConstraints(new FluentLayout[]
            {
                _headerLabel.AtTopOf(this, 32),
                _headerLabel.AtLeadingOf(this, 24),
                _closeImageView.WithSameCenterY(_headerLabel),
                _closeImageView.AtTrailingOf(this, 24),
                _closeImageView.Leading().GreaterThanOrEqualTo(8).TrailingOf(_headerLabel),

                _descriptionLabel.AtLeadingOf(this, 24),
                _descriptionLabel.Below(_headerLabel, 16),
                _descriptionLabel.AtTrailingOf(this, 24),

                _loginButton.AtLeadingOf(this, 24),
                _loginButton.Below(_descriptionLabel, 32),
                _loginButton.AtTrailingOf(this, 24),

                _signupButton.Below(_loginButton, 24),
                _signupButton.AtLeadingOf(this, 24),
                _signupButton.AtTrailingOf(this, 24),
                _signupButton.AtBottomOf(this, 32)
            });
        }

        public override void MovedToSuperview()
        {
            base.MovedToSuperview();

            // MovedToSuperview also runs after removal, with a nil superview; returning here stops
            // handlers from being attached at that point.
            if (Superview == null)
                return;

            _loginButton.TouchUpInside += _loginButtonTouchUpInside;
            _signupButton.TouchUpInside += _signupButtonTouchUpInside;
        }

        public override void RemoveFromSuperview()
        {
            base.RemoveFromSuperview();

            // Detaches the handlers added in MovedToSuperview, so the sheet stops forwarding
            // button taps once it is removed.
            _loginButton.TouchUpInside -= _loginButtonTouchUpInside;
            _signupButton.TouchUpInside -= _signupButtonTouchUpInside;
        }

        /// <summary>
        /// Re-raises the button tap with the sheet as sender, so listeners never deal with the
        /// button itself.
        /// </summary>
        private void _signupButtonTouchUpInside(object sender, EventArgs e)
        {
            SignUpRequested?.Invoke(this, EventArgs.Empty);
        }

        private void _loginButtonTouchUpInside(object sender, EventArgs e)
        {
            LoginRequested?.Invoke(this, EventArgs.Empty);
        }
    }
}
