/*
 * Bridges the Java listener interface to a .NET event: the constructor creates and initializes a
 * matching Java peer, and each OnCutoutConfigChanged call raises Handler with the stored sender
 * and the config wrapped in event args.
 */
using System;
using IO.Pelmerel.View;
using Android.Runtime;
using Java.Interop;

namespace IO.Pelmerel.View
{
    [Register("mono/io/pelmerel/view/CutoutConfigChangedListenerImplementor")]
    internal sealed class ICutoutConfigChangedListenerImplementor : global::Java.Lang.Object, ICutoutConfigChangedListener
    {
        private object sender;
        public EventHandler<CutoutConfigChangedEventArgs> Handler;

        public ICutoutConfigChangedListenerImplementor(object sender)
            : base(
                global::Android.Runtime.JNIEnv.StartCreateInstance(
                    "mono/io/pelmerel/view/CutoutConfigChangedListenerImplementor", "()V"),
                global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
        {
            // The Java constructor runs only after the managed object is bound to the new handle.
            Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, "()V");
            this.sender = sender;
        }

        public void OnCutoutConfigChanged(CutoutConfig cutoutConfig)
        {
            // Copied to a local so a handler cleared on another thread between the null check and
            // the call cannot cause a null dereference.
            EventHandler<CutoutConfigChangedEventArgs> handler = this.Handler;
            if (handler != null)
                handler(sender, new CutoutConfigChangedEventArgs(cutoutConfig));
        }

        /// <summary>
        /// True when no handler is attached; a null value throws rather than returning.
        /// </summary>
        internal static bool __IsEmpty(ICutoutConfigChangedListenerImplementor value)
        {
            return value.Handler == null;
        }
    }
}
