/*
 * Shows a full-screen dimmed overlay with a white bottom panel that explains where to find a
 * document ID, holding an image, a title, a description and an OK button. PopUp attaches the
 * overlay to the key window, centres it and can scale the panel up from 70 percent. Tapping OK, or
 * calling Close directly, shrinks the panel again, removes the overlay and raises PopWillClose.
 * CreateLayout builds the subviews before calling the base, and CreateLayoutConstraints positions
 * them.
 */
using System;
using CoreGraphics;
using Foundation;
using UIKit;
using Cirrious.FluentLayouts.Touch;

using LantaVo.Portable.Resources;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.iOS.Views.Common.Controls.Buttons;

namespace LantaVo.iOS.Views.RefundTracker.Views
{
    public sealed class WhereToFindDocIdView : ViewBase
    {
        private GenericLabel _titleLabel;
        private GenericLabel _descriptionLabel;

        private UIImageView _docIdImage;
        private PrimaryButton _closeButton;
        private UIView _containerView;

        /// <summary>
        /// Raised only from Close, after the overlay has been removed, whether or not the close is
        /// animated.
        /// </summary>
        public event PopWillCloseHandler PopWillClose;
        public delegate void PopWillCloseHandler();

        private UIVisualEffectView effectView = new UIVisualEffectView(UIBlurEffect.FromStyle(UIBlurEffectStyle.Light));

        public WhereToFindDocIdView() { }

        protected override void CreateLayout()
        {
            // The 40 percent black fill dims whatever lies underneath, since the overlay covers
            // the screen.
            BackgroundColor = UIColor.Black.ColorWithAlpha(0.4f);
            // The overlay is placed purely by Auto Layout: the screen-size constraints and the
            // window-centring constraints in PopUp take the place of an autoresizing mask.
            TranslatesAutoresizingMaskIntoConstraints = false;

            _containerView = new UIView();
            _containerView.TranslatesAutoresizingMaskIntoConstraints = false;
            _containerView.BackgroundColor = UIColor.White;

            effectView.Alpha = 0;

            _titleLabel = new Headline4Label()
            {
                AccessibilityIdentifier = "WhereToFindDocIdDialogLabelTitle",
                TextColor = UIColor.Black,
                TextAlignment = UITextAlignment.Natural,
                Lines = 2,
                Text = ResourceService.GetString("WhereToFindDocIdDialogLabelTitle"),
                TranslatesAutoresizingMaskIntoConstraints = false
            };
            _titleLabel.ApplyAllTextAttributes(0.3, 41F, false);

            _descriptionLabel = new ParagraphLabel()
            {
                AccessibilityIdentifier = "WhereToFindDocIdDialogLabelInfo",
                TextColor = UIColor.Black,
                TextAlignment = UITextAlignment.Natural,
                Lines = 3,
                Text = ResourceService.GetString("WhereToFindDocIdDialogLabelInfo"),
                TranslatesAutoresizingMaskIntoConstraints = false
            };
            _descriptionLabel.ApplyAllTextAttributes(-0.5, 24F, false);

            // Left content mode draws the image at its natural size against the left edge instead
            // of scaling it to fit the view.
            _docIdImage = new UIImageView(UIImage.FromBundle("icon-docid"));
            _docIdImage.ContentMode = UIViewContentMode.Left;
            _docIdImage.TranslatesAutoresizingMaskIntoConstraints = false;

            _closeButton = new PrimaryButton(ResourceService, "CommonLabelOk");
            // Close detaches this handler again, so one popup reacts to the button only until it
            // starts closing.
            _closeButton.TouchUpInside += Button_TouchUpInside;

            _containerView.AddSubviews(_titleLabel, _descriptionLabel, _docIdImage, _closeButton);
            AddSubview(_containerView);

            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            // The overlay takes the main screen's width and height as they are when these
            // constraints are created.
            this.AddConstraints(this.Width().EqualTo(UIScreen.MainScreen.Bounds.Width));
            this.AddConstraints(this.Height().EqualTo(UIScreen.MainScreen.Bounds.Height));

            // The panel spans the full width and sits on the bottom edge.
            this.AddConstraints(_containerView.AtBottomOf(this), _containerView.AtLeftOf(this), _containerView.AtRightOf(this));

            // The 343-point height is fixed. Inside it the image sits 24 points from the top, the
            // title 11 below it, the description 15 below that and the button 30 below, with the
            // button 15 from the bottom. This chain and the fixed height have to agree, or Auto
            // Layout must break a constraint.
            _containerView.AddConstraints(_containerView.Height().EqualTo(343));

            _containerView.AddConstraints(_docIdImage.AtTopOf(_containerView, 24F), _docIdImage.AtLeftOf(_containerView, 15));
            _containerView.AddConstraints(_titleLabel.Below(_docIdImage, 11F), _titleLabel.AtLeftOf(_containerView, 15F), _titleLabel.AtRightOf(_containerView, 15F));
            _containerView.AddConstraints(_descriptionLabel.Below(_titleLabel, 15), _descriptionLabel.AtLeftOf(_containerView, 15), _descriptionLabel.AtRightOf(_containerView, 15));

            _containerView.AddConstraints(_closeButton.Below(_descriptionLabel, 30F), _closeButton.AtLeftOf(_containerView, 15F), _closeButton.AtRightOf(_containerView, 15F), _closeButton.AtBottomOf(_containerView, 15));
        }

