/*
 * Java-callable document listener that turns each of ten Java callbacks into a call to its own C#
 * handler, all sharing the sender given at construction. Each callback reads its handler once and
 * does nothing when it is null; otherwise it wraps its arguments in a matching event-args object.
 * Only the outline callback returns a value to Java, taken from the args after the handlers run.
 * __IsEmpty reports whether every handler field is null, so a caller can tell when the listener is
 * unused.
 */
using Android;
using Android.Runtime;
using IO.Pelmerel.Plugin;
using IO.Pelmerel.Plugin.Document;
using IO.Pelmerel.Xamarin.Support.Plugins.Barcode;
using Java.Interop;
using System;
using System.Collections;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Document
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.document']/interface[@name='DocumentResultListener']"
	[Register("mono/io/pelmerel/xamarin/support/plugins/document/DocumentResultListenerImplementor")]
	internal sealed class IDocumentResultListenerImplementor : global::Java.Lang.Object, global::IO.Pelmerel.Xamarin.Support.Plugins.Document.IDocumentResultListener
	{
		/// <summary>
		/// Passed unchanged as the sender of every event raised here.
		/// </summary>
		object sender;

		/// <summary>
		/// One handler field per callback; callers combine or remove delegates directly. A null
		/// field turns that callback into a no-op, or into a false return for the outline callback.
		/// </summary>
		public EventHandler<DocumentOutlineDetectedEventArgs> OnDocumentOutlineDetectedHandler;
		public EventHandler<PictureCornersDetectedEventArgs> OnPictureCornersDetectedHandler;
		public EventHandler<PictureProcessingFailureEventArgs> OnPictureProcessingFailureHandler;
		public EventHandler<PictureTransformErrorEventArgs> OnPictureTransformErrorHandler;
		public EventHandler<PictureTransformedEventArgs> OnPictureTransformedHandler;
		public EventHandler<PreviewProcessingFailureEventArgs> OnPreviewProcessingFailureHandler;
		public EventHandler<PreviewProcessingSuccessEventArgs> OnPreviewProcessingSuccessHandler;
		public EventHandler<ResultEventArgs> OnResultHandler;
		public EventHandler<TakePictureErrorEventArgs> OnTakePictureErrorHandler;
		public EventHandler OnTakePictureSuccessHandler;

		public IDocumentResultListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/pelmerel/xamarin/support/plugins/document/DocumentResultListenerImplementor", "()V"), 
				JniHandleOwnership.TransferLocalRef) 
		{
			// Runs the Java no-argument constructor on the object allocated in the base call, then
			// records sender.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Tells Java whether the outline was handled. With no handler it returns false; otherwise
		/// the args are created with true as their first argument, and the method returns whatever
		/// Handled holds after all handlers have run.
		/// </summary>
		public bool OnDocumentOutlineDetected (IList corners, bool documentShapeAndBrightnessValid)
		{
			var __h = OnDocumentOutlineDetectedHandler;
			if (__h == null)
				return false;
			var __e = new DocumentOutlineDetectedEventArgs (true, corners, documentShapeAndBrightnessValid);
			__h (sender, __e);
			return __e.Handled;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.document']/interface[@name='DocumentResultListener']/method[@name='onPictureCornersDetected' and count(parameter)=2 and parameter[1][@type='AT.Zalnelix.Pelmerel.Models.PelmerelImage'] and parameter[2][@type='java.util.List']]"
		public void OnPictureCornersDetected (global::AT.Zalnelix.Pelmerel.Models.PelmerelImage fullFrame, IList corners)
		{
			// The handler is read once into a local so it cannot change between the null check and
			// the call; every callback below does the same.
			var __h = OnPictureCornersDetectedHandler;
			if (__h != null)
				__h (sender, new PictureCornersDetectedEventArgs (fullFrame, corners));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.document']/interface[@name='DocumentResultListener']/method[@name='onPictureProcessingFailure' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.document.DocumentScanViewPlugin.DocumentError']]"
		public void OnPictureProcessingFailure (global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError error)
		{
			// The failure callbacks pass the DocumentError through unchanged, each inside its own
			// event-args type.
			var __h = OnPictureProcessingFailureHandler;
			if (__h != null)
				__h (sender, new PictureProcessingFailureEventArgs (error));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.document']/interface[@name='DocumentResultListener']/method[@name='onPictureTransformError' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.document.DocumentScanViewPlugin.DocumentError']]"
		public void OnPictureTransformError (global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError error)
		{
			var __h = OnPictureTransformErrorHandler;
			if (__h != null)
				__h (sender, new PictureTransformErrorEventArgs (error));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.document']/interface[@name='DocumentResultListener']/method[@name='onPictureTransformed' and count(parameter)=1 and parameter[1][@type='AT.Zalnelix.Pelmerel.Models.PelmerelImage']]"
		public void OnPictureTransformed (global::AT.Zalnelix.Pelmerel.Models.PelmerelImage transformedImage)
		{
			// Forwards the transformed image to handlers; nothing is returned to Java.
			var __h = OnPictureTransformedHandler;
			if (__h != null)
				__h (sender, new PictureTransformedEventArgs (transformedImage));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.document']/interface[@name='DocumentResultListener']/method[@name='onPreviewProcessingFailure' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.document.DocumentScanViewPlugin.DocumentError']]"
		public void OnPreviewProcessingFailure (global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError error)
		{
			var __h = OnPreviewProcessingFailureHandler;
			if (__h != null)
				__h (sender, new PreviewProcessingFailureEventArgs (error));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.document']/interface[@name='DocumentResultListener']/method[@name='onPreviewProcessingSuccess' and count(parameter)=1 and parameter[1][@type='AT.Zalnelix.Pelmerel.Models.PelmerelImage']]"
		public void OnPreviewProcessingSuccess (global::AT.Zalnelix.Pelmerel.Models.PelmerelImage pelmerelImage)
		{
			var __h = OnPreviewProcessingSuccessHandler;
			if (__h != null)
				__h (sender, new PreviewProcessingSuccessEventArgs (pelmerelImage));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.document']/interface[@name='DocumentResultListener']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.ScanResult']]"
		public void OnResult (global::IO.Pelmerel.Plugin.ScanResult p0)
		{
			// Takes the base ScanResult type, unlike the barcode listener, which receives a
			// BarcodeScanResult.
			var __h = OnResultHandler;
			if (__h != null)
				__h (sender, new ResultEventArgs (p0));
		}

		public void OnTakePictureError (global::Java.Lang.Throwable error)
		{
			// The Java Throwable reaches handlers as it is, wrapped in TakePictureErrorEventArgs.
			var __h = OnTakePictureErrorHandler;
			if (__h != null)
				__h (sender, new TakePictureErrorEventArgs (error));
		}

		public void OnTakePictureSuccess ()
		{
			// Uses the plain EventHandler type, so handlers get a new empty EventArgs on each
			// call.
			var __h = OnTakePictureSuccessHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		internal static bool __IsEmpty (IDocumentResultListenerImplementor value)
		{
			// True only when all ten handler fields are null; a single remaining handler keeps the
			// listener counted as in use.
			return value.OnDocumentOutlineDetectedHandler == null && value.OnPictureCornersDetectedHandler == null && value.OnPictureProcessingFailureHandler == null && value.OnPictureTransformErrorHandler == null && value.OnPictureTransformedHandler == null && value.OnPreviewProcessingFailureHandler == null && value.OnPreviewProcessingSuccessHandler == null && value.OnResultHandler == null && value.OnTakePictureErrorHandler == null && value.OnTakePictureSuccessHandler == null;
		}
	}
}
