// Stand-in for Java.Lang.Throwable (Mono.Android): a Java exception seen from .NET, which is a .NET exception too.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : System.Exception, IJavaObject
    {
        IntPtr handle;

        /// <summary>
        /// Creates no Java peer here, so Handle stays zero.
        /// </summary>
        public Throwable() { }

        public Throwable(string message) : base(message) { }

        /// <summary>
        /// Message is the .NET default here, not the Java message.
        /// </summary>
        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;

        protected virtual IntPtr ThresholdClass => JNIEnv.FindClass("java/lang/Throwable");

        protected virtual Type ThresholdType => typeof(Throwable);

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            if (value != IntPtr.Zero && (transfer & JniHandleOwnership.DoNotRegister) == 0)
                JniHandles.Set(value, this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (handle == IntPtr.Zero)
                return;
            JniHandles.Remove(handle);
            handle = IntPtr.Zero;
        }
    }
}
