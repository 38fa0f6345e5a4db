/*
 * Binds an Objective-C delegate protocol through which a scan view plugin reports feedback: visual
 * feedback and brightness events, cutout visibility changes, and result beep, blink and vibrate
 * triggers. Every member carries [Abstract], so an implementer must provide all six. Each callback
 * receives the plugin instance first, letting one delegate serve several plugins.
 */
using Foundation;
using ObjCRuntime;
using UIKit;

namespace Pelmerel.SDK.NET.iOS
{
	/// <summary>
	/// Left empty on purpose: the binding generator fills this I-prefixed interface with the
	/// protocol's members, so APIs can accept any conforming object rather than only subclasses of
	/// the model class.
	/// </summary>
	interface IALScanViewPluginDelegate { }

	// @protocol ALScanViewPluginDelegate
	[Protocol, Model]
	[BaseType (typeof(NSObject))]
	interface ALScanViewPluginDelegate
	{
		// @required -(void)scanViewPlugin:(ALScanViewPlugin * _Nonnull)scanViewPlugin visualFeedbackReceived:(ALEvent * _Nonnull)event;
		[Abstract]
		[Export ("scanViewPlugin:visualFeedbackReceived:")]
		void VisualFeedbackReceived (ALScanViewPlugin scanViewPlugin, ALEvent @event);

		// @required -(void)scanViewPluginResultBeepTriggered:(ALScanViewPlugin * _Nonnull)scanViewPlugin;
		[Abstract]
		[Export ("scanViewPluginResultBeepTriggered:")]
		void ScanViewPluginResultBeepTriggered (ALScanViewPlugin scanViewPlugin);

		// @required -(void)scanViewPluginResultBlinkTriggered:(ALScanViewPlugin * _Nonnull)scanViewPlugin;
		[Abstract]
		[Export ("scanViewPluginResultBlinkTriggered:")]
		void ScanViewPluginResultBlinkTriggered (ALScanViewPlugin scanViewPlugin);

		// @required -(void)scanViewPluginResultVibrateTriggered:(ALScanViewPlugin * _Nonnull)scanViewPlugin;
		[Abstract]
		[Export ("scanViewPluginResultVibrateTriggered:")]
		void ScanViewPluginResultVibrateTriggered (ALScanViewPlugin scanViewPlugin);

		// @required -(void)scanViewPlugin:(ALScanViewPlugin * _Nonnull)scanViewPlugin brightnessUpdated:(ALEvent * _Nonnull)event;
		[Abstract]
		[Export ("scanViewPlugin:brightnessUpdated:")]
		void BrightnessUpdated (ALScanViewPlugin scanViewPlugin, ALEvent @event);

		// @required -(void)scanViewPlugin:(ALScanViewPlugin * _Nonnull)scanViewPlugin cutoutVisibilityChanged:(ALEvent * _Nonnull)event;
		[Abstract]
		[Export ("scanViewPlugin:cutoutVisibilityChanged:")]
		void CutoutVisibilityChanged (ALScanViewPlugin scanViewPlugin, ALEvent @event);
	}
}
