using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS
{
    // @interface ALVisualization : NSObject
    [BaseType(typeof(NSObject))]
    interface ALVisualization
    {
        // @property (nonatomic, strong) NSArray<NSArray<NSNumber *> *> * contours;
        [Export("contours", ArgumentSemantic.Strong)]
        NSArray<NSNumber>[] Contours { get; set; }

        // @property (nonatomic, strong) NSArray<NSArray<NSArray<NSNumber *> *> *> * _Nullable contourPoints;
        [NullAllowed, Export("contourPoints", ArgumentSemantic.Strong)]
        NSArray<NSArray<NSNumber>>[] ContourPoints { get; set; }

        // @property (nonatomic, strong) NSArray<NSNumber *> * textRect;
        [Export("textRect", ArgumentSemantic.Strong)]
        NSNumber[] TextRect { get; set; }
    }
}
