// Stand-in for Java.Lang.Object (Mono.Android): the .NET peer of a Java object. There is no Java VM here: the
// peer keeps its handle (a fresh number from the JNI stand-in) and is found again by it.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IDisposable
    {
        IntPtr handle;

        public Object()
        {
            if (GetType() != typeof(Object))
                return;
            SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;

        public Class Class => Class.FromType(GetType());

        protected virtual IntPtr ThresholdClass => JNIEnv.FindClass("java/lang/Object");

        protected virtual Type ThresholdType => typeof(Object);

        /// <summary>Binds this peer to its handle, so that GetObject finds it again.</summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                JniHandles.Remove(handle);
            handle = value;
            if (value != IntPtr.Zero && (transfer & JniHandleOwnership.DoNotRegister) == 0)
                JniHandles.Set(value, this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return JniHandles.Get(handle) as T;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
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
