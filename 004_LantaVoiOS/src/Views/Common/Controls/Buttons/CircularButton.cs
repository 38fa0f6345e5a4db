/*
 * Draws a fixed 48-by-48 orange button that shows a plus icon and no title, kept circular by
 * recomputing the corner radius from the frame after each layout pass.
 */
using CoreGraphics;
using LantaVo.iOS.Statics;
using UIKit;
using static Cirrious.FluentLayouts.Touch.FluentLayoutExtensions;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
    public class CircularButton : UIButton
    {
        public CircularButton()
        {
            SetupVisuals();
        }

        public override void LayoutSubviews()
        {
            base.LayoutSubviews();

            UpdateCornerRadius();
        }

        private void SetupVisuals()
        {
            // Turned off so the explicit size constraints below are not joined by autoresizing
            // constraints.
            TranslatesAutoresizingMaskIntoConstraints = false;
            BackgroundColor = Colors.WarningOrange;
            TintColor = UIColor.Black;
            SetTitle(string.Empty, UIControlState.Normal);
            SetImage(Icons.IconPlus, UIControlState.Normal);
            this.AddConstraints(
                this.Height().EqualTo(48),
                this.Width().EqualTo(48));

        }

        private void UpdateCornerRadius()
        {
            // Half the height rounds the button fully: a height of 48 gives a radius of 24.
            Layer.CornerRadius = Frame.Height / 2;
        }
    }
}