        public void PopUp(bool animated = true, Action popAnimationFinish = null)
        {
            // EndEditing(true) resigns any first responder in the window, so an open keyboard is
            // dismissed before the overlay appears.
            var window = UIApplication.SharedApplication.KeyWindow;
            window.EndEditing(true);
            window.AddSubview(this);

            // These constraints can only be activated after AddSubview, because the overlay and
            // the window must share an ancestor. With the screen-sized width and height, centring
            // makes the overlay cover the window.
            NSLayoutConstraint.Create(this, NSLayoutAttribute.CenterX, NSLayoutRelation.Equal, window, NSLayoutAttribute.CenterX, 1, 0).Active = true;
            NSLayoutConstraint.Create(this, NSLayoutAttribute.CenterY, NSLayoutRelation.Equal, window, NSLayoutAttribute.CenterY, 1, 0).Active = true;

            if (animated)
            {
                // The panel starts at 70 percent scale and grows to full size over 0.15 seconds.
                // popAnimationFinish runs only from the animation's completion block, so it is
                // never called when animated is false.
                _containerView.Transform = CGAffineTransform.MakeScale(0.7f, 0.7f);
                effectView.Alpha = 0.0f;

                UIView.Animate(0.15, () =>
                {
                    _containerView.Transform = CGAffineTransform.MakeScale(1f, 1f);
                    effectView.Alpha = 0.8f;
                }, () =>
                {
                    popAnimationFinish?.Invoke();
                });
            }
            else
            {
                effectView.Alpha = 0.8f;
            }
        }

        public void Close(bool animated = true)
        {
            // Unhooking first means another tap during the 0.15-second closing animation does not
            // start a second Close.
            _closeButton.TouchUpInside -= Button_TouchUpInside;

            if (animated)
            {
                UIView.Animate(0.15, () =>
                {
                    _containerView.Transform = CGAffineTransform.MakeScale(0.7f, 0.7f);
                    effectView.Alpha = 0;
                }, () =>
                {
                    // Removal waits for the completion block, so the panel stays on screen while
                    // it shrinks; PopWillClose is raised last.
                    RemoveFromSuperview();
                    effectView.RemoveFromSuperview();
                    PopWillClose?.Invoke();
                });
            }
            else
            {
                // Without animation, the view is removed at once and PopWillClose is raised.
                RemoveFromSuperview();
                effectView.RemoveFromSuperview();
                PopWillClose?.Invoke();
            }
        }

        /// <summary>
        /// Uses Close's default, so closing from the button is always animated.
        /// </summary>
        void Button_TouchUpInside(object sender, EventArgs e)
        {
            Close();
        }
    }
}
