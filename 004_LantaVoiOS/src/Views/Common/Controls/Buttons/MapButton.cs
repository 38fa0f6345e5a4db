/*
 * Builds a rounded RainbowBlue button with a map icon, an uppercased localized title in white and
 * a drop shadow. The shadow's color tracks the enabled state: RainbowBlue when enabled, clear when
 * disabled.
 */
using System;
using CommonServiceLocator;
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
    public class MapButton : UIButton
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the service is already resolved
        /// when the title is looked up.
        /// </summary>
        IResourceService _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();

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

        public MapButton()
        {
            HorizontalAlignment = UIControlContentHorizontalAlignment.Center;
            BackgroundColor = Colors.RainbowBlue;
            SetImage(UIImage.FromBundle("icon-map"), UIControlState.Normal);
            TitleEdgeInsets = new UIEdgeInsets(0, 8, 0, 0);
            SetTitleColor(UIColor.White, UIControlState.Normal);
            // The highlighted title is white at half opacity.
            SetTitleColor(UIColor.White.ColorWithAlpha(0.5f), UIControlState.Highlighted);
            TitleLabel.Font = Fonts.Semibold_13;
            SetTitle(_resourceService.GetString("CommonButtonMap").ToUpper(), UIControlState.Normal);
            Layer.CornerRadius = 21;
            ClipsToBounds = true;
            Layer.ShadowRadius = 2;
            Layer.ShadowOpacity = 0.3f;
            Layer.ShadowOffset = new CGSize(width: 0, height: 4);
            // This sets the same layer flag as ClipsToBounds; setting it to false last keeps the
            // shadow visible outside the bounds.
            Layer.MasksToBounds = false;
        }
    }
}
