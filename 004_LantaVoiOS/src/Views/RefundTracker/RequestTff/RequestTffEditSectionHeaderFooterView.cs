/*
 * Draws a table section header with a text label on the left and a localized, right-aligned edit
 * button on the right. Taps on the button are forwarded to the caller-supplied EditAction. The tap
 * handler is attached in WillMoveToSuperview and detached in RemoveFromSuperview, and the Header
 * property pushes its value straight into the label.
 */
using System;
using UIKit;
using CommonServiceLocator;
using Cirrious.FluentLayouts.Touch;
using LantaVo.Portable.Resources;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Statics;

namespace LantaVo.iOS.Views.RefundTracker.RequestTff
{
    public class RequestTffEditSectionHeaderFooterView : UITableViewHeaderFooterView
    {
        public static string Identifier { get { return "RequestTffEditSectionHeaderFooterView"; } }
        /// <summary>
        /// Called on each edit-button tap; if it is left null, taps do nothing.
        /// </summary>
        public Action EditAction { get; set; }
        /// <summary>
        /// Resolves the service again on every read instead of caching it.
        /// </summary>
        public IResourceService ResourceService { get { return ServiceLocator.Current.GetInstance<IResourceService>(); } }

        private UILabel _headerLabel;
        private UIButton _editButton;
        private string _header;

        /// <summary>
        /// The setter updates the label at once. The getter returns the last value set, not the
        /// label's current text.
        /// </summary>
        public string Header
        {
            get { return _header; }
            set
            {
                _header = value;
                UpdateText();
            }
        }

        private void UpdateText()
        {
            _headerLabel.Text = _header;
        }

        public RequestTffEditSectionHeaderFooterView(IntPtr handle) : base(handle)
        {
            CreateLayout();
        }

        private void CreateLayout()
        {
            _headerLabel = new UILabel()
                .WithAutoLayoutEnabled();

            _editButton = new UIButton()
                .WithHorizontalAlignment(UIControlContentHorizontalAlignment.Trailing)
                .WithTitle(ResourceService.GetString("CommonEdit"), UIControlState.Normal)
                .WithTitleColor(Colors.RainbowBlue, UIControlState.Normal)
                .WithAutoLayoutEnabled();

            this.EmbedSubviews(_headerLabel, _editButton);
            CreateLayoutConstraints();
        }

        private void CreateLayoutConstraints()
        {
            // The label has no trailing constraint of its own. The button's leading edge stays at
            // least 8 points past the label's trailing edge, which keeps a long header from
            // running under the button.
            this.AddConstraints(
                _headerLabel.AtLeadingOf(this, 24),
                _headerLabel.AtTopOf(this, 8),
                _headerLabel.AtBottomOf(this, 8),
                _editButton.AtTopOf(this, 8),
                _editButton.AtTrailingOf(this, 24),
                _editButton.AtBottomOf(this, 8),
                _editButton.Leading().GreaterThanOrEqualTo(8).TrailingOf(_headerLabel)
            );
        }

        /// <summary>
        /// This runs on every move, including removal with a null superview, and each run keeps
        /// a single handler attached. Removal through a different path skips RemoveFromSuperview, so the
        /// handler is not detached.
        /// </summary>
        public override void WillMoveToSuperview(UIView newsuper)
        {
            base.WillMoveToSuperview(newsuper);
            _editButton.TouchUpInside -= _editButton_TouchUpInside;
            _editButton.TouchUpInside += _editButton_TouchUpInside;
        }

        public override void RemoveFromSuperview()
        {
            base.RemoveFromSuperview();
            // Detaches the tap handler once the view has left its superview this way, so taps no
            // longer reach EditAction.
            _editButton.TouchUpInside -= _editButton_TouchUpInside;
        }

        private void _editButton_TouchUpInside(object sender, EventArgs e)
        {
            EditAction?.Invoke();
        }
    }
}
