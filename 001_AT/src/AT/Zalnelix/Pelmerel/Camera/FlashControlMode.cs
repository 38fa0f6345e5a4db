/*
 * Exposes a Java enum to .NET through JNI. Each of the three static properties looks up its Java
 * static field ID on first use, caches it, then reads the field and wraps the returned reference
 * as a managed FlashControlMode. Every lookup resolves the Java class through class_ref, which
 * caches the class handle in java_class_handle. ValueOf and Values reach the Java enum's static
 * valueOf and values methods the same way, caching their method IDs.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera
{
	/// <summary>
	/// Binds this class to the existing Java nested enum; DoNotGenerateAcw means no Java callable
	/// wrapper is generated, since the Java type already exists.
	/// </summary>
	[Register ("at/zalnelix/pelmerel/camera/FlashControl$Mode", DoNotGenerateAcw=true)]
	public sealed class FlashControlMode : global::Java.Lang.Enum {

		/// <summary>
		/// Cached JNI field ID for AUTO; zero means it has not been looked up yet.
		/// </summary>
		static IntPtr AUTO_jfieldId;

		[Register ("AUTO")]
		public static global::AT.Zalnelix.Pelmerel.Camera.FlashControlMode Auto {
			get {
				// The field ID is resolved only on the first read and reused afterwards;
				// TransferLocalRef gives the returned local reference to the managed wrapper, so
				// it is not deleted here.
				if (AUTO_jfieldId == IntPtr.Zero)
					AUTO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AUTO", "Lat/zalnelix/pelmerel/camera/FlashControl$Mode;");
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FlashControlMode> (JNIEnv.GetStaticObjectField (class_ref, AUTO_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr OFF_jfieldId;

		[Register ("OFF")]
		public static global::AT.Zalnelix.Pelmerel.Camera.FlashControlMode Off {
			get {
				if (OFF_jfieldId == IntPtr.Zero)
					OFF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OFF", "Lat/zalnelix/pelmerel/camera/FlashControl$Mode;");
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FlashControlMode> (JNIEnv.GetStaticObjectField (class_ref, OFF_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr ON_jfieldId;

		[Register ("ON")]
		public static global::AT.Zalnelix.Pelmerel.Camera.FlashControlMode On {
			get {
				if (ON_jfieldId == IntPtr.Zero)
					ON_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ON", "Lat/zalnelix/pelmerel/camera/FlashControl$Mode;");
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FlashControlMode> (JNIEnv.GetStaticObjectField (class_ref, ON_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Filled by FindClass on the first class_ref read and passed by ref, so later reads reuse
		/// the stored handle instead of searching again.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/FlashControl$Mode", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the binding runtime which Java class and managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FlashControlMode); }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java reference; transfer says whether the
		/// wrapper takes ownership of that handle.
		/// </summary>
		internal FlashControlMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		[Register ("valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/FlashControl$Mode;", "")]
		public static unsafe global::AT.Zalnelix.Pelmerel.Camera.FlashControlMode ValueOf (string name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/FlashControl$Mode;");
			// The Java string is created before the try, so the finally block deletes its local
			// reference whether or not the Java call throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_name);
				global::AT.Zalnelix.Pelmerel.Camera.FlashControlMode __ret = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FlashControlMode> (JNIEnv.CallStaticObjectMethod (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;
		[Register ("values", "()[Lat/zalnelix/pelmerel/camera/FlashControl$Mode;", "")]
		public static global::AT.Zalnelix.Pelmerel.Camera.FlashControlMode[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lat/zalnelix/pelmerel/camera/FlashControl$Mode;");
			// GetArray copies the Java array's elements into a managed FlashControlMode array and
			// takes ownership of the returned local reference.
			return (global::AT.Zalnelix.Pelmerel.Camera.FlashControlMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::AT.Zalnelix.Pelmerel.Camera.FlashControlMode));
		}

	}
}
