// Stands in for Xamarin.iOS CoreAnimation: CALayer, CAGradientLayer, CAShapeLayer. A layer keeps what is set on it
// and its sublayers; nothing is rendered.
using System;
using System.Collections.Generic;
using CoreGraphics;
using Foundation;

namespace CoreAnimation
{
    [Flags]
    public enum CACornerMask : ulong
    {
        MinXMinYCorner = 1,
        MaxXMinYCorner = 2,
        MinXMaxYCorner = 4,
        MaxXMaxYCorner = 8,
    }

    public class CALayer : NSObject
    {
        readonly List<CALayer> _sublayers = new List<CALayer>();

        public virtual CGRect Frame { get; set; }
        /// <summary>
        /// Bounds origin is always zero here and setting bounds keeps the frame origin; in Core
        /// Animation the position stays fixed instead, so with the default centred anchor point a
        /// new size moves the frame origin.
        /// </summary>
        public virtual CGRect Bounds { get => new CGRect(CGPoint.Empty, Frame.Size); set => Frame = new CGRect(Frame.Location, value.Size); }
        public virtual CGColor BackgroundColor { get; set; }
        public virtual CGColor BorderColor { get; set; }
        public virtual nfloat BorderWidth { get; set; }
        public virtual nfloat CornerRadius { get; set; }
        public virtual CACornerMask MaskedCorners { get; set; } = (CACornerMask)15;
        public virtual bool MasksToBounds { get; set; }
        public virtual float Opacity { get; set; } = 1;
        public virtual CGColor ShadowColor { get; set; }
        public virtual CGSize ShadowOffset { get; set; } = new CGSize(0, -3);
        public virtual float ShadowOpacity { get; set; }
        public virtual nfloat ShadowRadius { get; set; } = 3;
        public virtual CALayer Mask { get; set; }
        public virtual CALayer SuperLayer { get; private set; }
        public virtual CALayer[] Sublayers => _sublayers.ToArray();

        public virtual void AddSublayer(CALayer layer) => InsertSublayer(layer, _sublayers.Count);

        public virtual void InsertSublayer(CALayer layer, int index)
        {
            layer.RemoveFromSuperLayer();
            _sublayers.Insert(Math.Min(index, _sublayers.Count), layer);
            layer.SuperLayer = this;
        }

        public virtual void InsertSublayerBelow(CALayer layer, CALayer sibling)
        {
            var index = _sublayers.IndexOf(sibling);
            InsertSublayer(layer, index < 0 ? 0 : index);
        }

        public virtual void RemoveFromSuperLayer()
        {
            SuperLayer?._sublayers.Remove(this);
            SuperLayer = null;
        }

        /// <summary>
        /// Draws nothing, unlike Core Animation, which renders the layer tree into the context.
        /// </summary>
        public virtual void RenderInContext(CGContext ctx)
        {
        }
    }

    public class CAGradientLayer : CALayer
    {
        public virtual CGColor[] Colors { get; set; }
        public virtual NSNumber[] Locations { get; set; }
        public virtual CGPoint StartPoint { get; set; } = new CGPoint(0.5f, 0f);
        public virtual CGPoint EndPoint { get; set; } = new CGPoint(0.5f, 1f);
    }

    public class CAShapeLayer : CALayer
    {
        public virtual CGPath Path { get; set; }
        public virtual CGColor FillColor { get; set; }
        public virtual CGColor StrokeColor { get; set; }
        public virtual nfloat LineWidth { get; set; } = 1;
        public virtual NSNumber[] LineDashPattern { get; set; }
    }

    public class CALayerDelegate : NSObject
    {
    }
}
