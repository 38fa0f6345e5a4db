/*
 * Builds a rounded RainbowBlue button with a directions icon and a soft drop shadow whose color
 * follows the enabled state: RainbowBlue when enabled, clear when disabled.
 */
using CommonServiceLocator;
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
    public class DirectionsButton : UIButton
    {
        IResourceService _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();

        /// <summary>
        /// The constructor sets no shadow color, so the shadow color comes from this setter once
        /// Enabled is assigned.
        /// </summary>
        public override bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;

                if(value)
                {
                    Layer.ShadowColor = Colors.RainbowBlue.CGColor;
                }
                else
                {
                    Layer.ShadowColor = UIColor.Clear.CGColor;
                }
            }
        }

        public DirectionsButton()
        { 
            HorizontalAlignment = UIControlContentHorizontalAlignment.Center;
            BackgroundColor = Colors.RainbowBlue;
            SetImage(UIImage.FromBundle("icon-directions"), UIControlState.Normal);
            Layer.CornerRadius = 30;
            ClipsToBounds = true;
            Layer.ShadowRadius = 2;
            Layer.ShadowOpacity = 0.3f;
            Layer.ShadowOffset = new CGSize(width: 0, height: 4);
            // ClipsToBounds and MasksToBounds control the same layer flag, so this later false
            // wins and lets the shadow draw outside the rounded bounds.
            Layer.MasksToBounds = false;
        }
    }
}
