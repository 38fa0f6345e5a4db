/*
 * Shows a success popup after password recovery. A dimmed view the size of the screen holds a
 * white card pinned to its bottom, with an email icon, a title, instructions and an OK button.
 * PopUp adds the view to the key window and centers it there. With animation, it scales the card
 * from 70% to full size over 0.15 seconds. Close runs the reverse animation and removes the view.
 * It then raises PopWillClose. The OK button closes the popup with animation.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using UIKit;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Statics;

namespace LantaVo.iOS.Views.Onboarding.Views
{
	public sealed class PasswordRecoveredView : ViewBase
	{
		public delegate void PopWillCloseHandler();
		/// <summary>
		/// Raised after the view has been removed, on both the animated and the immediate path.
		/// </summary>
		public event PopWillCloseHandler PopWillClose; 

		private UIImageView _topImage;
		private Headline2Label _titleLabel;
		private ParagraphLabel _descriptionLabel;
		private PrimaryButton _closeButton;

		private UIView _containerView;

		UIVisualEffectView effectView = new UIVisualEffectView(UIBlurEffect.FromStyle(UIBlurEffectStyle.Light));

		public PasswordRecoveredView() : base()
		{

		}

		protected override void CreateLayout()
		{
			// The 40% black background dims whatever lies under the popup.
			BackgroundColor = UIColor.Black.ColorWithAlpha(0.4f);
			TranslatesAutoresizingMaskIntoConstraints = false;

			_containerView = new UIView
			{
				TranslatesAutoresizingMaskIntoConstraints = false,
				BackgroundColor = UIColor.White,
			};

			effectView.Alpha = 0;

			_topImage = new UIImageView(UIImage.FromBundle("icon-email"))
			{
				TranslatesAutoresizingMaskIntoConstraints = false,
				ContentMode = UIViewContentMode.ScaleAspectFit
			};

			_titleLabel = new Headline2Label()
			{
				TextColor = Colors.RainbowBlue,
				TextAlignment = UITextAlignment.Natural,
				Lines = 0,
				LineBreakMode = UILineBreakMode.WordWrap,
				Text = ResourceService.GetString("PasswordRecoveryLabelSuccessfulTitle"),
				TranslatesAutoresizingMaskIntoConstraints = false
			};
			_titleLabel.ApplyAllTextAttributes(0.3, 41f, false);

			_descriptionLabel = new ParagraphLabel
			{
				TextColor = UIColor.Black.ColorWithAlpha(.54f),
				TextAlignment = UITextAlignment.Natural,
				Lines = 0,
				LineBreakMode = UILineBreakMode.WordWrap,
				Text = ResourceService.GetString("PasswordRecoveryLabelSuccessfulInstructions"),
				TranslatesAutoresizingMaskIntoConstraints = false
			};
			_descriptionLabel.ApplyAllTextAttributes(-0.5, 24f, false);

			// The button takes its title from the "CommonLabelOk" resource key.
			_closeButton = new PrimaryButton(ResourceService, "CommonLabelOk");
			_closeButton.TouchUpInside += Button_TouchUpInside;

			_containerView.AddSubviews(_topImage, _titleLabel, _descriptionLabel, _closeButton);

			AddSubview(_containerView);

			base.CreateLayout();
		}

		protected override void CreateLayoutConstraints()
		{
			// The view is sized to the whole screen; PopUp centers it in the key window, so it
			// covers the screen.
			this.AddConstraints(
				this.Width().EqualTo(UIScreen.MainScreen.Bounds.Width)
			);

			this.AddConstraints(
				this.Height().EqualTo(UIScreen.MainScreen.Bounds.Height)
			);

			// The card has no height constraint; its height comes from the chain of items inside
			// it. That chain runs from the image 30 points from the top to the button 15 points
			// above the bottom.
			this.AddConstraints(
				_containerView.AtBottomOf(this),
				_containerView.AtLeftOf(this),
				_containerView.AtRightOf(this));

			// Labels and button are the card width minus 30, centered, which gives 15-point side
			// margins. Only the image's width is fixed, and its height follows from the image.
			_containerView.AddConstraints(
				_topImage.AtTopOf(_containerView, 30),
				_topImage.AtLeftOf(_containerView, 15),
				_topImage.Width().EqualTo(76.2f),
				_titleLabel.Below(_topImage, 15.2f),
				_titleLabel.WithSameWidth(_containerView).Minus(30f),
				_titleLabel.WithSameCenterX(_containerView),
				_descriptionLabel.Below(_titleLabel, 15f),
				_descriptionLabel.WithSameWidth(_containerView).Minus(30f),
				_descriptionLabel.WithSameCenterX(_containerView),
				_closeButton.Below(_descriptionLabel, 30f),
				_closeButton.WithSameWidth(_containerView).Minus(30f),
				_closeButton.WithSameCenterX(_containerView),
				_closeButton.AtBottomOf(_containerView, 15f));
		}

		public void PopUp(bool animated = true, Action popAnimationFinish = null)
		{
			var view = UIApplication.SharedApplication.KeyWindow;

			// Ending editing on the window dismisses any open keyboard before the popup covers the
			// screen.
			view.EndEditing(true);
			view.AddSubview(this);

			// These constraints take effect only after the view is in the window, which is why
			// AddSubview comes first.
			NSLayoutConstraint.Create(
					this,
					NSLayoutAttribute.CenterX,
					NSLayoutRelation.Equal,
					view,
					NSLayoutAttribute.CenterX,
					1, 0).Active = true;

			NSLayoutConstraint.Create(
					this,
					NSLayoutAttribute.CenterY,
					NSLayoutRelation.Equal,
					view,
					NSLayoutAttribute.CenterY,
					1, 0).Active = true;

			if (animated)
			{
				// The card starts at 70% scale and grows to full size in 0.15 seconds;
				// popAnimationFinish is only called on this animated path.
				_containerView.Transform = CGAffineTransform.MakeScale(0.7f, 0.7f);
				effectView.Alpha = 0;
				UIView.Animate(0.15, () =>
				{
					_containerView.Transform = CGAffineTransform.MakeScale(1, 1);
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
			// With the handler removed, further taps on OK during the closing animation don't
			// start Close again.
			_closeButton.TouchUpInside -= Button_TouchUpInside;

			if (animated)
			{
				UIView.Animate(0.15, () =>
				{
					_containerView.Transform = CGAffineTransform.MakeScale(0.7f, 0.7f);
					effectView.Alpha = 0f;
				}, () =>
				{
					// Removal waits for the shrink animation to finish so the animation stays
					// visible.
					RemoveFromSuperview();
					effectView.RemoveFromSuperview();

					PopWillClose?.Invoke();
				});
			}
			else
			{
				// Without animation the view is removed from its superview at once, then
				// PopWillClose fires.
				RemoveFromSuperview();
				effectView.RemoveFromSuperview();

				PopWillClose?.Invoke();
			}
		}

		void Button_TouchUpInside(object sender, EventArgs e)
		{
			Close();
		}
	}
}
