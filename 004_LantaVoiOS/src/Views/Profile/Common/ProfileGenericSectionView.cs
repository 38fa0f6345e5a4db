/*
 * Builds a fixed-height strip as wide as the main screen, with an optional gray label near its
 * bottom-left and optional hairline borders at the top and bottom. The constructor stores its
 * arguments and then calls CreateLayout itself. Only the requested borders are created, and a
 * label is created only for non-empty text. CreateLayoutConstraints checks the same flags and the
 * null label, so it constrains only views that exist.
 */
using System.Runtime.InteropServices;
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.Portable.Utilities;
using UIKit;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.Profile.Common
{
    public sealed class ProfileGenericSectionView : ViewBase
    {
        private readonly float _height;
        private readonly string _labelText;
        private SmallParagraphLabel _label;
        private UIView _topBorder;
        private UIView _bottomBorder;
        private readonly bool _addTopBorder;
        private readonly bool _addBottomBorder;

        public ProfileGenericSectionView(string text, float height, bool addTopBorder = false, bool addBottomBorder = false) : base(false)
        {
            _height = height;
            _labelText = text;
            _addTopBorder = addTopBorder;
            _addBottomBorder = addBottomBorder;

            // Called last, because CreateLayout reads every field set above.
            CreateLayout();
        }

        protected override void CreateLayout()
        {
            BackgroundColor = Colors.Background;

            // The width comes from the main screen, not from a superview; for example, a height of
            // 100 gives a screen-wide frame 100 points tall.
            NFloat width = UIScreen.MainScreen.Bounds.Width;
            var height = _height;

            Frame = new CGRect(0, 0, width, height);

            if (_addTopBorder)
            {
                _topBorder = new UIView()
                {
                    BackgroundColor = UIColor.Black.ColorWithAlpha(0.15f),
                    TranslatesAutoresizingMaskIntoConstraints = false
                };
                AddSubview(_topBorder);
            }

            // Null or empty text leaves _label null, which skips its constraints later.
            if (!_labelText.IsNullOrEmpty())
            {
                _label = new SmallParagraphLabel
                {
                    Text = _labelText,
                    TextColor = UIColor.Black.ColorWithAlpha(0.54f)
                };
                _label.ApplyAllTextAttributes(-0.2, 20f, false);
                AddSubviews(_label);
            }

            if (_addBottomBorder)
            {
                _bottomBorder = new UIView()
                {
                    BackgroundColor = UIColor.Black.ColorWithAlpha(0.15f),
                    TranslatesAutoresizingMaskIntoConstraints = false
                };
                AddSubview(_bottomBorder);
            }

            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            if (_addTopBorder)
            {
                // Each border is a 0.5-point line spanning the full width, pinned to its own edge.
                this.AddConstraints(
                    _topBorder.AtTopOf(this),
                    _topBorder.AtLeftOf(this),
                    _topBorder.WithSameWidth(this),
                    _topBorder.Height().EqualTo(0.5f)
                );
            }

            if (_label != null)
            {
                // The label is pinned only 15 from the left and 10 from the bottom; with no right
                // or top constraint, its size follows its text.
                this.AddConstraints(
                    _label.AtLeftOf(this, 15f),
                    _label.AtBottomOf(this, 10f)
                );
            }

            if (_addBottomBorder)
            {
                this.AddConstraints(
                    _bottomBorder.AtBottomOf(this),
                    _bottomBorder.AtLeftOf(this),
                    _bottomBorder.WithSameWidth(this),
                    _bottomBorder.Height().EqualTo(0.5f)
                );
            }
        }
    }
}
