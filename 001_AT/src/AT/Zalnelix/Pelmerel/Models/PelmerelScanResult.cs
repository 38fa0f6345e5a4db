/*
 * Exposes the Java result object's getResult through the virtual Result property, and registers a
 * callback so that a Java call to getResult on a managed subclass reaches that subclass's
 * override.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Models
{
	/// <summary>
	/// The base of every module result; Result holds what was read (a string, or an Identification for MRZ).
	/// </summary>
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/models/PelmerelScanResult", DoNotGenerateAcw=true)]
	public class PelmerelScanResult : global::Java.Lang.Object {
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/models/PelmerelScanResult", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PelmerelScanResult); }
		}

		protected PelmerelScanResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_getResult;
#pragma warning disable 0169
		/// <summary>
		/// Creates the JNI callback delegate on first request and caches it in cb_getResult.
		/// JNINativeWrapper wraps n_GetResult so that managed exceptions are handed across to Java.
		/// </summary>
		static Delegate GetGetResultHandler ()
		{
			if (cb_getResult == null)
				cb_getResult = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResult);
			return cb_getResult;
		}

		static IntPtr n_GetResult (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the calling JNI frame; the peer lookup
			// must not release it.
			var __this = global::Java.Lang.Object.GetObject<PelmerelScanResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Result);
		}
#pragma warning restore 0169

		static IntPtr id_getResult;
		public virtual unsafe global::Java.Lang.Object Result {
			[Register ("getResult", "()Ljava/lang/Object;", "GetGetResultHandler")]
			get {
				if (id_getResult == IntPtr.Zero)
					id_getResult = JNIEnv.GetMethodID (class_ref, "getResult", "()Ljava/lang/Object;");
				// On this exact type the call is virtual. On a managed subclass it is nonvirtual
				// against ThresholdClass; otherwise a subclass override reached through
				// n_GetResult that calls base.Result would loop back into itself.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getResult), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResult", "()Ljava/lang/Object;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
