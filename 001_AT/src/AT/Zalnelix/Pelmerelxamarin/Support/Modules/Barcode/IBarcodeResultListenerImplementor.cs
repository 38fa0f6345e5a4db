/*
 * Java-visible listener object that turns each barcode result into a .NET event. `OnResult`
 * invokes `Handler` with the stored sender and a new `BarcodeResultEventArgs`, and does nothing
 * while no handler is attached.
 */
using System;
using Android.Graphics;
using Android.Runtime;
using AT.Zalnelix.Pelmerel.Modules.Barcode;
using AT.Zalnelix.Pelmerelxamarin.Support.Modules.Barcode;
using Java.Lang;
using Java.Interop;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Barcode
{
    /// <summary>
    /// Registered under the name of a Java class that the runtime implements with a callback into
    /// this type.
    /// </summary>
    [global::Android.Runtime.Register ("mono/at/zalnelix/pelmerelxamarin/support/modules/barcode/BarcodeResultListenerImplementor")]
    internal sealed class IBarcodeResultListenerImplementor : global::Java.Lang.Object, IBarcodeResultListener {

        object sender;

        public EventHandler<BarcodeResultEventArgs> Handler;

        /// <summary>
        /// The Java object is created before sender is stored; sender becomes the event source for
        /// every callback.
        /// </summary>
        public IBarcodeResultListenerImplementor (object sender)
            : base (
                JNIEnv.StartCreateInstance ("mono/at/zalnelix/pelmerelxamarin/support/modules/barcode/BarcodeResultListenerImplementor", "()V"),
                JniHandleOwnership.TransferLocalRef)
        {
            JNIEnv.FinishCreateInstance (Handle, "()V");
            this.sender = sender;
        }

        public void OnResult (BarcodeResult scanResult)
        {
            // Copying the field to a local first means a handler detached in between cannot cause
            // a null call.
            var handler = Handler;
            if (handler != null)
                handler (this.sender, new BarcodeResultEventArgs (scanResult));
        }

        /// <summary>
        /// True when no handler is attached.
        /// </summary>
        internal static bool __IsEmpty (IBarcodeResultListenerImplementor value)
        {
            return value.Handler == null;
        }

    }
}
