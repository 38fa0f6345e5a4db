/*
 * A text field whose placeholder becomes a small label above the text when the field is focused or
 * filled. A bottom line runs under the field, and an error message can appear below it, making the
 * field taller. HasError is derived from the error label's text, so SetError and ClearError only
 * change that text and request layout. LayoutSubviews then colours and places the bottom line and
 * moves the floating label through UpdateLabels, animated or not. OnUpdateLabelsComplete then adds
 * or removes the error label and resizes the stored height constraint. Pressing return moves focus
 * to the sibling with the next tag.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.TextField
{
    public class FloatLabeledTextField : UITextField
    {
        #region protected variables

        protected UILabel FloatingLabel { get; set; }

        public string FloatingLabelText
        {
            get => FloatingLabel.Text;
            set
            {
                FloatingLabel.Text = value;
                SetFloatingLabelTextAttributesColor(FloatingLabelTextColor);
            }
        }

        public string PlaceholderText { get; set; }

        protected UILabel ErrorLabel { get; set; }

        /// <summary>
        /// Any non-empty error text counts as an error; EditingChanged empties the text, which
        /// turns this off.
        /// </summary>
        protected bool HasError => !string.IsNullOrEmpty(ErrorLabel?.Text);

        #endregion

        #region public getters/setters

        public bool IsDropdownField { get; set; }

        /// <summary>
        /// Height of the field without an error; the bottom line, the floating label and the error
        /// label are placed relative to it.
        /// </summary>
        public nfloat EditTextHeight { get; set; } = 78;

        public UIColor FloatingLabelTextColor { get; set; } = UIColor.Black.ColorWithAlpha(0.54f);

        public UIColor FloatingLabelActiveTextColor { get; set; } = Colors.RainbowBlue;

        public UIFont FloatingLabelFont { get; set; } = FontTypes.SmallParagraph;


        public UIColor BottomBorderTextColor { get; set; } = UIColor.Black.ColorWithAlpha(0.15f);

        public UIColor BottomBorderActiveTextColor { get; set; } = Colors.RainbowBlue;

        /// <summary>
        /// A value of zero or less means no length limit in the base change handler.
        /// </summary>
        public int MaxLength { get; set; } = -1;

        public UIFont ErrorLabelFont { get; set; } = FontTypes.SmallParagraph;

        public UIColor ErrorLabelTextColor { get; set; } = Colors.Red;

        public float AnimationSpeed { get; set; } = 0.3f;

        #endregion

        /// <summary>
        /// Tracks whether ErrorLabel is currently a subview, so that it is added and removed only
        /// once per change.
        /// </summary>
        bool _errorLabelAddedAsSubView;

        UIView _bottomLine;

        /// <summary>
        /// Kept so its constant can grow by the error label height and shrink back.
        /// </summary>
        FluentLayout _heightConstraint;

        FloatLabeledTextField(string id, string placeholderText, string floatingLabelText, int tag = 0, Action assertAction = null)
        {
            VerticalAlignment = UIControlContentVerticalAlignment.Bottom;

            AccessibilityIdentifier = id;
            Tag = tag;

            // Created before FloatingLabelText is set below, because that setter restyles this
            // label.
            FloatingLabel = new UILabel
            {
                Alpha = 0,
                Font = FloatingLabelFont
            };

            AddSubview(FloatingLabel);

            BackgroundColor = UIColor.White;
            FloatingLabelText = floatingLabelText;

            // Until the field is focused or filled, the placeholder shows the floating label's
            // text; PlaceholderText takes over once the label floats.
            SetPlaceholder(floatingLabelText);
            PlaceholderText = placeholderText;
            Font = Fonts.Regular_20;
            TextColor = UIColor.Black.ColorWithAlpha(0.87f);
            ClearButtonMode = UITextFieldViewMode.Never;
            _bottomLine = new UIView();
            AddSubview(_bottomLine);

            ErrorLabel = new UILabel
            {
                Font = ErrorLabelFont,
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap
            };

            TranslatesAutoresizingMaskIntoConstraints = false;
            _heightConstraint = (this).Height().EqualTo(EditTextHeight);
            this.AddConstraints(_heightConstraint);

            ReturnKeyType = UIReturnKeyType.Next;

            ShouldReturn = HandleShouldReturn;
            ShouldChangeCharacters = HandleShouldChangeCharacters;
            // Typing empties the error text, so HasError turns false.
            EditingChanged += (sender, args) =>
            {
                ErrorLabel.Text = string.Empty;
            };

            // When an action is given, it runs each time editing ends.
            if (assertAction != null)
            {
                EditingDidEnd += (sender, args) =>
                {
                    assertAction?.Invoke();
                };
            }
        }

        /// <summary>
        /// The floating resource name doubles as the accessibility identifier and is resolved to
        /// the label text; an empty name gives an empty label. The placeholder string is used as
        /// passed.
        /// </summary>
        public FloatLabeledTextField(IResourceService resourceService, string placeholderString, string floatingResourceName, int tag = 0, Action assertAction = null) : this(floatingResourceName, placeholderString, !string.IsNullOrEmpty(floatingResourceName) ? resourceService.GetString(floatingResourceName) : string.Empty, tag, assertAction)
        {
        }

        #region UITextField overrides

        public override CGRect TextRect(CGRect forBounds)
        {
            // Guards calls made while FloatingLabel is not yet set.
            if (FloatingLabel == null)
            {
                return base.TextRect(forBounds);
            }

            // Raises the text off the bottom by 10 points plus the rounded error height, e.g. a
            // one-line error gives a 30-point bottom inset.
            float extraHeight = 10;

            if (HasError)
            {
                extraHeight += GetErrorTextFieldHeight();
            }

            return InsetRect(base.TextRect(forBounds), new UIEdgeInsets(0, 0, extraHeight, 0));
        }

        public override CGRect EditingRect(CGRect forBounds)
        {
            if (FloatingLabel == null)
            {
                return base.EditingRect(forBounds);
            }

            // Uses the same inset as TextRect, so text stays in one place while it is edited and
            // while it is shown.
            float extraHeight = 10;

            if (HasError)
            {
                extraHeight += GetErrorTextFieldHeight();
            }

            return InsetRect(base.EditingRect(forBounds), new UIEdgeInsets(0, 0, extraHeight, 0));
        }

        public override CGRect ClearButtonRect(CGRect forBounds)
        {
            var originalRect = base.ClearButtonRect(forBounds);

            if (FloatingLabel == null)
            {
                return originalRect;
            }

            // Moves the clear button down by half the floating label's line height.
            return new CGRect(originalRect.X, (originalRect.Y + (FloatingLabel.Font.LineHeight / 2)), originalRect.Size.Width, originalRect.Size.Height);
        }

        #endregion

        public override void LayoutSubviews()
        {
            base.LayoutSubviews();

            // Under an error the line is 2 points thick; it stays at EditTextHeight, above the
            // error label, even when the field has grown.
            float outerEditTextBorderHeight = HasError ? 2 : 1;
            _bottomLine.Frame = new CGRect(0, (EditTextHeight - outerEditTextBorderHeight), this.Bounds.Width, outerEditTextBorderHeight);

            if (IsFirstResponder)
            {
                _bottomLine.BackgroundColor = HasError ? ErrorLabelTextColor : BottomBorderActiveTextColor;

                // The floating label should be visible while focused, so when it already is, the
                // update is applied at once; only a change of state is animated.
                bool animateHide = true;
                var isLabelVisible = FloatingLabel.Alpha == 1;

                if (animateHide == isLabelVisible)
                {
                    UpdateLabels();
                    OnUpdateLabelsComplete();
                }
                else
                {
                    UIView.Animate(AnimationSpeed, 0f, UIViewAnimationOptions.BeginFromCurrentState | UIViewAnimationOptions.CurveEaseOut,
                       () =>
                       {
                           UpdateLabels();
                       },
                       () =>
                       {
                           OnUpdateLabelsComplete();
                       });
                }
            }
            else
            {
                _bottomLine.BackgroundColor = HasError ? ErrorLabelTextColor : BottomBorderTextColor;
                // Without focus the update is always animated, and pending layout is then applied.
                UIView.Animate(AnimationSpeed, 0f, UIViewAnimationOptions.BeginFromCurrentState | UIViewAnimationOptions.CurveEaseIn,
                   () =>
                   {
                       UpdateLabels();
                   },
                   () =>
                   {
                       OnUpdateLabelsComplete();
                   });

                LayoutIfNeeded();
            }
        }

        protected virtual void UpdateLabels()
        {
            // When focused or filled, the label floats at y = 15 and the real placeholder text is
            // used; the colour is the error colour first, then the active colour when focused,
            // else the normal colour.
            if (IsFirstResponder || !string.IsNullOrEmpty(Text))
            {
                SetPlaceholder(PlaceholderText);
                var color = HasError ? ErrorLabelTextColor : IsFirstResponder ? FloatingLabelActiveTextColor : FloatingLabelTextColor;

                FloatingLabel.Alpha = 1;
                // In right-to-left layouts the label is moved so its right edge meets the field's
                // right edge; this relies on SizeToFit having sized it.
                FloatingLabel.Frame = UIApplication.SharedApplication.UserInterfaceLayoutDirection == UIUserInterfaceLayoutDirection.LeftToRight
                                      ? new CGRect(FloatingLabel.Frame.Location.X, FloatingLabel.Frame.Location.Y - (FloatingLabel.Frame.Location.Y - 15), FloatingLabel.Frame.Size.Width, FloatingLabel.Frame.Size.Height)
                                      : new CGRect(Frame.Size.Width - FloatingLabel.Frame.Size.Width, FloatingLabel.Frame.Location.Y - (FloatingLabel.Frame.Location.Y - 15), FloatingLabel.Frame.Size.Width, FloatingLabel.Frame.Size.Height);
                SetFloatingLabelTextAttributesColor(color);
            }
            else
            {
                FloatingLabel.Alpha = 0;
                // Otherwise the hidden label drops to the text line, e.g. 78 - 10 - 24 = 44 for a
                // 24-point line, so the next float moves upward.
                FloatingLabel.Frame = new CGRect(FloatingLabel.Frame.Location.X, EditTextHeight - 10 - Font.LineHeight, Frame.Size.Width, FloatingLabel.Frame.Size.Height);
                SetFloatingLabelTextAttributesColor(UIColor.Black.ColorWithAlpha(0.54f));
            }
        }

        private void OnUpdateLabelsComplete()
        {
            // Runs after UpdateLabels (after the animation when there is one) and puts the label's
            // text back as the placeholder for an empty, unfocused field.
            if (!IsFirstResponder && string.IsNullOrEmpty(Text))
            {
                SetPlaceholder(FloatingLabelText);
            }

            if (HasError)
            {
                if (!_errorLabelAddedAsSubView)
                {
                    AddSubview(ErrorLabel);
                    _errorLabelAddedAsSubView = true;
                }

                var newErrorLabelHeight = GetErrorTextFieldHeight();
                ErrorLabel.Frame = new CGRect(0, EditTextHeight, this.Bounds.Width, newErrorLabelHeight);
                ErrorLabel.TextColor = ErrorLabelTextColor;
                // Grows the field to hold the error, e.g. 78 + 40 for a two-line message.
                _heightConstraint.Constant = EditTextHeight + newErrorLabelHeight;
            }
            else
            {
                if (_errorLabelAddedAsSubView)
                {
                    ErrorLabel.RemoveFromSuperview();
                    _errorLabelAddedAsSubView = false;
                }

                _heightConstraint.Constant = EditTextHeight;
            }
        }

        protected static CGRect InsetRect(CGRect rect, UIEdgeInsets insets)
        {
            return new CGRect(rect.X + insets.Left, rect.Y + insets.Top, rect.Width - insets.Left - insets.Right, rect.Height - insets.Top - insets.Bottom);
        }

        public void SetError(string errorText)
        {
            ErrorLabel.Text = errorText;
            ErrorLabel.ApplyAllTextAttributes(-0.2, 20);
            // Pending layout is applied first, then a new pass is scheduled that sees the changed
            // HasError.
            LayoutIfNeeded();
            SetNeedsLayout();
        }

        public void ClearError()
        {
            ErrorLabel.Text = string.Empty;
            ErrorLabel.ApplyAllTextAttributes(-0.2, 20);
            LayoutIfNeeded();
            SetNeedsLayout();
        }

        float GetErrorTextFieldHeight()
        {
            var contraints = new CGSize(this.Bounds.Width, float.MaxValue);
            var expectedLabelSize = ErrorLabel.SizeThatFits(contraints);

            // Rounds the measured height up to whole 20-point lines, e.g. 27 becomes 40.
            var numberOfLines = (float)Math.Ceiling(expectedLabelSize.Height / 20);
            return (numberOfLines * 20);
        }

        bool HandleShouldReturn(UITextField textField)
        {
            var nextTag = Tag + 1;
            // Looks up the next field by Tag + 1 under the same superview; when there is none,
            // focus stays where it is.
            var nextResponder = Superview.ViewWithTag(nextTag);

            if (nextResponder != null)
            {
                nextResponder.BecomeFirstResponder();
            }

            return false;
        }

        protected virtual bool HandleShouldChangeCharacters(UITextField textField, NSRange range, string replacementString)
        {
            if (HasError)
            {
                ClearError();
            }

            // Refuses an edit when the result would be longer than MaxLength, e.g. with a limit of
            // 10 and 9 characters, pasting 3 over 1 gives 11, so the edit is refused.
            return !(MaxLength > 0 && textField.Text.Length + replacementString.Length - range.Length > MaxLength);
        }

        void SetPlaceholder(string placeholderText)
        {
            // Skips rebuilding the attributed placeholder when the text has not changed, since
            // every layout pass calls this.
            if (Placeholder != placeholderText)
            {
                Placeholder = placeholderText;
                AttributedPlaceholder = placeholderText.CreateTextAttributes(0.4, Fonts.Regular_20, UIColor.Black.ColorWithAlpha(0.54f), false, 0, 0, 24f, false);
            }
        }

        void SetFloatingLabelTextAttributesColor(UIColor color)
        {
            FloatingLabel.AttributedText = FloatingLabelText.CreateTextAttributes(-0.2, FloatingLabelFont, color, false, 0, 0, 20f, false);
            // Resizes the label to its text; UpdateLabels uses that width for right-to-left
            // placement.
            FloatingLabel.SizeToFit();
        }
    }
}
