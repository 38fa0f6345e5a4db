/*
 * Exposes the lens-facing, flash-button and preview frame-rate settings of a Java configuration
 * object to C# through JNI. Each property getter or setter looks up its Java method ID once and
 * caches it in a static field. It then calls the Java method virtually, or, when the instance is a
 * managed subclass, calls the Java implementation on ThresholdClass non-virtually. In the other
 * direction, the static Get...Handler methods lazily build and cache delegates that Java uses to
 * reach managed overrides. The matching n_ methods turn raw JNI handles back into the managed
 * instance and forward the call to the property.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera {
	public partial class PelmerelViewConfig : global::Java.Lang.Object {
		/// <summary>
		/// <para>Default camera lens facing for the device. Set to <see cref="F:AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing.FRONT" /> to use a front facing camera for scanning.</para>
		/// </summary>
		/// <value>
		/// <para>Default camera lens facing for the device. Set to <see cref="F:AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing.FRONT" /> to use a front facing camera for scanning.</para>
		/// </value>
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing DefaultLensFacing {
			// Binds the getter to its Java name and JNI signature, which takes no arguments and
			// returns a LensFacing object of the nested CameraFeatures type. The third argument
			// names the handler connector Java uses when a managed subclass overrides this getter.
			[Register ("getDefaultLensFacing", "()Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;", "GetGetDefaultLensFacingHandler")]
			get {
				// The method ID is resolved against class_ref once and kept in a static field.
				// IntPtr.Zero means no lookup has happened yet, so only the first call on any
				// instance pays for the lookup and later calls reuse it.
				if (id_getDefaultLensFacing == IntPtr.Zero)
					id_getDefaultLensFacing = JNIEnv.GetMethodID (class_ref, "getDefaultLensFacing", "()Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;");
				// When the runtime type is exactly the bound type, a normal virtual Java call is
				// made, so Java-side overrides still apply. Otherwise the object is a managed
				// subclass, and a virtual call could come back into that subclass's override
				// through the n_ callback and recurse. So the Java implementation on
				// ThresholdClass is called non-virtually instead, and this branch looks up its
				// method ID on every call without using the cache.
				if (((object) this).GetType () == ThresholdType)
					return GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing> (JNIEnv.CallObjectMethod (base.Handle, id_getDefaultLensFacing), JniHandleOwnership.TransferLocalRef);
				else
					return GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing> (JNIEnv.CallNonvirtualObjectMethod  (base.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultLensFacing", "()Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;")), JniHandleOwnership.TransferLocalRef);
			}
			// Maps the setter to setDefaultLensFacing, which takes one LensFacing object and
			// returns void. The handler name lets Java route the call to a managed override.
			[Register ("setDefaultLensFacing", "(Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;)V", "GetSetDefaultLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_Handler")]
			set {
				// Uses the same one-time lazy ID lookup as the getter, with its own cache field
				// keyed by the setter's signature.
				if (id_setDefaultLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_ == IntPtr.Zero)
					id_setDefaultLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_ = JNIEnv.GetMethodID (class_ref, "setDefaultLensFacing", "(Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;)V");
				// The single JNI argument sits in a one-element stack buffer, which is why the
				// property is marked unsafe. The buffer only exists until this accessor returns.
				JValue* __args = stackalloc JValue [1];
				// For a Java object value, the JValue carries the wrapper's JNI handle, so the
				// Java method receives the same underlying enum object.
				__args [0] = new JValue (value);
				// Makes the same dispatch choice as the getter: a virtual call for the exact bound
				// type, and a non-virtual call into ThresholdClass for managed subclasses.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (base.Handle, id_setDefaultLensFacing_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (base.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultLensFacing", "(Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;)V"), __args);
			}
		}

		/// <summary>
		/// Returns the delegate Java invokes when it calls getFallbackLensFacings on an object
		/// whose managed subclass overrides FallbackLensFacings. The Register attribute on that
		/// getter names this method.
		/// </summary>
		static Delegate GetGetFallbackLensFacingsHandler ()
		{
			// The delegate is built once and cached in a static field, so every later request
			// returns the same instance. CreateDelegate wraps n_GetFallbackLensFacings so that
			// exceptions thrown in managed code are handled by the runtime instead of escaping
			// across the JNI boundary.
			if (cb_getFallbackLensFacings == null)
				cb_getFallbackLensFacings = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFallbackLensFacings);
			return cb_getFallbackLensFacings;
		}

		/// <summary>
		/// Entry point from Java. jnienv is the JNI environment pointer, and native__this is the
		/// Java object the method was called on.
		/// </summary>
		static IntPtr n_GetFallbackLensFacings (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming reference owned by the Java caller, so the wrapper
			// looked up here does not release it.
			var __this = GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the value through the managed property, which may be an override, and hands
			// Java a new local reference to the resulting EnumSet. The wrapper's own handle stays
			// with the managed object.
			return JNIEnv.ToLocalJniHandle (__this.FallbackLensFacings);
		}

		/// <summary>
		/// Connector for the Java setter callback. It follows the same create-once, cache-in-static
		/// pattern as the getter connector, with an Action delegate because the setter returns
		/// void.
		/// </summary>
		static Delegate GetSetFallbackLensFacings_Ljava_util_EnumSet_Handler ()
		{
			if (cb_setFallbackLensFacings_Ljava_util_EnumSet_ == null)
				cb_setFallbackLensFacings_Ljava_util_EnumSet_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFallbackLensFacings_Ljava_util_EnumSet_);
			return cb_setFallbackLensFacings_Ljava_util_EnumSet_;
		}

		/// <summary>
		/// Java passes the new set as a raw handle. This handle and native__this are both borrowed
		/// for the length of the call.
		/// </summary>
		static void n_SetFallbackLensFacings_Ljava_util_EnumSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fallbackLensFacings)
		{
			var __this = GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming EnumSet without taking ownership of its reference, then assigns
			// it through the property so that a managed override of the setter sees it.
			var fallbackLensFacings = GetObject<global::Java.Util.EnumSet> (native_fallbackLensFacings, JniHandleOwnership.DoNotTransfer);
			__this.FallbackLensFacings = fallbackLensFacings;
		}

		/// <summary>
		/// <para>The camera lens facings to fall back to. When the device doesn't support the default camera facing, <see cref="T:AT.Zalnelix.Pelmerel.Camera.PelmerelView" /> uses the first available facing from this parameter.</para>
		/// </summary>
		/// <value>
		/// <para>The camera lens facings to fall back to. When the device doesn't support the default camera facing, <see cref="T:AT.Zalnelix.Pelmerel.Camera.PelmerelView" /> uses the first available facing from this parameter.</para>
		/// </value>
		public virtual unsafe global::Java.Util.EnumSet FallbackLensFacings {
			// The getter is typed as java.util.EnumSet rather than a managed collection, so
			// callers work with the Java set of lens facings directly.
			[Register ("getFallbackLensFacings", "()Ljava/util/EnumSet;", "GetGetFallbackLensFacingsHandler")]
			get {
				if (id_getFallbackLensFacings == IntPtr.Zero)
					id_getFallbackLensFacings = JNIEnv.GetMethodID (class_ref, "getFallbackLensFacings", "()Ljava/util/EnumSet;");
				// Uses the same dispatch rule as DefaultLensFacing. The returned local reference
				// goes to GetObject with TransferLocalRef, so the wrapper takes over that
				// reference and the caller has nothing to release.
				if (((object) this).GetType () == ThresholdType)
					return GetObject<global::Java.Util.EnumSet> (JNIEnv.CallObjectMethod (base.Handle, id_getFallbackLensFacings), JniHandleOwnership.TransferLocalRef);
				else
					return GetObject<global::Java.Util.EnumSet> (JNIEnv.CallNonvirtualObjectMethod  (base.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFallbackLensFacings", "()Ljava/util/EnumSet;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setFallbackLensFacings", "(Ljava/util/EnumSet;)V", "GetSetFallbackLensFacings_Ljava_util_EnumSet_Handler")]
			set {
				if (id_setFallbackLensFacings_Ljava_util_EnumSet_ == IntPtr.Zero)
					id_setFallbackLensFacings_Ljava_util_EnumSet_ = JNIEnv.GetMethodID (class_ref, "setFallbackLensFacings", "(Ljava/util/EnumSet;)V");
				// The EnumSet's handle is placed in a one-element stack argument buffer, just as
				// in the DefaultLensFacing setter.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (base.Handle, id_setFallbackLensFacings_Ljava_util_EnumSet_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (base.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFallbackLensFacings", "(Ljava/util/EnumSet;)V"), __args);
			}
		}

		/// <summary>
		/// Connector Java uses to reach a managed override of FlashImageAutoId. Its Func signature
		/// ends in int because the value crosses JNI as a primitive.
		/// </summary>
		static Delegate GetGetFlashImageAutoIdHandler ()
		{
			if (cb_getFlashImageAutoId == null)
				cb_getFlashImageAutoId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFlashImageAutoId);
			return cb_getFlashImageAutoId;
		}

		/// <summary>
		/// Unlike the object-valued callbacks, an int result crosses JNI as a plain value, so no
		/// handle has to be created or released.
		/// </summary>
		static int n_GetFlashImageAutoId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FlashImageAutoId;
		}

		static Delegate GetSetFlashImageAutoId_IHandler ()
		{
			if (cb_setFlashImageAutoId_I == null)
				cb_setFlashImageAutoId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFlashImageAutoId_I);
			return cb_setFlashImageAutoId_I;
		}

		/// <summary>
		/// The new id arrives as a Java int and is passed to the managed setter unchanged. No range
		/// or validity check is made here.
		/// </summary>
		static void n_SetFlashImageAutoId_I (IntPtr jnienv, IntPtr native__this, int flashImageAutoId)
		{
			var __this = GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FlashImageAutoId = flashImageAutoId;
		}

		/// <summary>
		/// <para>Resource id for the drawable to show for the auto state of the flash button.</para>
		/// </summary>
		/// <value>
		/// <para>Resource id for the drawable to show for the auto state of the flash button.</para>
		/// </value>
		public virtual unsafe int FlashImageAutoId {
			// Binds to getFlashImageAutoId with signature ()I: no arguments and an int result.
			[Register ("getFlashImageAutoId", "()I", "GetGetFlashImageAutoIdHandler")]
			get {
				if (id_getFlashImageAutoId == IntPtr.Zero)
					id_getFlashImageAutoId = JNIEnv.GetMethodID (class_ref, "getFlashImageAutoId", "()I");
				// CallIntMethod returns the Java int directly, with no wrapping or reference
				// bookkeeping. The subclass branch again resolves the ID on ThresholdClass on
				// every call.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (base.Handle, id_getFlashImageAutoId);
				else
					return JNIEnv.CallNonvirtualIntMethod  (base.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFlashImageAutoId", "()I"));
			}
			[Register ("setFlashImageAutoId", "(I)V", "GetSetFlashImageAutoId_IHandler")]
			set {
				if (id_setFlashImageAutoId_I == IntPtr.Zero)
					id_setFlashImageAutoId_I = JNIEnv.GetMethodID (class_ref, "setFlashImageAutoId", "(I)V");
				JValue* __args = stackalloc JValue [1];
				// The JValue holds the int by value, so no reference travels with the argument.
				__args [0] = new JValue (value);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (base.Handle, id_setFlashImageAutoId_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (base.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFlashImageAutoId", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Connector for a managed override of FlashImageOffId. Its delegate is created lazily on
		/// first request and cached.
		/// </summary>
		static Delegate GetGetFlashImageOffIdHandler ()
		{
			if (cb_getFlashImageOffId == null)
				cb_getFlashImageOffId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFlashImageOffId);
			return cb_getFlashImageOffId;
		}

		static int n_GetFlashImageOffId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's int straight back to Java.
			return __this.FlashImageOffId;
		}

		static Delegate GetSetFlashImageOffId_IHandler ()
		{
			if (cb_setFlashImageOffId_I == null)
				cb_setFlashImageOffId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFlashImageOffId_I);
			return cb_setFlashImageOffId_I;
		}

		static void n_SetFlashImageOffId_I (IntPtr jnienv, IntPtr native__this, int flashImageOffId)
		{
			var __this = GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns the int Java supplied through the managed property, without checking it.
			__this.FlashImageOffId = flashImageOffId;
		}

		/// <summary>
		/// <para>Resource id for the drawable to show for the off state of the flash button.</para>
		/// </summary>
		/// <value>
		/// <para>Resource id for the drawable to show for the off state of the flash button.</para>
		/// </value>
		public virtual unsafe int FlashImageOffId {
			[Register ("getFlashImageOffId", "()I", "GetGetFlashImageOffIdHandler")]
			get {
				if (id_getFlashImageOffId == IntPtr.Zero)
					id_getFlashImageOffId = JNIEnv.GetMethodID (class_ref, "getFlashImageOffId", "()I");
				// Same split as the other int getters: a virtual call for the bound type and a
				// non-virtual call for managed subclasses.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (base.Handle, id_getFlashImageOffId);
				else
					return JNIEnv.CallNonvirtualIntMethod  (base.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFlashImageOffId", "()I"));
			}
			[Register ("setFlashImageOffId", "(I)V", "GetSetFlashImageOffId_IHandler")]
			set {
				if (id_setFlashImageOffId_I == IntPtr.Zero)
					id_setFlashImageOffId_I = JNIEnv.GetMethodID (class_ref, "setFlashImageOffId", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// The setter follows the same dispatch, passing the one int argument from the
				// stack buffer.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (base.Handle, id_setFlashImageOffId_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (base.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFlashImageOffId", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Connector for a managed override of FlashImageOnId, the third of the three flash-state
		/// drawable ids. It uses the same lazy delegate cache.
		/// </summary>
		static Delegate GetGetFlashImageOnIdHandler ()
		{
			if (cb_getFlashImageOnId == null)
				cb_getFlashImageOnId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFlashImageOnId);
			return cb_getFlashImageOnId;
		}

		static int n_GetFlashImageOnId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands the override's int straight back to Java.
			return __this.FlashImageOnId;
		}

		static Delegate GetSetFlashImageOnId_IHandler ()
		{
			if (cb_setFlashImageOnId_I == null)
				cb_setFlashImageOnId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFlashImageOnId_I);
			return cb_setFlashImageOnId_I;
		}

		static void n_SetFlashImageOnId_I (IntPtr jnienv, IntPtr native__this, int flashImageOnId)
		{
			var __this = GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Stores the id Java passed in through the managed property, so an override runs.
			__this.FlashImageOnId = flashImageOnId;
		}

		/// <summary>
		/// <para>Resource id for the drawable to show for the on state of the flash button.</para>
		/// </summary>
		/// <value>
		/// <para>Resource id for the drawable to show for the on state of the flash button.</para>
		/// </value>
		public virtual unsafe int FlashImageOnId {
			[Register ("getFlashImageOnId", "()I", "GetGetFlashImageOnIdHandler")]
			get {
				if (id_getFlashImageOnId == IntPtr.Zero)
					id_getFlashImageOnId = JNIEnv.GetMethodID (class_ref, "getFlashImageOnId", "()I");
				// The cached ID is used only on the bound-type path. The subclass path looks up
				// the method on ThresholdClass each time.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (base.Handle, id_getFlashImageOnId);
				else
					return JNIEnv.CallNonvirtualIntMethod  (base.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFlashImageOnId", "()I"));
			}
			[Register ("setFlashImageOnId", "(I)V", "GetSetFlashImageOnId_IHandler")]
			set {
				if (id_setFlashImageOnId_I == IntPtr.Zero)
					id_setFlashImageOnId_I = JNIEnv.GetMethodID (class_ref, "setFlashImageOnId", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Passes the single int argument by value using the usual two-way dispatch.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (base.Handle, id_setFlashImageOnId_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (base.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFlashImageOnId", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Connector for a managed override of FlashOffsetXInDp. The delegate is created once and
		/// reused.
		/// </summary>
		static Delegate GetGetFlashOffsetXInDpHandler ()
		{
			if (cb_getFlashOffsetXInDp == null)
				cb_getFlashOffsetXInDp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFlashOffsetXInDp);
			return cb_getFlashOffsetXInDp;
		}

		static int n_GetFlashOffsetXInDp (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the horizontal offset from the managed instance matched to native__this.
			return __this.FlashOffsetXInDp;
		}

		static Delegate GetSetFlashOffsetXInDp_IHandler ()
		{
			if (cb_setFlashOffsetXInDp_I == null)
				cb_setFlashOffsetXInDp_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFlashOffsetXInDp_I);
			return cb_setFlashOffsetXInDp_I;
		}

		static void n_SetFlashOffsetXInDp_I (IntPtr jnienv, IntPtr native__this, int flashOffsetXInDp)
		{
			var __this = GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Writes the value Java supplied through the property unchanged. Negative values are
			// not rejected here.
			__this.FlashOffsetXInDp = flashOffsetXInDp;
		}

		/// <summary>
		/// Integer stored on the Java side. It uses the same getter and setter dispatch as the
		/// flash image ids, and values pass through unchanged in both directions.
		/// </summary>
		public virtual unsafe int FlashOffsetXInDp {
			[Register ("getFlashOffsetXInDp", "()I", "GetGetFlashOffsetXInDpHandler")]
			get {
				if (id_getFlashOffsetXInDp == IntPtr.Zero)
					id_getFlashOffsetXInDp = JNIEnv.GetMethodID (class_ref, "getFlashOffsetXInDp", "()I");
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (base.Handle, id_getFlashOffsetXInDp);
				else
					return JNIEnv.CallNonvirtualIntMethod  (base.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFlashOffsetXInDp", "()I"));
			}
			[Register ("setFlashOffsetXInDp", "(I)V", "GetSetFlashOffsetXInDp_IHandler")]
			set {
				if (id_setFlashOffsetXInDp_I == IntPtr.Zero)
					id_setFlashOffsetXInDp_I = JNIEnv.GetMethodID (class_ref, "setFlashOffsetXInDp", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Makes a virtual call for the exact bound type and a non-virtual call into
				// ThresholdClass for managed subclasses, so an override does not call itself.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (base.Handle, id_setFlashOffsetXInDp_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (base.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFlashOffsetXInDp", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Connector for a managed override of FlashOffsetYInDp, the vertical counterpart of the X
		/// offset.
		/// </summary>
		static Delegate GetGetFlashOffsetYInDpHandler ()
		{
			if (cb_getFlashOffsetYInDp == null)
				cb_getFlashOffsetYInDp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFlashOffsetYInDp);
			return cb_getFlashOffsetYInDp;
		}

		static int n_GetFlashOffsetYInDp (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the vertical offset from the managed instance matched to native__this.
			return __this.FlashOffsetYInDp;
		}

		static Delegate GetSetFlashOffsetYInDp_IHandler ()
		{
			if (cb_setFlashOffsetYInDp_I == null)
				cb_setFlashOffsetYInDp_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFlashOffsetYInDp_I);
			return cb_setFlashOffsetYInDp_I;
		}

		static void n_SetFlashOffsetYInDp_I (IntPtr jnienv, IntPtr native__this, int flashOffsetYInDp)
		{
			var __this = GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FlashOffsetYInDp = flashOffsetYInDp;
		}

		/// <summary>
		/// Works like FlashOffsetXInDp, but for the other axis, with its own cached method IDs.
		/// </summary>
		public virtual unsafe int FlashOffsetYInDp {
			[Register ("getFlashOffsetYInDp", "()I", "GetGetFlashOffsetYInDpHandler")]
			get {
				if (id_getFlashOffsetYInDp == IntPtr.Zero)
					id_getFlashOffsetYInDp = JNIEnv.GetMethodID (class_ref, "getFlashOffsetYInDp", "()I");
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (base.Handle, id_getFlashOffsetYInDp);
				else
					return JNIEnv.CallNonvirtualIntMethod  (base.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFlashOffsetYInDp", "()I"));
			}
			[Register ("setFlashOffsetYInDp", "(I)V", "GetSetFlashOffsetYInDp_IHandler")]
			set {
				if (id_setFlashOffsetYInDp_I == IntPtr.Zero)
					id_setFlashOffsetYInDp_I = JNIEnv.GetMethodID (class_ref, "setFlashOffsetYInDp", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Forwards the int argument using the same two-way dispatch as the X offset
				// setter.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (base.Handle, id_setFlashOffsetYInDp_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (base.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFlashOffsetYInDp", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Connector for a managed override of FlashPaddingInDp. It caches its wrapped delegate
		/// after the first request.
		/// </summary>
		static Delegate GetGetFlashPaddingInDpHandler ()
		{
			if (cb_getFlashPaddingInDp == null)
				cb_getFlashPaddingInDp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFlashPaddingInDp);
			return cb_getFlashPaddingInDp;
		}

		static int n_GetFlashPaddingInDp (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the padding from the managed property to Java as a plain int.
			return __this.FlashPaddingInDp;
		}

		static Delegate GetSetFlashPaddingInDp_IHandler ()
		{
			if (cb_setFlashPaddingInDp_I == null)
				cb_setFlashPaddingInDp_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFlashPaddingInDp_I);
			return cb_setFlashPaddingInDp_I;
		}

		static void n_SetFlashPaddingInDp_I (IntPtr jnienv, IntPtr native__this, int flashPaddingInDp)
		{
			var __this = GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FlashPaddingInDp = flashPaddingInDp;
		}

		/// <summary>
		/// <para>The distance between the flash button and the border of the camera preview.</para>
		/// </summary>
		/// <value>
		/// <para>The distance between the flash button and the border of the camera preview.</para>
		/// </value>
		public virtual unsafe int FlashPaddingInDp {
			[Register ("getFlashPaddingInDp", "()I", "GetGetFlashPaddingInDpHandler")]
			get {
				if (id_getFlashPaddingInDp == IntPtr.Zero)
					id_getFlashPaddingInDp = JNIEnv.GetMethodID (class_ref, "getFlashPaddingInDp", "()I");
				// Uses the same virtual or non-virtual choice as the other int getters.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (base.Handle, id_getFlashPaddingInDp);
				else
					return JNIEnv.CallNonvirtualIntMethod  (base.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFlashPaddingInDp", "()I"));
			}
			[Register ("setFlashPaddingInDp", "(I)V", "GetSetFlashPaddingInDp_IHandler")]
			set {
				if (id_setFlashPaddingInDp_I == IntPtr.Zero)
					id_setFlashPaddingInDp_I = JNIEnv.GetMethodID (class_ref, "setFlashPaddingInDp", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// The setter passes the padding as a by-value int through the usual dispatch.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (base.Handle, id_setFlashPaddingInDp_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (base.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFlashPaddingInDp", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Connector for a managed override of PreferredMaxPreviewFps. Its delegate is built once
		/// and cached in a static field.
		/// </summary>
		static Delegate GetGetPreferredMaxPreviewFpsHandler ()
		{
			if (cb_getPreferredMaxPreviewFps == null)
				cb_getPreferredMaxPreviewFps = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPreferredMaxPreviewFps);
			return cb_getPreferredMaxPreviewFps;
		}

		static int n_GetPreferredMaxPreviewFps (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed value to Java as a plain int.
			return __this.PreferredMaxPreviewFps;
		}

		static Delegate GetSetPreferredMaxPreviewFps_IHandler ()
		{
			if (cb_setPreferredMaxPreviewFps_I == null)
				cb_setPreferredMaxPreviewFps_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPreferredMaxPreviewFps_I);
			return cb_setPreferredMaxPreviewFps_I;
		}

		static void n_SetPreferredMaxPreviewFps_I (IntPtr jnienv, IntPtr native__this, int preferredMaxPreviewFps)
		{
			var __this = GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Stores the incoming maximum through the managed property. No check against
			// PreferredMinPreviewFps is made here.
			__this.PreferredMaxPreviewFps = preferredMaxPreviewFps;
		}

		/// <summary>
		/// <para>The preferred maximum camera preview frames per second to choose whilst camera setup.</para>
		/// </summary>
		/// <value>
		/// <para>The preferred maximum camera preview frames per second to choose whilst camera setup.</para>
		/// </value>
		public virtual unsafe int PreferredMaxPreviewFps {
			[Register ("getPreferredMaxPreviewFps", "()I", "GetGetPreferredMaxPreviewFpsHandler")]
			get {
				if (id_getPreferredMaxPreviewFps == IntPtr.Zero)
					id_getPreferredMaxPreviewFps = JNIEnv.GetMethodID (class_ref, "getPreferredMaxPreviewFps", "()I");
				// A virtual call is made for the bound type, and a non-virtual call on
				// ThresholdClass for managed subclasses.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (base.Handle, id_getPreferredMaxPreviewFps);
				else
					return JNIEnv.CallNonvirtualIntMethod  (base.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreferredMaxPreviewFps", "()I"));
			}
			// Binds the setter to setPreferredMaxPreviewFps with signature (I)V: one int argument
			// and no result.
			[Register ("setPreferredMaxPreviewFps", "(I)V", "GetSetPreferredMaxPreviewFps_IHandler")]
			set {
				if (id_setPreferredMaxPreviewFps_I == IntPtr.Zero)
					id_setPreferredMaxPreviewFps_I = JNIEnv.GetMethodID (class_ref, "setPreferredMaxPreviewFps", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Passes the one int argument from the stack buffer using the same two-way
				// dispatch.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (base.Handle, id_setPreferredMaxPreviewFps_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (base.Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPreferredMaxPreviewFps", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Connector for the Java getPreferredMinPreviewFps callback. Like the others, it builds
		/// its wrapped delegate on first use and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetPreferredMinPreviewFpsHandler ()
		{
			if (cb_getPreferredMinPreviewFps == null)
				cb_getPreferredMinPreviewFps = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPreferredMinPreviewFps);
			return cb_getPreferredMinPreviewFps;
		}

		static int n_GetPreferredMinPreviewFps (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads PreferredMinPreviewFps from the managed instance matched to native__this.
			return __this.PreferredMinPreviewFps;
		}

		static Delegate GetSetPreferredMinPreviewFps_IHandler ()
		{
			if (cb_setPreferredMinPreviewFps_I == null)
				cb_setPreferredMinPreviewFps_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPreferredMinPreviewFps_I);
			return cb_setPreferredMinPreviewFps_I;
		}

		static void n_SetPreferredMinPreviewFps_I (IntPtr jnienv, IntPtr native__this, int preferredMinPreviewFps)
		{
			var __this = GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Stores the incoming minimum through the managed property. No comparison with
			// PreferredMaxPreviewFps is made in this callback.
			__this.PreferredMinPreviewFps = preferredMinPreviewFps;
		}
	}
}
