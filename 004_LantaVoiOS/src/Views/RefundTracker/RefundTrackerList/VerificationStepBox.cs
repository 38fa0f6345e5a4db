/*
 * Builds a light-blue rounded card for one verification step: a caller-supplied icon on the left,
 * a blue title above a darker multi-line description, and an orange warning icon on the right that
 * starts hidden. The constructor stores its inputs and calls CreateLayout. That method creates the
 * subviews, attaches a tap handler and then adds the constraints.
 */
using System;
using FluentLayout = Cirrious.FluentLayouts.Touch.FluentLayout;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Views;
using UIKit;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerList
{
	public class VerificationStepBox : UIView
	{
		private readonly string _titleMessage;
		private readonly string _descriptionMessage;
        private readonly UIImage _icon;

        private readonly Action _linkAction;

		private UIView _customerValidationContainer;
		private UIImageView _leftIcon;
		private UILabel _title;
		private UILabel _description;
		private UIImageView _rightIcon;

		/// <summary>
		/// linkAction defaults to null, in which case a tap invokes nothing.
		/// </summary>
		public VerificationStepBox(string titleMessage, string description, UIImage icon, Action linkAction = null)
		{
			_titleMessage = titleMessage ?? string.Empty;
			_descriptionMessage = description ?? string.Empty;
			_icon = icon;
			_linkAction = linkAction;

			CreateLayout();
		}

		private void CreateLayout()
		{
            TranslatesAutoresizingMaskIntoConstraints = false;

			_customerValidationContainer = new UIView()
				.WithAutoLayoutEnabled()
				.WithBackground(UIColor.FromRGB(231, 238, 249))
				.WithBorder(UIColor.FromRGBA(176, 184, 210, 0.4f), 1, 8)
				.WithCornerRadius(8);

            _title = new UILabel()
				.WithAutoLayoutEnabled()
				.WithText(_titleMessage)
				.WithFont(Fonts.Regular_13)
				.WithTextColor(Colors.RainbowBlue)
				.WithMultiline(-1, UITextAlignment.Natural);

			_rightIcon = new UIImageView(Icons.IconExclamationInCircle)
				.WithAutoLayoutEnabled()
				.WithTintColor(Colors.WarningOrange)
				.WithContentMode(UIViewContentMode.ScaleAspectFit);
                
            // Although hidden, the icon is still embedded and constrained, so it keeps its place
            // if Hidden is later cleared.
            _rightIcon.Hidden = true;

			_description = new UILabel()
				.WithAutoLayoutEnabled()
				.WithText(_descriptionMessage)
				.WithFont(Fonts.Medium_15)
                .WithMultiline(-1, UITextAlignment.Natural)
                .WithTextColor(UIColor.FromRGB(40, 43, 42))
				.WithUserInteractionEnabled();

			// The constraints fix only this view's height, at 24 points. Its width comes from the
			// image under aspect-fit.
			_leftIcon = new UIImageView(_icon)
				.WithAutoLayoutEnabled()
				.WithContentMode(UIViewContentMode.ScaleAspectFit);


			AddSubviews(_customerValidationContainer.EmbedSubviews(_title, _description, _leftIcon, _rightIcon));

			// The recognizer covers the whole card, not just the description label.
			this.WithTapGuestureRecognizer(() =>
			{
				_linkAction?.Invoke();
			});

			CreateLayoutConstraint();
		}

		private void CreateLayoutConstraint()
		{
			// Both labels start 48 points after the left icon's leading edge, which itself is 16
			// points in, so the text begins 64 points from the card's edge. The description is
			// pinned to this view's trailing edge rather than the container's, which works the
			// same because the container fills this view. Height follows the text: 12 above the
			// title, 12 between, and 16 below. A 16-point title and a 36-point description give
			// 12+16+12+36+16 = 92 points.
			this.AddConstraints(
                _customerValidationContainer.AtTopOf(this),
                _customerValidationContainer.AtLeadingOf(this),
                _customerValidationContainer.AtTrailingOf(this),
                _customerValidationContainer.AtBottomOf(this),

                _leftIcon.WithSameCenterY(_customerValidationContainer),
                _leftIcon.AtLeadingOf(_customerValidationContainer, 16),
                _leftIcon.Height().EqualTo(24),

                _title.AtTopOf(_customerValidationContainer, 12),
                _title.AtLeadingOf(_leftIcon, 48),

                _description.Below(_title, 12),
                _description.AtLeadingOf(_leftIcon, 48),
                _description.AtTrailingOf(this, 16),
                _description.AtBottomOf(_customerValidationContainer, 16),

                _rightIcon.WithSameCenterY(_customerValidationContainer),
                _rightIcon.AtTrailingOf(_customerValidationContainer, 16)            
            );
		}
	}
}
