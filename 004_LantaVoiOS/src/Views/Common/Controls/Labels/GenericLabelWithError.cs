/*
 * Stacks a caller-supplied label vertically with a red, word-wrapping error label that is present
 * in the stack only while an error is shown. SetError writes the text and appends the error label
 * as an arranged subview. ClearError empties the text and removes the error label from both the
 * stack and the view hierarchy. Both methods force an immediate layout. HasError reads the error
 * label's text, so it is true exactly while SetError's last non-empty text has not been cleared.
 */
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class GenericLabelWithError : UIStackView
    {
        private GenericLabel _errorLabel;
        private UIView _bottomLine;

        protected UILabel ErrorLabel
        {
            get
            {
                return this._errorLabel;
            }
        }

        protected bool HasError
        {
            get
            {
                return !string.IsNullOrEmpty(_errorLabel?.Text);
            }
        }

        public GenericLabelWithError(GenericLabel label) : base(new UIView[] { label })
        {
            this.ContentMode = UIViewContentMode.ScaleAspectFit;

            this.Axis = UILayoutConstraintAxis.Vertical;
            this.Distribution = UIStackViewDistribution.FillProportionally;
            this.Spacing = 5;

            this._errorLabel = new GenericLabel(Fonts.Regular_13) { TextColor = Colors.Red, LineBreakMode = UILineBreakMode.WordWrap, Lines = 0 };
            this._bottomLine = new UIView() { BackgroundColor = Colors.Red };


        }

        public override void LayoutSubviews()
        {
            base.LayoutSubviews();
        }

        public void SetError(string errorText)
        {
            this._errorLabel.Text = errorText;

            this._bottomLine.Height().EqualTo(1);
            this._bottomLine.Width().EqualTo(100);

            AddArrangedSubview(_errorLabel);

            this.LayoutIfNeeded();
        }

        public void ClearError()
        {
            _errorLabel.Text = string.Empty;
            // RemoveArrangedSubview alone leaves the view as a visible subview, so
            // RemoveFromSuperview is also needed to take it off screen.
            RemoveArrangedSubview(_errorLabel);
            _errorLabel.RemoveFromSuperview();

            this.LayoutIfNeeded();
        }
    }
}
