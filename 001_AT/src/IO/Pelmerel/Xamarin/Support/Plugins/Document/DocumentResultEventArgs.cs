/*
 * Event argument classes, one for each callback of IDocumentResultListener in this namespace
 * except OnTakePictureSuccess, which has no arguments. Every constructor stores its arguments
 * without checks, so a null passes straight through to the matching property.
 */
using System;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Document
{
	/// <summary>
	/// Carries the corners and the shape-and-brightness flag of OnDocumentOutlineDetected, together
	/// with a Handled flag.
	/// </summary>
	public class DocumentOutlineDetectedEventArgs : global::System.EventArgs
	{
		bool handled;
		global::System.Collections.IList corners;
		bool documentShapeAndBrightnessValid;

		public DocumentOutlineDetectedEventArgs (bool handled, global::System.Collections.IList corners, bool documentShapeAndBrightnessValid)
		{
			this.handled = handled;
			this.corners = corners;
			this.documentShapeAndBrightnessValid = documentShapeAndBrightnessValid;
		}

		/// <summary>
		/// The only writable property in these classes, so a handler can replace the value given to
		/// the constructor.
		/// </summary>
		public bool Handled {
			get { return handled; }
			set { handled = value; }
		}
		/// <summary>
		/// A non-generic IList, matching the plugin listener's signature, so its items come out as
		/// object and must be cast, unlike the IList&lt;PointF&gt; of the module listener.
		/// </summary>
		public global::System.Collections.IList Corners {
			get { return corners; }
		}
		public bool DocumentShapeAndBrightnessValid {
			get { return documentShapeAndBrightnessValid; }
		}
	}

	/// <summary>
	/// Pairs the full frame image with the corners found on it, as passed to
	/// OnPictureCornersDetected.
	/// </summary>
	public class PictureCornersDetectedEventArgs : global::System.EventArgs
	{
		global::AT.Zalnelix.Pelmerel.Models.PelmerelImage fullFrame;
		global::System.Collections.IList corners;

		public PictureCornersDetectedEventArgs (global::AT.Zalnelix.Pelmerel.Models.PelmerelImage fullFrame, global::System.Collections.IList corners)
		{
			this.fullFrame = fullFrame;
			this.corners = corners;
		}

		public global::AT.Zalnelix.Pelmerel.Models.PelmerelImage FullFrame {
			get { return fullFrame; }
		}
		public global::System.Collections.IList Corners {
			get { return corners; }
		}
	}

	/// <summary>
	/// This class, PictureTransformErrorEventArgs and PreviewProcessingFailureEventArgs hold the
	/// same DocumentScanViewPlugin.DocumentError type, so only the class tells which stage failed.
	/// </summary>
	public class PictureProcessingFailureEventArgs : global::System.EventArgs
	{
		global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError error;

		public PictureProcessingFailureEventArgs (global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError error)
		{
			this.error = error;
		}

		public global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError Error {
			get { return error; }
		}
	}

	public class PictureTransformErrorEventArgs : global::System.EventArgs
	{
		global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError error;

		public PictureTransformErrorEventArgs (global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError error)
		{
			this.error = error;
		}

		public global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError Error {
			get { return error; }
		}
	}

	/// <summary>
	/// Holds the image produced by OnPictureTransformed.
	/// </summary>
	public class PictureTransformedEventArgs : global::System.EventArgs
	{
		global::AT.Zalnelix.Pelmerel.Models.PelmerelImage transformedImage;

		public PictureTransformedEventArgs (global::AT.Zalnelix.Pelmerel.Models.PelmerelImage transformedImage)
		{
			this.transformedImage = transformedImage;
		}

		public global::AT.Zalnelix.Pelmerel.Models.PelmerelImage TransformedImage {
			get { return transformedImage; }
		}
	}

	public class PreviewProcessingFailureEventArgs : global::System.EventArgs
	{
		global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError error;

		public PreviewProcessingFailureEventArgs (global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError error)
		{
			this.error = error;
		}

		public global::IO.Pelmerel.Plugin.Document.DocumentScanViewPlugin.DocumentError Error {
			get { return error; }
		}
	}

	public class PreviewProcessingSuccessEventArgs : global::System.EventArgs
	{
		global::AT.Zalnelix.Pelmerel.Models.PelmerelImage pelmerelImage;

		public PreviewProcessingSuccessEventArgs (global::AT.Zalnelix.Pelmerel.Models.PelmerelImage pelmerelImage)
		{
			this.pelmerelImage = pelmerelImage;
		}

		public global::AT.Zalnelix.Pelmerel.Models.PelmerelImage PelmerelImage {
			get { return pelmerelImage; }
		}
	}

	/// <summary>
	/// Holds the base ScanResult, so a handler that needs a specific result type has to check or
	/// cast it.
	/// </summary>
	public class ResultEventArgs : global::System.EventArgs
	{
		global::IO.Pelmerel.Plugin.ScanResult result;

		public ResultEventArgs (global::IO.Pelmerel.Plugin.ScanResult result)
		{
			this.result = result;
		}

		public global::IO.Pelmerel.Plugin.ScanResult Result {
			get { return result; }
		}
	}

	/// <summary>
	/// Holds a Java Throwable rather than a DocumentError, matching OnTakePictureError.
	/// </summary>
	public class TakePictureErrorEventArgs : global::System.EventArgs
	{
		global::Java.Lang.Throwable error;

		public TakePictureErrorEventArgs (global::Java.Lang.Throwable error)
		{
			this.error = error;
		}

		public global::Java.Lang.Throwable Error {
			get { return error; }
		}
	}
}
