/*
 * Draws a fixed-height section separator for discovery screens that is as wide as the screen. It
 * has an optional 0.5-point border at the top and at the bottom and an optional small grey caption
 * near the bottom-left corner. The constructor stores the options and then calls CreateLayout.
 * CreateLayout adds only the requested subviews, and CreateLayoutConstraints then constrains only
 * those that exist.
 */
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.Portable.Utilities;
using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace LantaVo.iOS.Views.Discover.Common
{
    public sealed class DiscoveryMerchantGenericSectionView : ViewBase
    {
        private readonly float _height;
        private readonly string _labelText;
        private SmallParagraphLabel _label;
        private UIView _topBorder;
        private UIView _bottomBorder;
        private readonly bool _addTopBorder;
        private readonly bool _addBottomBorder;

        /// <summary>
        /// The layout is built immediately in the constructor, because CreateLayout depends on the
        /// height, text and flag fields being set first.
        /// </summary>
        public DiscoveryMerchantGenericSectionView(string text, float height, bool addTopBorder = true, bool addBottomBorder = true) : base(false)
        {
            _height = height;
            _labelText = text;
            _addTopBorder = addTopBorder;
            _addBottomBorder = addBottomBorder;
            CreateLayout();
        }

        protected override void CreateLayout()
        {
            BackgroundColor = Colors.Background;
            // The frame uses the main screen's width and the given height, so the view has a size
            // before auto layout runs.
            var width = UIScreen.MainScreen.Bounds.Width;
            var height = _height;
            Frame = new CGRect(0, 0, width, height);

            if (_addTopBorder)
            {
                _topBorder = new UIView { BackgroundColor = Colors.MerchantDetailsSeparatorGray, TranslatesAutoresizingMaskIntoConstraints = false };
                AddSubview(_topBorder);
            }

            // A null or empty text creates no label, and _label stays null.
            if (!_labelText.IsNullOrEmpty())
            {
                _label = new SmallParagraphLabel { Text = _labelText, TextColor = UIColor.Black.ColorWithAlpha(0.54f) };
                AddSubviews(_label);
            }

            if (_addBottomBorder)
            {
                _bottomBorder = new UIView { BackgroundColor = Colors.MerchantDetailsSeparatorGray, TranslatesAutoresizingMaskIntoConstraints = false };
                AddSubview(_bottomBorder);
            }

            base.CreateLayout();
        }

        /// <summary>
        /// Uses the same flags and the null check on _label as CreateLayout, so constraints are
        /// only made for subviews that were actually created.
        /// </summary>
        protected override void CreateLayoutConstraints()
        {
            if (_addTopBorder)
            {
                AddConstraints(_topBorder.AtTopOf(this),
                    _topBorder.AtLeftOf(this),
                    _topBorder.WithSameWidth(this),
                    _topBorder.Height().EqualTo(0.5f));
            }

            if (_label != null)
            {
                // The caption sits 15 points in from the left and 10 points up from the bottom. It
                // has no width or top constraint, so it takes its natural size.
                AddConstraints(_label.AtLeftOf(this, 15),
                    _label.AtBottomOf(this, 10));
            }

            if (_addBottomBorder)
            {
                AddConstraints(_bottomBorder.AtBottomOf(this),
                    _bottomBorder.AtLeftOf(this),
                    _bottomBorder.WithSameWidth(this),
                    _bottomBorder.Height().EqualTo(0.5f));
            }
        }
    }
}
