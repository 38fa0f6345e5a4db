using System;
using UIKit;

namespace LantaVo.iOS.Views.Common.Views
{
    /// <summary>
    /// Image view clipped to a circle, or to a capsule when it is not square.
    /// </summary>
    public class RoundImageView : UIImageView
    {
        public override void LayoutSubviews()
        {
            base.LayoutSubviews();

            Layer.CornerRadius = (nfloat)Math.Min(Bounds.Width, Bounds.Height) / 2;
            ClipsToBounds = true;
        }
    }
}
