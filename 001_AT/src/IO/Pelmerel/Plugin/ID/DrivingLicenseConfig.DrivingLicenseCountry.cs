/*
 * Exposes a Java enum nested in DrivingLicenseConfig to .NET. It does this by reading the enum's
 * static constants and calling its static valueOf and values methods through JNI. Each accessor
 * looks up its JNI field or method ID once, caches it in a static field, and then turns the
 * returned Java reference into a managed wrapper with Java.Lang.Object.GetObject. Every lookup
 * uses the class reference from class_ref, which resolves the Java class by its internal name and
 * keeps the handle in java_class_handle.
 */
using System;
using Android.Runtime;
using Android.OS;
using Android.Util;
using Android.Content;
using Android.Graphics;
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using AT.Zalnelix.Pelmerel.Models;
using Android.Hardware.Camera2;
using IO.Pelmerel.Plugin;
using IO.Pelmerel.View;

namespace IO.Pelmerel.Plugin.ID
{
	public partial class DrivingLicenseConfig
	{
		/// <summary>
		/// Binds this managed type to the nested Java class; the $ in the name is how JNI spells a
		/// nested class. DoNotGenerateAcw means no Java wrapper class is produced, because the Java
		/// class already exists.
		/// </summary>
		[global::Android.Runtime.Register ("io/pelmerel/plugin/id/DrivingLicenseConfig$DrivingLicenseCountry", DoNotGenerateAcw=true)]
		public sealed class DrivingLicenseCountry : global::Java.Lang.Enum {
			/// <summary>
			/// Cached JNI field ID for the AT constant. Zero means it has not been looked up yet,
			/// so the first read of At performs the lookup.
			/// </summary>
			static IntPtr AT_jfieldId;

			[Register ("AT")]
			public static unsafe global::IO.Pelmerel.Plugin.ID.DrivingLicenseConfig.DrivingLicenseCountry At {
				get {
					// Lazy lookup without a lock. Two threads that both see zero each fetch the
					// same field ID for the same loaded class, so the repeated store does no harm.
					if (AT_jfieldId == IntPtr.Zero)
						AT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AT", "Lio/pelmerel/plugin/id/DrivingLicenseConfig$DrivingLicenseCountry;");
					// TransferLocalRef hands the local reference from GetStaticObjectField to
					// GetObject, which releases it once the managed wrapper is obtained.
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.DrivingLicenseConfig.DrivingLicenseCountry> (JNIEnv.GetStaticObjectField (class_ref, AT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr AUTO_jfieldId;

			[Register ("AUTO")]
			public static unsafe global::IO.Pelmerel.Plugin.ID.DrivingLicenseConfig.DrivingLicenseCountry Auto {
				get {
					// Same lazy pattern as At. The type signature string must match the Java
					// field's declared type exactly, or GetStaticFieldID finds no field.
					if (AUTO_jfieldId == IntPtr.Zero)
						AUTO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AUTO", "Lio/pelmerel/plugin/id/DrivingLicenseConfig$DrivingLicenseCountry;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.DrivingLicenseConfig.DrivingLicenseCountry> (JNIEnv.GetStaticObjectField (class_ref, AUTO_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr DE_jfieldId;

			[Register ("DE")]
			public static unsafe global::IO.Pelmerel.Plugin.ID.DrivingLicenseConfig.DrivingLicenseCountry De {
				get {
					if (DE_jfieldId == IntPtr.Zero)
						DE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DE", "Lio/pelmerel/plugin/id/DrivingLicenseConfig$DrivingLicenseCountry;");
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.DrivingLicenseConfig.DrivingLicenseCountry> (JNIEnv.GetStaticObjectField (class_ref, DE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Filled in by FindClass on first use. The new modifier hides the base Java.Lang.Enum
			/// member, so this type resolves its own Java class rather than the base one.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("io/pelmerel/plugin/id/DrivingLicenseConfig$DrivingLicenseCountry", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (DrivingLicenseCountry); }
			}

			/// <summary>
			/// Wraps an existing Java constant. GetObject uses this when turning a Java reference
			/// into a managed instance, and transfer says whether the wrapper takes over that
			/// reference.
			/// </summary>
			internal DrivingLicenseCountry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='DrivingLicenseConfig.DrivingLicenseCountry']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lio/pelmerel/plugin/id/DrivingLicenseConfig$DrivingLicenseCountry;", "")]
			public static unsafe global::IO.Pelmerel.Plugin.ID.DrivingLicenseConfig.DrivingLicenseCountry ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lio/pelmerel/plugin/id/DrivingLicenseConfig$DrivingLicenseCountry;");
				// The name becomes a new Java string local reference, which is deleted in finally
				// whether valueOf returns or throws. Java's valueOf rejects a name that matches no
				// constant (for example "FR" when only AT, AUTO and DE exist) by throwing, and
				// that surfaces to the managed caller as an exception.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					// One-slot argument array on the stack. It only has to live for the duration
					// of the JNI call below.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					global::IO.Pelmerel.Plugin.ID.DrivingLicenseConfig.DrivingLicenseCountry __ret = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.DrivingLicenseConfig.DrivingLicenseCountry> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='DrivingLicenseConfig.DrivingLicenseCountry']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lio/pelmerel/plugin/id/DrivingLicenseConfig$DrivingLicenseCountry;", "")]
			public static unsafe global::IO.Pelmerel.Plugin.ID.DrivingLicenseConfig.DrivingLicenseCountry[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lio/pelmerel/plugin/id/DrivingLicenseConfig$DrivingLicenseCountry;");
				// GetArray converts the returned Java array into a managed array of wrappers, one
				// per constant in Java declaration order, and frees the array's local reference.
				return (global::IO.Pelmerel.Plugin.ID.DrivingLicenseConfig.DrivingLicenseCountry[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::IO.Pelmerel.Plugin.ID.DrivingLicenseConfig.DrivingLicenseCountry));
			}
		}
	}
}
