/*
 * Builds a rounded gray panel with a multi-line message, an orange warning icon on the right, and
 * a blue link line with an arrow beneath the message. Tapping the panel runs a caller-supplied
 * action. The constructor stores the texts and the action before calling CreateLayout, which
 * creates the subviews and then calls CreateLayoutConstraint. Both steps read those fields, so the
 * order matters.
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
	public class TaxFreeFormInformationBox : UIView
	{
		private readonly string _titleMessage;
		private readonly string _linkMessage;

		/// <summary>
		/// Optional: when it is null, taps reach the handler but the null-conditional call does
		/// nothing.
		/// </summary>
		private readonly Action _linkAction;

		private UIView _customerValidationContainer;
		private UILabel _customValidationTitle;
		private UIImageView _exclamationMarkImage;
		private UILabel _findCustomerOfficesLink;
		private UIImageView _arrowImage;

		public TaxFreeFormInformationBox(string titleMessage, string linkMessage, Action linkAction)
		{
			// Null texts become empty strings, so the labels are always given a non-null text.
			_titleMessage = titleMessage ?? string.Empty;
			_linkMessage = linkMessage ?? string.Empty;
			_linkAction = linkAction;

			CreateLayout();
		}

		private void CreateLayout()
		{
			TranslatesAutoresizingMaskIntoConstraints = false;

			_customerValidationContainer = new UIView()
				.WithAutoLayoutEnabled()
				.WithBackground(Colors.LightGrayBackgroundColor)
				.WithCornerRadius(8);
			_customValidationTitle = new UILabel()
				.WithAutoLayoutEnabled()
				.WithText(_titleMessage)
				.WithFont(Fonts.Regular_13)
				.WithTextColor(Colors.DetailsTableValueTextColor)
				.WithMultiline(-1, UITextAlignment.Natural);

			_exclamationMarkImage = new UIImageView(Icons.IconExclamationInCircle)
				.WithAutoLayoutEnabled()
				.WithTintColor(Colors.WarningOrange)
				.WithContentMode(UIViewContentMode.ScaleAspectFit);

			_findCustomerOfficesLink = new UILabel()
				.WithAutoLayoutEnabled()
				.WithText(_linkMessage)
				.WithFont(Fonts.Medium_13)
				.WithTextColor(Colors.RainbowBlue)
				.WithUserInteractionEnabled();

			_arrowImage = new UIImageView(Icons.IconRightArrow)
				.WithAutoLayoutEnabled()
				.WithContentMode(UIViewContentMode.ScaleAspectFit);

			// All four subviews must be in the container before the constraints below can
			// reference them.
			AddSubviews(_customerValidationContainer.EmbedSubviews(_customValidationTitle, _exclamationMarkImage, _findCustomerOfficesLink, _arrowImage));

			// The recognizer is attached to the whole box, not only to the link label, so a tap
			// anywhere on the panel runs the action.
			this.WithTapGuestureRecognizer(() =>
			{
				_linkAction?.Invoke();
			});

			CreateLayoutConstraint();
		}

		private void CreateLayoutConstraint()
		{
			// The box's height follows its content: 8 points above the title, 12 between title and
			// link, and 16 below the link. A 32-point title and a 16-point link give 8+32+12+16+16
			// = 84 points. The title's 35-point trailing inset leaves room for the warning icon,
			// which sits 10 points from the trailing edge and is centered vertically. The arrow
			// has no horizontal constraint of its own, so its position comes from the link, whose
			// trailing edge lies 20 points inside the arrow's.
			this.AddConstraints(
							_customerValidationContainer.AtTopOf(this),
							_customerValidationContainer.AtLeadingOf(this),
							_customerValidationContainer.AtTrailingOf(this),
							_customerValidationContainer.AtBottomOf(this),

							_customValidationTitle.AtTopOf(_customerValidationContainer, 8),
							_customValidationTitle.AtLeadingOf(_customerValidationContainer, 8),
							_customValidationTitle.AtTrailingOf(_customerValidationContainer, 35),
                            
							_findCustomerOfficesLink.Below(_customValidationTitle, 12),
							_findCustomerOfficesLink.AtLeadingOf(_customerValidationContainer, 8),
							_findCustomerOfficesLink.AtBottomOf(_customerValidationContainer, 16),
							_findCustomerOfficesLink.AtTrailingOf(_arrowImage, 20),
							_arrowImage.WithSameCenterY(_findCustomerOfficesLink),
							_exclamationMarkImage.WithSameCenterY(_customerValidationContainer),
							_exclamationMarkImage.AtTrailingOf(_customerValidationContainer, 10));
		}
	}
}
