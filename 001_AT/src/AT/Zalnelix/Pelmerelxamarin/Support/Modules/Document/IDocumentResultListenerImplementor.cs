/*
 * Java-visible document scan listener that maps each of its ten callbacks to a .NET event handler
 * field. Every callback copies its handler to a local, does nothing if the handler is null, and
 * otherwise calls it with the stored sender and new event args built from the callback's
 * arguments. `OnDocumentOutlineDetected` is the only callback that returns a value: the args'
 * `Handled` flag, or false when no handler is attached. `__IsEmpty` reports whether all ten
 * handler fields are unset.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Runtime;
using AT.Zalnelix.Pelmerel.Models;
using AT.Zalnelix.Pelmerel.Modules.Document;
using DocumentError = AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError;
using Java.Lang;
using Java.Interop;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document
{
    /// <summary>
    /// Registered under the name of a Java class that the runtime implements with a callback into
    /// this type.
    /// </summary>
    [global::Android.Runtime.Register ("mono/at/zalnelix/pelmerelxamarin/support/modules/document/DocumentResultListenerImplementor")]
    internal sealed class IDocumentResultListenerImplementor : global::Java.Lang.Object, IDocumentResultListener {

        /// <summary>
        /// Event source passed to every handler; set once in the constructor.
        /// </summary>
        object sender;

        /// <summary>
        /// Handler fields, one per callback, attached and detached from outside; a null field turns
        /// its callback into a no-op.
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

        /// <summary>
        /// Creates the Java peer through its no-argument constructor before storing sender.
        /// </summary>
        public IDocumentResultListenerImplementor (object sender)
            : base (
                JNIEnv.StartCreateInstance ("mono/at/zalnelix/pelmerelxamarin/support/modules/document/DocumentResultListenerImplementor", "()V"),
                JniHandleOwnership.TransferLocalRef)
        {
            JNIEnv.FinishCreateInstance (Handle, "()V");
            this.sender = sender;
        }

        /// <summary>
        /// The args are built with true as their first constructor argument. Whatever Handled holds
        /// after the handler returns is passed back to Java, so a handler can change the answer by
        /// setting it.
        /// </summary>
        public bool OnDocumentOutlineDetected (IList<PointF> corners, bool documentShapeAndBrightnessValid)
        {
            var handler = OnDocumentOutlineDetectedHandler;
            if (handler != null) {
                var args = new DocumentOutlineDetectedEventArgs (true, corners, documentShapeAndBrightnessValid);
                handler (this.sender, args);
                return args.Handled;
            }

            // With no handler attached, Java always receives false.
            return false;
        }

        public void OnPictureCornersDetected (PelmerelImage fullFrame, IList<PointF> corners)
        {
            var handler = OnPictureCornersDetectedHandler;
            if (handler != null)
                handler (this.sender, new PictureCornersDetectedEventArgs (fullFrame, corners));
        }

        /// <summary>
        /// This and the other error callbacks pass the DocumentError through unchanged in their own
        /// args type.
        /// </summary>
        public void OnPictureProcessingFailure (DocumentError error)
        {
            var handler = OnPictureProcessingFailureHandler;
            if (handler != null)
                handler (this.sender, new PictureProcessingFailureEventArgs (error));
        }

        public void OnPictureTransformError (DocumentError error)
        {
            var handler = OnPictureTransformErrorHandler;
            if (handler != null)
                handler (this.sender, new PictureTransformErrorEventArgs (error));
        }

        public void OnPictureTransformed (PelmerelImage transformedImage)
        {
            var handler = OnPictureTransformedHandler;
            if (handler != null)
                handler (this.sender, new PictureTransformedEventArgs (transformedImage));
        }

        public void OnPreviewProcessingFailure (DocumentError error)
        {
            var handler = OnPreviewProcessingFailureHandler;
            if (handler != null)
                handler (this.sender, new PreviewProcessingFailureEventArgs (error));
        }

        public void OnPreviewProcessingSuccess (PelmerelImage pelmerelImage)
        {
            var handler = OnPreviewProcessingSuccessHandler;
            if (handler != null)
                handler (this.sender, new PreviewProcessingSuccessEventArgs (pelmerelImage));
        }

        public void OnResult (DocumentResult scanResult)
        {
            var handler = OnResultHandler;
            if (handler != null)
                handler (this.sender, new ResultEventArgs (scanResult));
        }

        /// <summary>
        /// The Java Throwable is handed to the handler as it arrives, without converting it to a
        /// .NET exception.
        /// </summary>
        public void OnTakePictureError (Throwable error)
        {
            var handler = OnTakePictureErrorHandler;
            if (handler != null)
                handler (this.sender, new TakePictureErrorEventArgs (error));
        }

        public void OnTakePictureSuccess ()
        {
            // This callback has no data, so handlers receive a plain EventArgs.
            var handler = OnTakePictureSuccessHandler;
            if (handler != null)
                handler (this.sender, new EventArgs ());
        }

        internal static bool __IsEmpty (IDocumentResultListenerImplementor value)
        {
            // Returns true only when every one of the ten handler fields is null; a single
            // attached handler makes it false.
            return value.OnDocumentOutlineDetectedHandler == null
                && value.OnPictureCornersDetectedHandler == null
                && value.OnPictureProcessingFailureHandler == null
                && value.OnPictureTransformErrorHandler == null
                && value.OnPictureTransformedHandler == null
                && value.OnPreviewProcessingFailureHandler == null
                && value.OnPreviewProcessingSuccessHandler == null
                && value.OnResultHandler == null
                && value.OnTakePictureErrorHandler == null
                && value.OnTakePictureSuccessHandler == null;
        }
    }
}
