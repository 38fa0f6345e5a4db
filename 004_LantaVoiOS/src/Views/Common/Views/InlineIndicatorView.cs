/*
 * Shows an inline busy row with a spinner and a caption that stays collapsed to zero height until
 * SetIndicator(true) expands it.
 */
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using UIKit;

namespace LantaVo.iOS.Views.Common.Views
{
	public class InlineIndicatorView : UIView
	{
		private readonly string _labelText;
		private const int DESIRED_HEIGHT = 50;

		private UILabel _indicatorLabel;
		private UIActivityIndicatorView _activityIndicator;
		private UIStackView _innerContainer;
		private UIView _outerContainer;
		private FluentLayout _heightConstraint;

		public InlineIndicatorView(string labelText)
		{
			_labelText = labelText;
			CreateLayout();
		}

		private void CreateLayout()
		{
			TranslatesAutoresizingMaskIntoConstraints = false;
			// Clipping keeps the label and spinner invisible while the height constraint holds the
			// view at 0.
			ClipsToBounds = true;
			_indicatorLabel = new UILabel().WithAutoLayoutEnabled().WithText(_labelText).WithTextColor(Colors.LoadingIndicatorTextColor);
			_activityIndicator = new UIActivityIndicatorView(UIActivityIndicatorViewStyle.Medium).WithAutoLayoutEnabled().WithAnimationStarted();

			_innerContainer = new UIStackView()
				.WithAutoLayoutEnabled()
				.WithHorizontalAxis()
				.WithSpacing(10);

			_outerContainer = new UIView().WithAutoLayoutEnabled();

			this.EmbedSubviews(
				_outerContainer.EmbedSubviews(
					_innerContainer.EmbedSubviews(_activityIndicator, _indicatorLabel)));

			CreateLayoutConstraints();
		}

		private void CreateLayoutConstraints()
		{
			// This constraint is kept in a field so SetIndicator can switch its constant between 0
			// and DESIRED_HEIGHT later.
			_heightConstraint = this.Height().EqualTo(0);

			this.AddConstraints(
				_heightConstraint,
				_outerContainer.AtTopOf(this, 16),
				_outerContainer.AtLeadingOf(this, 16),
				_outerContainer.AtTrailingOf(this, 16),
				_outerContainer.AtBottomOf(this, 8).SetPriority(UILayoutPriority.DefaultHigh),
				_innerContainer.AtTopOf(_outerContainer),
				_innerContainer.AtBottomOf(_outerContainer),
				_innerContainer.WithSameCenterX(_outerContainer)
			);
		}

		/// <summary>
		/// Only the spinner is hidden when idle. The label stays in place and is hidden by the
		/// collapse and clipping.
		/// </summary>
		public void SetIndicator(bool isBusy)
		{
			_activityIndicator.Hidden = !isBusy;
			_heightConstraint.Constant = isBusy ? DESIRED_HEIGHT : 0;
			// Layout is applied at once, so the new height takes effect immediately.
			LayoutIfNeeded();
		}
	}
}
