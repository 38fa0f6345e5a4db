/*
 * Declares the callbacks of the document scan view plugin through which Java reports outline
 * detection, picture capture, corner detection, transformation, their failures and the final
 * result. It mirrors the listener in AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document but
 * differs in three ways. It takes a non-generic IList for corners,
 * DocumentScanViewPlugin.DocumentError for failures and the base ScanResult in OnResult.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Document
{
	/// <summary>
	/// Gets the steps and the result of the document scan view plugin.
	/// </summary>
	[Register ("io/pelmerel/xamarin/support/plugins/document/DocumentResultListener", "", "")]
	public partial interface IDocumentResultListener : IDisposable, IJavaObject {
		/// <summary>
		/// Returns a boolean to Java, as the Z at the end of the JNI signature shows.
		/// </summary>
		[Register ("onDocumentOutlineDetected", "(Ljava/util/List;Z)Z", "")]
		bool OnDocumentOutlineDetected (global::System.Collections.IList corners, bool documentShapeAndBrightnessValid);

		[Register ("onPictureCornersDetected", "(Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/util/List;)V", "")]
		void OnPictureCornersDetected (global::AT.Zalnelix.Pelmerel.Models.PelmerelImage fullFrame, global::System.Collections.IList corners);

		[Register ("onPictureProcessingFailure", "(Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentError;)V", "")]
		void OnPictureProcessingFailure (global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError error);

		[Register ("onPictureTransformError", "(Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentError;)V", "")]
		void OnPictureTransformError (global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError error);

		[Register ("onPictureTransformed", "(Lat/zalnelix/pelmerel/models/PelmerelImage;)V", "")]
		void OnPictureTransformed (global::AT.Zalnelix.Pelmerel.Models.PelmerelImage transformedImage);

		[Register ("onPreviewProcessingFailure", "(Lio/pelmerel/plugin/document/DocumentScanViewPlugin$DocumentError;)V", "")]
		void OnPreviewProcessingFailure (global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError error);

		[Register ("onPreviewProcessingSuccess", "(Lat/zalnelix/pelmerel/models/PelmerelImage;)V", "")]
		void OnPreviewProcessingSuccess (global::AT.Zalnelix.Pelmerel.Models.PelmerelImage pelmerelImage);

		/// <summary>
		/// Java may pass any io/pelmerel/plugin/ScanResult, so the implementer receives the base
		/// type and must narrow it itself.
		/// </summary>
		[Register ("onResult", "(Lio/pelmerel/plugin/ScanResult;)V", "")]
		void OnResult (global::IO.Pelmerel.Plugin.ScanResult p0);

		[Register ("onTakePictureError", "(Ljava/lang/Throwable;)V", "")]
		void OnTakePictureError (global::Java.Lang.Throwable error);

		/// <summary>
		/// The signature ()V means the call carries no data and returns nothing.
		/// </summary>
		[Register ("onTakePictureSuccess", "()V", "")]
		void OnTakePictureSuccess ();
	}
}
