/*
 * Declares the callbacks through which Java code reports the steps of a document scan to managed
 * code. They cover outline detection on the preview, taking a picture, detecting its corners and
 * transforming it, failures at each stage, and a final DocumentResult. Each method's Register
 * attribute gives the Java method name and JNI signature that the bridge binds it to, and the
 * invoker type named on the interface wraps Java objects that implement it.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document
{
	/// <summary>
	/// Gets the steps and the result of the document module.
	/// </summary>
	[Register ("at/zalnelix/pelmerelxamarin/support/modules/document/DocumentResultListener", "", "AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document.IDocumentResultListenerInvoker")]
	public partial interface IDocumentResultListener : IDisposable, IJavaObject {
		/// <summary>
		/// The signature (Ljava/util/List;Z)Z takes a list and a boolean and returns a boolean, so
		/// the implementer's answer goes back to Java.
		/// </summary>
		[Register ("onDocumentOutlineDetected", "(Ljava/util/List;Z)Z", "")]
		bool OnDocumentOutlineDetected (global::System.Collections.Generic.IList<global::Android.Graphics.PointF> corners, bool documentShapeAndBrightnessValid);

		[Register ("onPictureCornersDetected", "(Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/util/List;)V", "")]
		void OnPictureCornersDetected (global::AT.Zalnelix.Pelmerel.Models.PelmerelImage fullFrame, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> corners);

		/// <summary>
		/// Shares the DocumentError type with OnPictureTransformError and
		/// OnPreviewProcessingFailure, so only the method that is called tells which stage failed.
		/// </summary>
		[Register ("onPictureProcessingFailure", "(Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;)V", "")]
		void OnPictureProcessingFailure (global::AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError error);

		[Register ("onPictureTransformError", "(Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;)V", "")]
		void OnPictureTransformError (global::AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError error);

		[Register ("onPictureTransformed", "(Lat/zalnelix/pelmerel/models/PelmerelImage;)V", "")]
		void OnPictureTransformed (global::AT.Zalnelix.Pelmerel.Models.PelmerelImage transformedImage);

		[Register ("onPreviewProcessingFailure", "(Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;)V", "")]
		void OnPreviewProcessingFailure (global::AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError error);

		[Register ("onPreviewProcessingSuccess", "(Lat/zalnelix/pelmerel/models/PelmerelImage;)V", "")]
		void OnPreviewProcessingSuccess (global::AT.Zalnelix.Pelmerel.Models.PelmerelImage pelmerelImage);

		[Register ("onResult", "(Lat/zalnelix/pelmerel/modules/document/DocumentResult;)V", "")]
		void OnResult (global::AT.Zalnelix.Pelmerel.Modules.Document.DocumentResult scanResult);

		/// <summary>
		/// Receives a Java Throwable rather than a DocumentError.
		/// </summary>
		[Register ("onTakePictureError", "(Ljava/lang/Throwable;)V", "")]
		void OnTakePictureError (global::Java.Lang.Throwable error);

		[Register ("onTakePictureSuccess", "()V", "")]
		void OnTakePictureSuccess ();
	}
}
