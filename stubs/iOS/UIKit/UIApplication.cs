// Stands in for Xamarin.iOS UIKit.UIApplication and UIGraphics. One shared application; UIGraphics keeps a stack of
// image contexts whose image is a blank one of the context's size.
using System;
using System.Collections.Generic;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    public partial class UIApplication : UIResponder
    {
        static UIApplication _shared;

        internal static UIResponder FirstResponder { get; set; }

        public static UIApplication SharedApplication => _shared ??= new UIApplication();
    }

    public static partial class UIGraphics
    {
        static readonly Stack<CGContext> Contexts = new Stack<CGContext>();

        internal static UIColor FillColor { get; set; }

        public static void BeginImageContext(CGSize size) => Contexts.Push(new CGContext(size));

        public static void BeginImageContextWithOptions(CGSize size, bool opaque, nfloat scale) => Contexts.Push(new CGContext(size));

        public static CGContext GetCurrentContext() => Contexts.Count == 0 ? null : Contexts.Peek();

        public static UIImage GetImageFromCurrentImageContext()
            => Contexts.Count == 0 ? null : new UIImage(new CGImage((nint)Contexts.Peek().Size.Width, (nint)Contexts.Peek().Size.Height));

        public static void EndImageContext()
        {
            if (Contexts.Count > 0)
                Contexts.Pop();
        }

        public static void BeginPDFContext(NSMutableData data, CGRect bounds, NSDictionary documentInfo) => Contexts.Push(new CGContext(bounds.Size));

        public static void BeginPDFPage()
        {
        }

        public static void EndPDFContent() => EndImageContext();
    }
}
