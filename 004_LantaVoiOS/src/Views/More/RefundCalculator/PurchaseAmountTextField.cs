/*
 * A purchase amount field built on FloatLabeledTextField that adds two labels. On the left a
 * currency symbol sits before the typed text, and on the right a floating label shows the
 * converted amount. Both labels are created at the end of the constructor and positioned by
 * frames. Their setters and UpdateLabels recompute those frames, and the text and editing rects
 * are pushed right so typed text clears the currency symbol.
 */
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Controls.TextField;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.More.RefundCalculator
{
    public class PurchaseAmountTextField : FloatLabeledTextField
    {
        protected UILabel FloatingRightLabel { get; set; }
        public string FloatingRightLabelText
        {
            get
            {
                return FloatingRightLabel.Text;
            }
            set
            {
                FloatingRightLabel.Text = value;
                FloatingRightLabel.SizeToFit();
                // Mirrors the floating label's position from the right edge. For example, a 345
                // wide field whose floating label starts at x 0 and is 120 wide puts this label at
                // x 225.
                FloatingRightLabel.Frame = new CGRect(Bounds.Width - FloatingLabel.Frame.Location.X - FloatingLabel.Frame.Size.Width, FloatingRightLabel.Font.LineHeight, FloatingRightLabel.Frame.Size.Width, FloatingRightLabel.Frame.Size.Height);
            }
        }

        protected Headline2Label CurrencyLabel { get; set; }
        public string CurrencyLabelText
        {
            get
            {
                return CurrencyLabel.Text;
            }
            set
            {
                CurrencyLabel.Text = value;
                CurrencyLabel.SizeToFit();
                // The symbol sits 30 points below one line of the floating label's font, at the
                // left edge.
                CurrencyLabel.Frame = new CGRect(0, FloatingLabel.Font.LineHeight + 30, CurrencyLabel.Frame.Size.Width, CurrencyLabel.Frame.Size.Height);
                // The currency label's width can change with a new symbol, so the label frames are
                // laid out again.
                UpdateLabels();
            }
        }

        public PurchaseAmountTextField(IResourceService resourceService, string placeholderResourceName, string floatingResourceName, int tag = 0) : base(resourceService, placeholderResourceName, floatingResourceName, tag)
        {
            this.TextColor = UIColor.Black;

            Font = FontTypes.Headline2;
            KeyboardType = UIKeyboardType.DecimalPad;
            ClearButtonMode = UITextFieldViewMode.WhileEditing;
            AutocapitalizationType = UITextAutocapitalizationType.None;
            // Taller than a default field so the Headline2 text and the floating label above it
            // both fit.
            EditTextHeight = 98f;

            AddConvertedAmountLabel();
        }

        public override CGRect EditingRect(CGRect forBounds)
        {
            // CurrencyLabel is assigned only at the end of the constructor, so calls made before
            // that fall back to the base rect.
            if (CurrencyLabel == null)
            {
                return base.EditingRect(forBounds);
            }

            // Indents the text by the symbol's width plus 10 points. A 20 point wide symbol starts
            // the text 30 points in.
            return InsetRect(base.EditingRect(forBounds), new UIEdgeInsets(0, CurrencyLabel.Frame.Size.Width+10, 0, 0));
        }

        public override CGRect TextRect(CGRect forBounds)
        {
            if (CurrencyLabel == null)
            {
                // Uses the base editing rect here as well, so text that is not being edited sits
                // where it does while editing.
                return base.EditingRect(forBounds);
            }

            return InsetRect(base.EditingRect(forBounds), new UIEdgeInsets(0, CurrencyLabel.Frame.Size.Width+10, 0, 0));
        }

        protected override void UpdateLabels()
        {
            // Runs on every label refresh; here the right label takes the floating label's size
            // and a fixed top of 15.
            FloatingRightLabel.Frame = new CGRect(Bounds.Width - FloatingLabel.Frame.Location.X - FloatingLabel.Frame.Size.Width, 15, FloatingLabel.Frame.Size.Width, FloatingLabel.Frame.Size.Height);
            CurrencyLabel.Frame = new CGRect(0, FloatingLabel.Font.LineHeight + 30, CurrencyLabel.Frame.Size.Width, CurrencyLabel.Frame.Size.Height);

            // Placed after the label frames are set, so the base refresh runs with them already
            // positioned.
            base.UpdateLabels();
        }

        private void AddConvertedAmountLabel()
        {
            FloatingRightLabel = new UILabel
            {
                Font = FloatingLabelFont,
                TextColor = UIColor.Black.ColorWithAlpha(0.54f),
                TextAlignment = UITextAlignment.Right,
                Lines = 1,
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            CurrencyLabel = new Headline2Label
            {
                TranslatesAutoresizingMaskIntoConstraints = true,
                TextColor = UIColor.Black.ColorWithAlpha(0.54f)
            };

            AddSubviews(FloatingRightLabel, CurrencyLabel);
        }
    }
}
