/*
 * Wraps the Java DrivingLicenseConfig class, an IdConfig subclass, so .NET code can create
 * instances and get or set ScanMode, a DrivingLicenseCountry value. Calls from .NET reach Java
 * through cached JNI method IDs. Calls from Java into an overriding .NET subclass come back
 * through the n_ callbacks, which the Register attributes tie to their handler factory methods.
 * Construction and the property accessors both check whether the runtime type is exactly this
 * class, to choose between ordinary virtual calls and calls aimed at the Java DrivingLicenseConfig
 * implementation or the subclass's own Java class.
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
	[global::Android.Runtime.Register ("io/pelmerel/plugin/id/DrivingLicenseConfig", DoNotGenerateAcw=true)]
	public partial class DrivingLicenseConfig : global::IO.Pelmerel.Plugin.ID.IdConfig {
		/// <summary>
		/// Class handle cached by FindClass. It hides the IdConfig field so this type looks up its
		/// own Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/plugin/id/DrivingLicenseConfig", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DrivingLicenseConfig); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, with transfer deciding whether this wrapper
		/// takes over the passed reference; it creates no new Java object.
		/// </summary>
		protected DrivingLicenseConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='DrivingLicenseConfig']/constructor[@name='DrivingLicenseConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public DrivingLicenseConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this instance, so creating
			// a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is built from the Java class that matches
			// GetType(), so Java calls on it can reach the managed overrides. The ()V signature
			// selects that class's no-argument constructor.
			if (GetType () != typeof (DrivingLicenseConfig)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Exact type: the Java DrivingLicenseConfig itself is constructed, using its cached
			// <init> method ID.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			// Allocation and the constructor call are separate steps. The handle, and with it the
			// managed peer, is set before the Java constructor body runs, so callbacks made during
			// construction can find this instance.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Kept in a static field so the delegate is created once and stays alive while native code
		/// may hold a pointer to it.
		/// </summary>
		static Delegate cb_getScanMode;
#pragma warning disable 0169
		static Delegate GetGetScanModeHandler ()
		{
			if (cb_getScanMode == null)
				cb_getScanMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScanMode);
			return cb_getScanMode;
		}

		/// <summary>
		/// Runs when Java calls getScanMode on an object whose class is a managed subclass. It
		/// finds the managed peer without taking ownership of the borrowed reference, reads the
		/// possibly overridden ScanMode, and returns a new local reference for Java to consume.
		/// </summary>
		static IntPtr n_GetScanMode (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.Plugin.ID.DrivingLicenseConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.DrivingLicenseConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ScanMode);
		}
#pragma warning restore 0169

		static Delegate cb_setScanMode_Lio_pelmerel_plugin_id_DrivingLicenseConfig_DrivingLicenseCountry_;
#pragma warning disable 0169
		static Delegate GetSetScanMode_Lio_pelmerel_plugin_id_DrivingLicenseConfig_DrivingLicenseCountry_Handler ()
		{
			if (cb_setScanMode_Lio_pelmerel_plugin_id_DrivingLicenseConfig_DrivingLicenseCountry_ == null)
				cb_setScanMode_Lio_pelmerel_plugin_id_DrivingLicenseConfig_DrivingLicenseCountry_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetScanMode_Lio_pelmerel_plugin_id_DrivingLicenseConfig_DrivingLicenseCountry_);
			return cb_setScanMode_Lio_pelmerel_plugin_id_DrivingLicenseConfig_DrivingLicenseCountry_;
		}

		/// <summary>
		/// Java-to-.NET path for setScanMode. Both incoming references are borrowed from the Java
		/// caller, which is why they are wrapped with DoNotTransfer.
		/// </summary>
		static void n_SetScanMode_Lio_pelmerel_plugin_id_DrivingLicenseConfig_DrivingLicenseCountry_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scanMode)
		{
			global::IO.Pelmerel.Plugin.ID.DrivingLicenseConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.DrivingLicenseConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Plugin.ID.DrivingLicenseConfig.DrivingLicenseCountry scanMode = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.DrivingLicenseConfig.DrivingLicenseCountry> (native_scanMode, JniHandleOwnership.DoNotTransfer);
			__this.ScanMode = scanMode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter cache separate method IDs. Each one is filled on first use by its own
		/// accessor.
		/// </summary>
		static IntPtr id_getScanMode;
		static IntPtr id_setScanMode_Lio_pelmerel_plugin_id_DrivingLicenseConfig_DrivingLicenseCountry_;
		public virtual unsafe global::IO.Pelmerel.Plugin.ID.DrivingLicenseConfig.DrivingLicenseCountry ScanMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='DrivingLicenseConfig']/method[@name='getScanMode' and count(parameter)=0]"
			[Register ("getScanMode", "()Lio/pelmerel/plugin/id/DrivingLicenseConfig$DrivingLicenseCountry;", "GetGetScanModeHandler")]
			get {
				if (id_getScanMode == IntPtr.Zero)
					id_getScanMode = JNIEnv.GetMethodID (class_ref, "getScanMode", "()Lio/pelmerel/plugin/id/DrivingLicenseConfig$DrivingLicenseCountry;");
				// Exact type: a normal virtual call lets Java dispatch. Managed subclass: a
				// nonvirtual call fixes the Java DrivingLicenseConfig implementation, so a
				// subclass override that calls base.ScanMode does not loop back through Java into
				// itself. That branch looks up its method ID on every call instead of using the
				// cache.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.DrivingLicenseConfig.DrivingLicenseCountry> (JNIEnv.CallObjectMethod (Handle, id_getScanMode), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.DrivingLicenseConfig.DrivingLicenseCountry> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScanMode", "()Lio/pelmerel/plugin/id/DrivingLicenseConfig$DrivingLicenseCountry;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='DrivingLicenseConfig']/method[@name='setScanMode' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.id.DrivingLicenseConfig.DrivingLicenseCountry']]"
			[Register ("setScanMode", "(Lio/pelmerel/plugin/id/DrivingLicenseConfig$DrivingLicenseCountry;)V", "GetSetScanMode_Lio_pelmerel_plugin_id_DrivingLicenseConfig_DrivingLicenseCountry_Handler")]
			set {
				if (id_setScanMode_Lio_pelmerel_plugin_id_DrivingLicenseConfig_DrivingLicenseCountry_ == IntPtr.Zero)
					id_setScanMode_Lio_pelmerel_plugin_id_DrivingLicenseConfig_DrivingLicenseCountry_ = JNIEnv.GetMethodID (class_ref, "setScanMode", "(Lio/pelmerel/plugin/id/DrivingLicenseConfig$DrivingLicenseCountry;)V");
				JValue* __args = stackalloc JValue [1];
				// The enum wrapper's Java handle is passed as the single argument.
				__args [0] = new JValue (value);
				// Same dispatch choice as the getter. A nonvirtual call keeps a managed override
				// of the setter from recursing through Java.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setScanMode_Lio_pelmerel_plugin_id_DrivingLicenseConfig_DrivingLicenseCountry_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScanMode", "(Lio/pelmerel/plugin/id/DrivingLicenseConfig$DrivingLicenseCountry;)V"), __args);
			}
		}
	}
}
