/*
 * Shows a modal prompt that dims the screen and pins a white panel to the bottom, holding a title,
 * a message, a confirm button and a cancel link. The constructor stores the texts and then builds
 * the layout itself, so the texts are set before any label reads them. PopUp adds the view to the
 * key window and scales the panel in. Confirm calls Close(true) and cancel calls Close(false).
 * Close detaches both handlers, removes the view and raises PopWillClose with the result.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using CoreText;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using UIKit;

namespace LantaVo.iOS.Views.Common.Views
{
	public sealed class GenericMessageWithResultView : ViewBase
	{
		#region Events

		/// <summary>
		/// The result is nullable, so a caller of Close can report an outcome that is neither
		/// confirm nor cancel by passing null.
		/// </summary>
		public delegate void PopWillCloseHandler(bool? result);
		public event PopWillCloseHandler PopWillClose;

		#endregion

		#region Fields

		UILabel _titleLabel;
		UILabel _descriptionLabel;
        PrimaryButton _confirmButton;
		LinkButton _cancelButton;
		UIView _containerView;
		UIVisualEffectView effectView = new UIVisualEffectView(UIBlurEffect.FromStyle(UIBlurEffectStyle.Light));

		readonly string _title;
		readonly string _message;
		readonly string _confirmButtonText;
		readonly string _cancelButtonText;
		readonly bool _isWarning;

		#endregion

		#region Properties

		public UIColor TitleColor { get; set; } = Colors.RainbowBlue;

		#endregion

		#region Constructor

		/// <summary>
		/// Passing false to the base turns off automatic layout creation, because CreateLayout here
		/// needs the readonly texts assigned first.
		/// </summary>
		public GenericMessageWithResultView(string title, string message, string confirmButtonText, string cancelButtonText, bool isWarning = false) : base(false)
		{
			_title = title;
			_message = message;
			_confirmButtonText = confirmButtonText;
			_cancelButtonText = cancelButtonText;
			_isWarning = isWarning;

			CreateLayout();
		}

		#endregion

		#region Init Methods

		protected override void CreateLayout()
		{
			// A 40% black backdrop over the full-screen view dims whatever lies behind the panel.
			BackgroundColor = UIColor.Black.ColorWithAlpha(0.4f);

			TranslatesAutoresizingMaskIntoConstraints = false;

			_containerView = new UIView
			{
				TranslatesAutoresizingMaskIntoConstraints = false,
				BackgroundColor = UIColor.White
			};

			effectView.Alpha = 0;

			_titleLabel = new UILabel
			{
				TextColor = _isWarning ? Colors.Orange : UIColor.Black,
				TextAlignment = UITextAlignment.Natural,
				Lines = 0,
				LineBreakMode = UILineBreakMode.WordWrap,
				Text = _title,
				TranslatesAutoresizingMaskIntoConstraints = false
			}.WithFont(Fonts.Bold_22);

			_descriptionLabel = new UILabel
			{
				TextColor = UIColor.Black,
				TextAlignment = UITextAlignment.Natural,
				Lines = 0,
				LineBreakMode = UILineBreakMode.WordWrap,
				Text = _message,
				TranslatesAutoresizingMaskIntoConstraints = false
			}.WithFont(Fonts.Light_16);

            _confirmButton = new PrimaryButton(_confirmButtonText);
			_confirmButton.TouchUpInside += ConfirmButton_TouchUpInside;

			_cancelButton = new LinkButton(_cancelButtonText);
			_cancelButton.TouchUpInside += CancelButton_TouchUpInside;

			_containerView.AddSubviews(_titleLabel, _descriptionLabel, _confirmButton, _cancelButton);

			AddSubview(_containerView);

			base.CreateLayout();
		}

		protected override void CreateLayoutConstraints()
		{
			// Sizing to the main screen bounds, together with the centering constraints in PopUp,
			// makes the backdrop cover the whole window.
			this.AddConstraints(this.Width().EqualTo(UIScreen.MainScreen.Bounds.Width));

			this.AddConstraints(this.Height().EqualTo(UIScreen.MainScreen.Bounds.Height));

			// No height is set for the panel, so its height comes from the vertical chain below:
			// 40 + title + 25 + description + 30 + confirm + 16 + cancel + 30.
			this.AddConstraints(
				_containerView.AtBottomOf(this),
				_containerView.AtLeftOf(this),
				_containerView.AtRightOf(this)
			);

			_containerView.AddConstraints(
				_titleLabel.AtTopOf(_containerView, 40),
				_titleLabel.WithSameWidth(_containerView).Minus(30),
				_titleLabel.WithSameCenterX(_containerView),

				_descriptionLabel.Below(_titleLabel, 25),
				_descriptionLabel.WithSameWidth(_containerView).Minus(30),
				_descriptionLabel.WithSameCenterX(_containerView),

				_confirmButton.Below(_descriptionLabel, 30),
				_confirmButton.WithSameWidth(_containerView).Minus(30),
				_confirmButton.WithSameCenterX(_containerView),

				_cancelButton.Below(_confirmButton, 16),
				_cancelButton.WithSameWidth(_containerView).Minus(30),
				_cancelButton.WithSameCenterX(_containerView),
				_cancelButton.AtBottomOf(_containerView, 30)
			);
		}

		#endregion

		#region Methods

		public void PopUp(bool animated = true, Action popAnimationFinish = null)
		{
			var mainWindow = UIApplication.SharedApplication.KeyWindow;

			// Passing true forces any active text field to resign, so the keyboard is dismissed
			// before the prompt appears.
			mainWindow.EndEditing(true);

			mainWindow.AddSubview(this);

			// These constraints link the view to the window, so they only work after the
			// AddSubview call above has put both in one hierarchy.
			NSLayoutConstraint.Create(this, NSLayoutAttribute.CenterX, NSLayoutRelation.Equal, mainWindow, NSLayoutAttribute.CenterX, 1, 0).Active = true;
			NSLayoutConstraint.Create(this, NSLayoutAttribute.CenterY, NSLayoutRelation.Equal, mainWindow, NSLayoutAttribute.CenterY, 1, 0).Active = true;

			if (animated)
			{
				// The panel starts at 70% scale and grows to full size over 0.15 s.
				// popAnimationFinish is invoked only on this animated path.
				_containerView.Transform = CGAffineTransform.MakeScale(0.7f, 0.7f);
				effectView.Alpha = 0;
				
				UIView.Animate(
					0.15,
					() =>
					{
						_containerView.Transform = CGAffineTransform.MakeScale(1, 1);
						effectView.Alpha = 0.8f;
					},
					() => popAnimationFinish?.Invoke()
				);
			}
			else effectView.Alpha = 0.8f;
		}

		public void Close(bool? result, bool animated = true)
		{
			// Detaching the handlers first means a second tap during the close animation cannot
			// start another Close or raise the event twice.
			_confirmButton.TouchUpInside -= ConfirmButton_TouchUpInside;
			_cancelButton.TouchUpInside -= CancelButton_TouchUpInside;

			if (animated)
			{
				UIView.Animate(
					0.15,
					() =>
					{
						_containerView.Transform = CGAffineTransform.MakeScale(0.7f, 0.7f);
						effectView.Alpha = 0;
					},
					() =>
					{
						RemoveFromSuperview();
						effectView.RemoveFromSuperview();
						// The event is raised after the view has been removed, once the animation
						// completes.
						PopWillClose?.Invoke(result);
					}
				);
			}
			else
			{
				RemoveFromSuperview();
				effectView.RemoveFromSuperview();
				PopWillClose?.Invoke(result);
			}
		}

		#endregion

		#region Handlers

		void ConfirmButton_TouchUpInside(object sender, EventArgs e) => Close(true);

		void CancelButton_TouchUpInside(object sender, EventArgs e) => Close(false);

		#endregion
	}
}
