// Stands in for the Xamarin.iOS frameworks that the 002 binding's files import (using lines) but whose types no
// file calls: CoreVideo, CoreMedia, Metal, MetalKit, CoreML, Vision, CoreImage, CoreMotion, CoreText, IOSurface,
// Accelerate, UniformTypeIdentifiers, AuthenticationServices, GameKit, NaturalLanguage, SpriteKit. Each namespace
// holds only a marker, so that the using lines resolve.
namespace CoreVideo { internal static class Framework { } }
namespace CoreMedia { internal static class Framework { } }
namespace Metal { internal static class Framework { } }
namespace MetalKit { internal static class Framework { } }
namespace CoreML { internal static class Framework { } }
namespace Vision { internal static class Framework { } }
namespace CoreImage { internal static class Framework { } }
namespace CoreMotion { internal static class Framework { } }
namespace CoreText { internal static class Framework { } }
namespace IOSurface { internal static class Framework { } }
namespace Accelerate { internal static class Framework { } }
namespace UniformTypeIdentifiers { internal static class Framework { } }
namespace AuthenticationServices { internal static class Framework { } }
namespace GameKit { internal static class Framework { } }
namespace NaturalLanguage { internal static class Framework { } }
namespace SpriteKit { internal static class Framework { } }
