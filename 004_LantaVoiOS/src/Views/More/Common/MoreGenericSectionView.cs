/*
 * Draws a full-screen-width strip of fixed height with an optional wrapping gray caption and
 * optional 1-point hairlines at the top and bottom. The constructor stores every option and then
 * builds the view. CreateLayout adds only the subviews that were requested.
 * CreateLayoutConstraints pins them using the same flags, and for the label it checks whether the
 * label exists. A null or empty text gives a strip that has only borders.
 */
using CoreGraphics;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.Portable.Utilities;
using UIKit;
using Colors = LantaVo.iOS.Statics.Colors;

namespace LantaVo.iOS.Views.More.Common
{
    public sealed class MoreGenericSectionView : ViewBase
    {
        #region Fields
        private readonly float _height;
        private readonly string _labelText;
        private SmallParagraphLabel _label;
        private UIView _topBorder;
        private UIView _bottomBorder;
        private readonly bool _addTopBorder;
        private readonly bool _addBottomBorder;
        private readonly UITextAlignment _labelAlignment;
        private readonly int _fontSize;
        /// <summary>
        /// A stack-view alignment value used only to choose where the label sits vertically.
        /// </summary>
        private readonly UIStackViewAlignment _verticalAlignment;
        #endregion

        #region Constructors
        public MoreGenericSectionView(string text, float height, bool addTopBorder = true, bool addBottomBorder = true,
            UITextAlignment labelAlignment = UITextAlignment.Natural, int fontSize = 15,
            UIStackViewAlignment vAlignment  = UIStackViewAlignment.Center) : base(false)
        {
            this._height = height;
            _labelText = text;
            _addTopBorder = addTopBorder;
            _addBottomBorder = addBottomBorder;
            _labelAlignment = labelAlignment;
            _fontSize = fontSize;
            _verticalAlignment = vAlignment;
            // Must run after all fields are assigned, because layout creation reads every one of
            // them.
            CreateLayout();
        }
        #endregion

        #region Methods Overrides
        protected override void CreateLayout()
        {
            BackgroundColor = Colors.Background;
            // The width comes from the main screen rather than from a superview, so a height of 44
            // gives the frame (0, 0, screen width, 44).
            var width = UIScreen.MainScreen.Bounds.Width;
            float y = _height;
            Frame = new CGRect(0, 0, width,y);
            if (_addTopBorder)
            {
                // A 15%-black line whose position comes from constraints rather than from its
                // autoresizing mask.
                _topBorder = new UIView { BackgroundColor = UIColor.Black.ColorWithAlpha(0.15f), TranslatesAutoresizingMaskIntoConstraints = false };
                AddSubview(_topBorder);
            }
            // With no text, _label stays null, and CreateLayoutConstraints skips it for that
            // reason.
            if (!_labelText.IsNullOrEmpty())
            {
                // Lines = 0 with word wrapping lets long captions wrap onto as many lines as
                // needed, within the label's horizontal margins.
                _label = new SmallParagraphLabel
                {
                    Font = UIFont.SystemFontOfSize(_fontSize),
                    Text = _labelText,
                    TextColor = UIColor.Black.ColorWithAlpha(0.54f),
                    TextAlignment = _labelAlignment,
                    LineBreakMode = UILineBreakMode.WordWrap,
                    Lines = 0
                };
                    
                AddSubview(_label);
            }
            
            if (_addBottomBorder)
            {
                _bottomBorder = new UIView { BackgroundColor = UIColor.Black.ColorWithAlpha(0.15f), TranslatesAutoresizingMaskIntoConstraints = false };
                AddSubview(_bottomBorder);
            }
            // Called after the subviews are added, so the base layout step runs with them already
            // in place.
            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            if (_addTopBorder)
            {
                // The top border sits 5 points below the top edge, spans the full width and is 1
                // point tall.
                this.AddConstraints(_topBorder.AtTopOf(this, 5), _topBorder.AtLeftOf(this), _topBorder.WithSameWidth(this), _topBorder.Height().EqualTo(1));
            }

            if (_label != null)
            {
                // The margins are uneven: 15 points on the left and 25 on the right.
                this.AddConstraints(
                    _label.AtLeftOf(this, 15),
                    _label.AtRightOf(this, 25));
                // Top puts the label 15 points below the top edge, and Bottom puts it 15 points
                // above the bottom edge. Any other value, such as Center or Fill, centers it
                // vertically.
                switch (_verticalAlignment)
                {
                    case UIStackViewAlignment.Top:
                        this.AddConstraints(_label.AtTopOf(this, 15));
                        break;
                    case UIStackViewAlignment.Bottom:
                        this.AddConstraints(_label.AtBottomOf(this, 15));
                        break;
                    default:
                        this.AddConstraints(_label.WithSameCenterY(this));
                        break;
                }
            }

            if (_addBottomBorder)
            {
                // Unlike the top border, the bottom border sits flush with the bottom edge, with
                // no offset.
                this.AddConstraints(_bottomBorder.AtBottomOf(this), _bottomBorder.AtLeftOf(this), _bottomBorder.WithSameWidth(this), _bottomBorder.Height().EqualTo(1));
            }
        }
        #endregion

    }
}
