/*
 * Lets C# code drive a Java camera view through JNI. Most properties and methods look up a Java
 * field or method ID once, keep it in a static field, and then read, write or call it on the Java
 * object that Handle refers to. Each overridable member also has a connector, made of a cached
 * delegate and an n_ callback, through which Java calls back into a C# subclass override. The
 * class_ref and Threshold members decide whether a call is virtual or non-virtual, which stops a
 * subclass from looping back into itself. A constructor has to create or attach the Java object
 * before any other instance member is used, since they all read Handle. The events at the end sit
 * on top of the three listener setters, so one listener object per setter passes Java callbacks on
 * to C# event handlers.
 */
using System;
using System.Text;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AT.Zalnelix.Pelmerel.Models;
using AT.Zalnelix.Pelmerel.Modules.Barcode;

namespace AT.Zalnelix.Pelmerel.Camera
{
	/// <summary>
	/// Managed peer of the Java class at/zalnelix/pelmerel/camera/CameraView. Every member forwards
	/// to the Java object through JNI, so the Java class holds all camera state and the C# object
	/// holds only the handle. DoNotGenerateAcw tells the build to use the existing Java class
	/// instead of writing a new one for this type.
	/// </summary>
	[Register("at/zalnelix/pelmerel/camera/CameraView", DoNotGenerateAcw = true)]
	public class CameraView : ViewGroup, ICombinedImageProvider, IImageProvider, IJavaObject, IDisposable, IHighResolutionImageProvider
	{
		/// <summary>
		/// Register ties this constant to the Java static field PREVIEW_CROP_GRAVITY_BOTTOM, but
		/// the value 2 is a C# const. It is copied into calling code at compile time and never read
		/// from Java, so it must be kept equal to the Java field by hand.
		/// </summary>
		[Register("PREVIEW_CROP_GRAVITY_BOTTOM")]
		public const int PreviewCropGravityBottom = 2;

		/// <summary>
		/// The three gravity constants hold 0, 1 and 2, so each names a distinct int. Like the
		/// others, this one is fixed at compile time.
		/// </summary>
		[Register("PREVIEW_CROP_GRAVITY_CENTER_VERTICALLY")]
		public const int PreviewCropGravityCenterVertically = 0;

		/// <summary>
		/// Value 1, the remaining gravity constant. It falls between CenterVertically (0) and
		/// Bottom (2).
		/// </summary>
		[Register("PREVIEW_CROP_GRAVITY_TOP")]
		public const int PreviewCropGravityTop = 1;

		/// <summary>
		/// JNI field ID for the Java int field layoutBottom, shared by all instances. Zero means it
		/// has not been looked up yet, and the first get or set fills it in.
		/// </summary>
		static IntPtr layoutBottom_jfieldId;

		/// <summary>
		/// Reads and writes the Java instance field directly rather than calling a Java accessor,
		/// so no Java code runs on either access. A value set here is seen by the Java object
		/// immediately.
		/// </summary>
		[Register("layoutBottom")]
		public int LayoutBottom
		{
			get
			{
				if (layoutBottom_jfieldId == IntPtr.Zero)
					layoutBottom_jfieldId = JNIEnv.GetFieldID(class_ref, "layoutBottom", "I");
				// Reads the field of the Java object that Handle refers to, so the peer must still
				// hold a valid Java reference.
				return JNIEnv.GetIntField(Handle, layoutBottom_jfieldId);
			}
			set
			{
				if (layoutBottom_jfieldId == IntPtr.Zero)
					layoutBottom_jfieldId = JNIEnv.GetFieldID(class_ref, "layoutBottom", "I");
				JNIEnv.SetField(Handle, layoutBottom_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached JNI field ID for layoutLeft. It is filled lazily by whichever accessor runs
		/// first, in the same way as layoutBottom.
		/// </summary>
		static IntPtr layoutLeft_jfieldId;

		/// <summary>
		/// Direct field access to the Java layoutLeft int, with no Java method involved and no copy
		/// held on the C# side.
		/// </summary>
		[Register("layoutLeft")]
		public int LayoutLeft
		{
			get
			{
				// The lookup runs only while the cached ID is zero, so it costs one JNI call per
				// process for this field.
				if (layoutLeft_jfieldId == IntPtr.Zero)
					layoutLeft_jfieldId = JNIEnv.GetFieldID(class_ref, "layoutLeft", "I");
				return JNIEnv.GetIntField(Handle, layoutLeft_jfieldId);
			}
			set
			{
				if (layoutLeft_jfieldId == IntPtr.Zero)
					layoutLeft_jfieldId = JNIEnv.GetFieldID(class_ref, "layoutLeft", "I");
				// Writes through to the Java object at once. The C# side keeps nothing that could
				// go stale.
				JNIEnv.SetField(Handle, layoutLeft_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached JNI field ID for layoutRight, zero until first use.
		/// </summary>
		static IntPtr layoutRight_jfieldId;

		/// <summary>
		/// Direct read and write of the Java layoutRight int, working the same way as the other
		/// three layout fields.
		/// </summary>
		[Register("layoutRight")]
		public int LayoutRight
		{
			get
			{
				// Looked up against class_ref with the int signature I, then reused by both the
				// getter and the setter.
				if (layoutRight_jfieldId == IntPtr.Zero)
					layoutRight_jfieldId = JNIEnv.GetFieldID(class_ref, "layoutRight", "I");
				return JNIEnv.GetIntField(Handle, layoutRight_jfieldId);
			}
			set
			{
				if (layoutRight_jfieldId == IntPtr.Zero)
					layoutRight_jfieldId = JNIEnv.GetFieldID(class_ref, "layoutRight", "I");
				JNIEnv.SetField(Handle, layoutRight_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached JNI field ID for layoutTop, zero until first use.
		/// </summary>
		static IntPtr layoutTop_jfieldId;

		/// <summary>
		/// Direct read and write of the Java layoutTop int. Together with layoutLeft, layoutRight
		/// and layoutBottom, these are the only members here that skip Java methods.
		/// </summary>
		[Register("layoutTop")]
		public int LayoutTop
		{
			get
			{
				if (layoutTop_jfieldId == IntPtr.Zero)
					layoutTop_jfieldId = JNIEnv.GetFieldID(class_ref, "layoutTop", "I");
				return JNIEnv.GetIntField(Handle, layoutTop_jfieldId);
			}
			set
			{
				// The setter fills the ID too, so writing before ever reading works the same way.
				if (layoutTop_jfieldId == IntPtr.Zero)
					layoutTop_jfieldId = JNIEnv.GetFieldID(class_ref, "layoutTop", "I");
				JNIEnv.SetField(Handle, layoutTop_jfieldId, value);
			}
		}

		/// <summary>
		/// Holds the Java class reference once class_ref has found it. Zero means it has not been
		/// looked up yet.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// FindClass with the ref argument performs the JNI class lookup only while
		/// java_class_handle is zero, then keeps returning the stored handle. Every member can
		/// therefore use class_ref freely, and the class is looked up once.
		/// </summary>
		internal static IntPtr class_ref
		{
			get
			{
				return JNIEnv.FindClass("at/zalnelix/pelmerel/camera/CameraView", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class that members fall back on. When the runtime type is a C# subclass,
		/// members call the method non-virtually on this class, so Java runs CameraView's own code
		/// instead of dispatching back into the subclass.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in the method wrappers below. Equality means this object is a
		/// plain CameraView, so an ordinary virtual JNI call is enough.
		/// </summary>
		protected override Type ThresholdType
		{
			get { return typeof(CameraView); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example when GetObject&lt;CameraView&gt; in
		/// a callback below needs a managed peer for a Java instance. transfer says whether this
		/// peer takes over the reference it is handed.
		/// </summary>
		protected CameraView(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the three-argument Java constructor. It is used only when the object being
		/// built is exactly a CameraView.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;

		/// <summary>
		/// Passes IntPtr.Zero to the base so no Java object exists yet. This body then builds the
		/// Java object itself with the matching Java constructor.
		/// </summary>
		[Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe CameraView(Context context, IAttributeSet attrs, int defStyleAttr)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object came first and the runtime is attaching this
			// managed peer to it. In that case building a second Java object must be skipped.
			if (Handle != IntPtr.Zero)
				return;
			// The arguments live on the stack only for the JNI calls below. JValue holds the Java
			// references of context and attrs and the int as is, in the order of the Java
			// signature.
			JValue* __args = stackalloc JValue[3];
			__args[0] = new JValue(context);
			__args[1] = new JValue(attrs);
			__args[2] = new JValue(defStyleAttr);
			// For a C# subclass, the Java class to instantiate is the subclass's own Java
			// counterpart, found from GetType() and the signature string. This way Java calls on
			// the new object reach the subclass overrides.
			if (GetType() != typeof(CameraView))
			{
				// StartCreateInstance returns a local reference to the new Java object, and
				// SetHandle takes it over before FinishCreateInstance completes construction with
				// the same arguments. Splitting the work this way registers the peer before the
				// Java constructor's code can call back into C#.
				SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args);
				// Returning here stops the CameraView path below from creating a second Java
				// object.
				return;
			}
			// GetMethodID with <init> names a Java constructor. The ID is cached in the static
			// field the first time a plain CameraView is built.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
			// Same two steps as the subclass path, but against the CameraView class itself with
			// the cached constructor ID instead of a signature string.
			SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
		}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;

		/// <summary>
		/// Matches the Java constructor signature that Android uses when it inflates a view from
		/// XML. Construction follows the same handle check and two-step creation as the
		/// three-argument form.
		/// </summary>
		[Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe CameraView(Context context, IAttributeSet attrs)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime has already attached this peer to an existing Java
			// object.
			if (Handle != IntPtr.Zero)
				return;
			// Two slots, context first and attrs second, in the order of the Java signature.
			JValue* __args = stackalloc JValue[2];
			__args[0] = new JValue(context);
			__args[1] = new JValue(attrs);
			// A subclass gets a Java object of its own Java counterpart class, so its overrides
			// can be reached from Java.
			if (GetType() != typeof(CameraView))
			{
				SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
				return;
			}
			// Cached separately from the three-argument constructor ID, because the signature
			// differs.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
		}

		static IntPtr id_ctor_Landroid_content_Context_Z;

		/// <summary>
		/// Z in the signature is the JNI code for boolean. api2Enabled goes to the Java constructor
		/// unchanged, and this wrapper keeps no copy of it.
		/// </summary>
		[Register(".ctor", "(Landroid/content/Context;Z)V", "")]
		public unsafe CameraView(Context context, bool api2Enabled)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			JValue* __args = stackalloc JValue[2];
			__args[0] = new JValue(context);
			// JValue(bool) sends the flag as a JNI boolean, matching the Z in the signature.
			__args[1] = new JValue(api2Enabled);
			if (GetType() != typeof(CameraView))
			{
				SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;Z)V", __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Z)V", __args);
				return;
			}
			// Its own cached constructor ID, keyed by the (Context, boolean) signature.
			if (id_ctor_Landroid_content_Context_Z == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Z = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Z)V");
			SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Z, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Z, __args);
		}

		static IntPtr id_ctor_Landroid_content_Context_;

		/// <summary>
		/// One-argument form. Apart from the argument count, it follows the same handle check,
		/// subclass branch and cached-ID branch as the other constructors.
		/// </summary>
		[Register(".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe CameraView(Context context)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			// A single slot holding the context's Java reference.
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(context);
			if (GetType() != typeof(CameraView))
			{
				SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;)V", __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;)V", __args);
				return;
			}
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Delegate for Java-to-C# calls of getCameraController. It is built once and kept in this
		/// static field, so it stays alive while Java may still call it.
		/// </summary>
		static Delegate cb_getCameraController;
		/// <summary>
		/// Method ID for the virtual call path, filled on first use.
		/// </summary>
		static IntPtr id_getCameraController;

		/// <summary>
		/// Named as the connector in the getter's Register attribute. The runtime uses it when a C#
		/// subclass overrides CameraController, so that Java's getCameraController is routed to
		/// n_GetCameraController.
		/// </summary>
		static Delegate GetGetCameraControllerHandler()
		{
			if (cb_getCameraController == null)
				cb_getCameraController = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetCameraController));
			return cb_getCameraController;
		}

		/// <summary>
		/// Entry point when Java calls getCameraController on an object whose C# type overrides it.
		/// It finds the managed peer for native__this and reads the virtual property, so the
		/// override runs.
		/// </summary>
		static IntPtr n_GetCameraController(IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the reference to the object belongs to the JNI caller and
			// must not be released here.
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a new local reference to the controller's Java object, or
			// zero for a null result. Java receives that as the method's return value.
			return JNIEnv.ToLocalJniHandle(__this.CameraController);
		}

		/// <summary>
		/// Returns the Java object's controller wrapped as a CameraController peer. GetObject
		/// yields null when Java returns null.
		/// </summary>
		public virtual CameraController CameraController
		{
			[Register("getCameraController", "()Lat/zalnelix/pelmerel/camera/CameraController;", "GetGetCameraControllerHandler")]
			get
			{
				if (id_getCameraController == IntPtr.Zero)
					id_getCameraController = JNIEnv.GetMethodID(class_ref, "getCameraController", "()Lat/zalnelix/pelmerel/camera/CameraController;");
				// A plain CameraView uses a normal virtual call. For a subclass, a virtual call
				// would go to the subclass's Java counterpart, then to n_GetCameraController, then
				// to the override, whose base call would land here again. The non-virtual call on
				// ThresholdClass runs CameraView's Java method directly and breaks that loop.
				if (GetType() == ThresholdType)
					return Java.Lang.Object.GetObject<CameraController>(JNIEnv.CallObjectMethod(Handle, id_getCameraController), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<CameraController>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCameraController", "()Lat/zalnelix/pelmerel/camera/CameraController;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for getFrameHeight, created by GetGetFrameHeightHandler on
		/// first request.
		/// </summary>
		static Delegate cb_getFrameHeight;
		static IntPtr id_getFrameHeight;

		/// <summary>
		/// Connector named in the Register attribute below. It is only needed when a subclass
		/// overrides FrameHeight.
		/// </summary>
		static Delegate GetGetFrameHeightHandler()
		{
			if (cb_getFrameHeight == null)
				cb_getFrameHeight = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetFrameHeight));
			return cb_getFrameHeight;
		}

		/// <summary>
		/// Java-to-C# path for getFrameHeight. The int goes straight back with no reference
		/// conversion.
		/// </summary>
		static int n_GetFrameHeight(IntPtr jnienv, IntPtr native__this)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FrameHeight;
		}

		/// <summary>
		/// The height reported by the Java object's getFrameHeight. Nothing is cached on the C#
		/// side, so each read is a JNI call.
		/// </summary>
		public virtual int FrameHeight
		{
			[Register("getFrameHeight", "()I", "GetGetFrameHeightHandler")]
			get
			{
				if (id_getFrameHeight == IntPtr.Zero)
					id_getFrameHeight = JNIEnv.GetMethodID(class_ref, "getFrameHeight", "()I");
				// Only the virtual branch uses the cached ID. The non-virtual branch asks for the
				// method ID again on each call.
				if (GetType() == ThresholdType)
					return JNIEnv.CallIntMethod(Handle, id_getFrameHeight);
				else
					return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getFrameHeight", "()I"));
			}
		}

		/// <summary>
		/// Cached callback delegate for getFrameWidth.
		/// </summary>
		static Delegate cb_getFrameWidth;
		static IntPtr id_getFrameWidth;

		static Delegate GetGetFrameWidthHandler()
		{
			if (cb_getFrameWidth == null)
				cb_getFrameWidth = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetFrameWidth));
			return cb_getFrameWidth;
		}

		/// <summary>
		/// Returns the managed override's int straight to Java. This is the width counterpart of
		/// n_GetFrameHeight.
		/// </summary>
		static int n_GetFrameWidth(IntPtr jnienv, IntPtr native__this)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FrameWidth;
		}

		/// <summary>
		/// The width reported by the Java object's getFrameWidth, read fresh on each access.
		/// </summary>
		public virtual int FrameWidth
		{
			[Register("getFrameWidth", "()I", "GetGetFrameWidthHandler")]
			get
			{
				if (id_getFrameWidth == IntPtr.Zero)
					id_getFrameWidth = JNIEnv.GetMethodID(class_ref, "getFrameWidth", "()I");
				if (GetType() == ThresholdType)
					return JNIEnv.CallIntMethod(Handle, id_getFrameWidth);
				else
					return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getFrameWidth", "()I"));
			}
		}

		/// <summary>
		/// Delegate and method ID for hasNewImage. Both stay zero or null until first used.
		/// </summary>
		static Delegate cb_hasNewImage;
		static IntPtr id_hasNewImage;

		static Delegate GetHasNewImageHandler()
		{
			if (cb_hasNewImage == null)
				cb_hasNewImage = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_HasNewImage));
			return cb_hasNewImage;
		}

		/// <summary>
		/// Hands the override's bool back to Java as the method's boolean result.
		/// </summary>
		static bool n_HasNewImage(IntPtr jnienv, IntPtr native__this)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasNewImage;
		}

		/// <summary>
		/// Forwards to Java hasNewImage. CallBooleanMethod turns the JNI boolean into bool, and no
		/// earlier answer is cached.
		/// </summary>
		public virtual bool HasNewImage
		{
			[Register("hasNewImage", "()Z", "GetHasNewImageHandler")]
			get
			{
				if (id_hasNewImage == IntPtr.Zero)
					id_hasNewImage = JNIEnv.GetMethodID(class_ref, "hasNewImage", "()Z");
				// ()Z is the JNI signature for a method that takes no arguments and returns a
				// boolean.
				if (GetType() == ThresholdType)
					return JNIEnv.CallBooleanMethod(Handle, id_hasNewImage);
				else
					return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "hasNewImage", "()Z"));
			}
		}

		/// <summary>
		/// Delegate and ID for isBarcodeDetectionEnabled, filled lazily like the others.
		/// </summary>
		static Delegate cb_isBarcodeDetectionEnabled;
		static IntPtr id_isBarcodeDetectionEnabled;

		static Delegate GetIsBarcodeDetectionEnabledHandler()
		{
			if (cb_isBarcodeDetectionEnabled == null)
				cb_isBarcodeDetectionEnabled = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsBarcodeDetectionEnabled));
			return cb_isBarcodeDetectionEnabled;
		}

		/// <summary>
		/// Callback that lets a C# override answer Java's isBarcodeDetectionEnabled.
		/// </summary>
		static bool n_IsBarcodeDetectionEnabled(IntPtr jnienv, IntPtr native__this)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsBarcodeDetectionEnabled;
		}

		/// <summary>
		/// Each read asks the Java object. A change made in Java through EnableBarcodeDetection or
		/// DisableBarcodeDetection is seen on the next read.
		/// </summary>
		public virtual bool IsBarcodeDetectionEnabled
		{
			[Register("isBarcodeDetectionEnabled", "()Z", "GetIsBarcodeDetectionEnabledHandler")]
			get
			{
				if (id_isBarcodeDetectionEnabled == IntPtr.Zero)
					id_isBarcodeDetectionEnabled = JNIEnv.GetMethodID(class_ref, "isBarcodeDetectionEnabled", "()Z");
				if (GetType() == ThresholdType)
					return JNIEnv.CallBooleanMethod(Handle, id_isBarcodeDetectionEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isBarcodeDetectionEnabled", "()Z"));
			}
		}

		/// <summary>
		/// Delegate and ID for isBarcodeDetectionOperational.
		/// </summary>
		static Delegate cb_isBarcodeDetectionOperational;
		static IntPtr id_isBarcodeDetectionOperational;

		static Delegate GetIsBarcodeDetectionOperationalHandler()
		{
			if (cb_isBarcodeDetectionOperational == null)
				cb_isBarcodeDetectionOperational = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsBarcodeDetectionOperational));
			return cb_isBarcodeDetectionOperational;
		}

		static bool n_IsBarcodeDetectionOperational(IntPtr jnienv, IntPtr native__this)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsBarcodeDetectionOperational;
		}

		/// <summary>
		/// A separate Java query from IsBarcodeDetectionEnabled. Each property forwards to its own
		/// Java method, so the two can return different values.
		/// </summary>
		public virtual bool IsBarcodeDetectionOperational
		{
			[Register("isBarcodeDetectionOperational", "()Z", "GetIsBarcodeDetectionOperationalHandler")]
			get
			{
				if (id_isBarcodeDetectionOperational == IntPtr.Zero)
					id_isBarcodeDetectionOperational = JNIEnv.GetMethodID(class_ref, "isBarcodeDetectionOperational", "()Z");
				if (GetType() == ThresholdType)
					return JNIEnv.CallBooleanMethod(Handle, id_isBarcodeDetectionOperational);
				else
					return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isBarcodeDetectionOperational", "()Z"));
			}
		}

		/// <summary>
		/// Delegate and ID for getLastImageWithFullSize.
		/// </summary>
		static Delegate cb_getLastImageWithFullSize;
		static IntPtr id_getLastImageWithFullSize;

		static Delegate GetGetLastImageWithFullSizeHandler()
		{
			if (cb_getLastImageWithFullSize == null)
				cb_getLastImageWithFullSize = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetLastImageWithFullSize));
			return cb_getLastImageWithFullSize;
		}

		/// <summary>
		/// Converts the override's PelmerelImage into a new local reference for Java, with zero for
		/// null.
		/// </summary>
		static IntPtr n_GetLastImageWithFullSize(IntPtr jnienv, IntPtr native__this)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.LastImageWithFullSize);
		}

		/// <summary>
		/// Last image at full size, wrapped in a managed PelmerelImage peer. A null Java result
		/// gives null here.
		/// </summary>
		public virtual PelmerelImage LastImageWithFullSize
		{
			[Register("getLastImageWithFullSize", "()Lat/zalnelix/pelmerel/models/PelmerelImage;", "GetGetLastImageWithFullSizeHandler")]
			get
			{
				if (id_getLastImageWithFullSize == IntPtr.Zero)
					id_getLastImageWithFullSize = JNIEnv.GetMethodID(class_ref, "getLastImageWithFullSize", "()Lat/zalnelix/pelmerel/models/PelmerelImage;");
				// TransferLocalRef lets the wrapper take over and later release the local
				// reference that CallObjectMethod returns, so none is left in the JNI frame.
				if (GetType() == ThresholdType)
					return Java.Lang.Object.GetObject<PelmerelImage>(JNIEnv.CallObjectMethod(Handle, id_getLastImageWithFullSize), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<PelmerelImage>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getLastImageWithFullSize", "()Lat/zalnelix/pelmerel/models/PelmerelImage;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate and ID for getLastImageWithFullSizeReceiver.
		/// </summary>
		static Delegate cb_getLastImageWithFullSizeReceiver;
		static IntPtr id_getLastImageWithFullSizeReceiver;

		static Delegate GetGetLastImageWithFullSizeReceiverHandler()
		{
			if (cb_getLastImageWithFullSizeReceiver == null)
				cb_getLastImageWithFullSizeReceiver = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetLastImageWithFullSizeReceiver));
			return cb_getLastImageWithFullSizeReceiver;
		}

		/// <summary>
		/// Java-to-C# path that returns the override's ImageReceiver as a local reference.
		/// </summary>
		static IntPtr n_GetLastImageWithFullSizeReceiver(IntPtr jnienv, IntPtr native__this)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.LastImageWithFullSizeReceiver);
		}

		/// <summary>
		/// Returns the Java object's receiver wrapped as an ImageReceiver, or null when Java
		/// returns null.
		/// </summary>
		public virtual ImageReceiver LastImageWithFullSizeReceiver
		{
			[Register("getLastImageWithFullSizeReceiver", "()Lat/zalnelix/pelmerel/camera/ImageReceiver;", "GetGetLastImageWithFullSizeReceiverHandler")]
			get
			{
				if (id_getLastImageWithFullSizeReceiver == IntPtr.Zero)
					id_getLastImageWithFullSizeReceiver = JNIEnv.GetMethodID(class_ref, "getLastImageWithFullSizeReceiver", "()Lat/zalnelix/pelmerel/camera/ImageReceiver;");
				if (GetType() == ThresholdType)
					return Java.Lang.Object.GetObject<ImageReceiver>(JNIEnv.CallObjectMethod(Handle, id_getLastImageWithFullSizeReceiver), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<ImageReceiver>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getLastImageWithFullSizeReceiver", "()Lat/zalnelix/pelmerel/camera/ImageReceiver;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate and ID for getNewImage.
		/// </summary>
		static Delegate cb_getNewImage;
		static IntPtr id_getNewImage;

		static Delegate GetGetNewImageHandler()
		{
			if (cb_getNewImage == null)
				cb_getNewImage = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetNewImage));
			return cb_getNewImage;
		}

		/// <summary>
		/// Passes the managed override's image back to Java as a fresh local reference.
		/// </summary>
		static IntPtr n_GetNewImage(IntPtr jnienv, IntPtr native__this)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.NewImage);
		}

		/// <summary>
		/// Wraps the PelmerelImage returned by the Java getNewImage. No image is held by this peer
		/// between calls.
		/// </summary>
		public virtual PelmerelImage NewImage
		{
			[Register("getNewImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;", "GetGetNewImageHandler")]
			get
			{
				if (id_getNewImage == IntPtr.Zero)
					id_getNewImage = JNIEnv.GetMethodID(class_ref, "getNewImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;");
				if (GetType() == ThresholdType)
					return Java.Lang.Object.GetObject<PelmerelImage>(JNIEnv.CallObjectMethod(Handle, id_getNewImage), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<PelmerelImage>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getNewImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Getter half of the PreferredCameraConfig connector pair. The setter below has its own
		/// delegate and ID.
		/// </summary>
		static Delegate cb_getPreferredCameraConfig;
		static IntPtr id_getPreferredCameraConfig;

		static Delegate GetGetPreferredCameraConfigHandler()
		{
			if (cb_getPreferredCameraConfig == null)
				cb_getPreferredCameraConfig = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetPreferredCameraConfig));
			return cb_getPreferredCameraConfig;
		}

		static IntPtr n_GetPreferredCameraConfig(IntPtr jnienv, IntPtr native__this)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.PreferredCameraConfig);
		}

		/// <summary>
		/// Setter delegate for setPreferredCameraConfig. It is an Action over the JNI environment,
		/// the object and the config reference.
		/// </summary>
		static Delegate cb_setPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_;
		static IntPtr id_setPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_;

		static Delegate GetSetPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_Handler()
		{
			if (cb_setPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_ == null)
				cb_setPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_));
			return cb_setPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_;
		}

		/// <summary>
		/// Wraps the incoming config without taking ownership, then assigns through the virtual
		/// property so a subclass setter runs.
		/// </summary>
		static void n_SetPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_(IntPtr jnienv, IntPtr native__this, IntPtr native_preferredConfig)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			CameraConfig preferredConfig = Java.Lang.Object.GetObject<CameraConfig>(native_preferredConfig, JniHandleOwnership.DoNotTransfer);
			__this.PreferredCameraConfig = preferredConfig;
		}

		/// <summary>
		/// Both accessors forward to Java. The getter wraps the returned config, and the setter
		/// passes value's Java reference, so a null value reaches Java as null.
		/// </summary>
		public virtual unsafe CameraConfig PreferredCameraConfig
		{
			[Register("getPreferredCameraConfig", "()Lat/zalnelix/pelmerel/camera/CameraConfig;", "GetGetPreferredCameraConfigHandler")]
			get
			{
				if (id_getPreferredCameraConfig == IntPtr.Zero)
					id_getPreferredCameraConfig = JNIEnv.GetMethodID(class_ref, "getPreferredCameraConfig", "()Lat/zalnelix/pelmerel/camera/CameraConfig;");
				if (GetType() == ThresholdType)
					return Java.Lang.Object.GetObject<CameraConfig>(JNIEnv.CallObjectMethod(Handle, id_getPreferredCameraConfig), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<CameraConfig>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getPreferredCameraConfig", "()Lat/zalnelix/pelmerel/camera/CameraConfig;")), JniHandleOwnership.TransferLocalRef);
			}
			// The setter carries its own Register attribute and connector, so a subclass can
			// override get and set on their own.
			[Register("setPreferredCameraConfig", "(Lat/zalnelix/pelmerel/camera/CameraConfig;)V", "GetSetPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_Handler")]
			set
			{
				if (id_setPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_ == IntPtr.Zero)
					id_setPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_ = JNIEnv.GetMethodID(class_ref, "setPreferredCameraConfig", "(Lat/zalnelix/pelmerel/camera/CameraConfig;)V");
				// One argument slot, holding the config's Java reference.
				JValue* __args = stackalloc JValue[1];
				__args[0] = new JValue(value);
				if (GetType() == ThresholdType)
					JNIEnv.CallVoidMethod(Handle, id_setPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPreferredCameraConfig", "(Lat/zalnelix/pelmerel/camera/CameraConfig;)V"), __args);
			}
		}

		/// <summary>
		/// Delegate and ID for getScale.
		/// </summary>
		static Delegate cb_getScale;
		static IntPtr id_getScale;

		static Delegate GetGetScaleHandler()
		{
			if (cb_getScale == null)
				cb_getScale = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, float>(n_GetScale));
			return cb_getScale;
		}

		/// <summary>
		/// Returns the override's float to Java unchanged.
		/// </summary>
		static float n_GetScale(IntPtr jnienv, IntPtr native__this)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Scale;
		}

		/// <summary>
		/// The float that Java getScale returns. ()F means no arguments and a float result.
		/// </summary>
		public virtual float Scale
		{
			[Register("getScale", "()F", "GetGetScaleHandler")]
			get
			{
				if (id_getScale == IntPtr.Zero)
					id_getScale = JNIEnv.GetMethodID(class_ref, "getScale", "()F");
				if (GetType() == ThresholdType)
					return JNIEnv.CallFloatMethod(Handle, id_getScale);
				else
					return JNIEnv.CallNonvirtualFloatMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getScale", "()F"));
			}
		}

		/// <summary>
		/// Delegate and ID for getSettings.
		/// </summary>
		static Delegate cb_getSettings;
		static IntPtr id_getSettings;

		static Delegate GetGetSettingsHandler()
		{
			if (cb_getSettings == null)
				cb_getSettings = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetSettings));
			return cb_getSettings;
		}

		static IntPtr n_GetSettings(IntPtr jnienv, IntPtr native__this)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.Settings);
		}

		/// <summary>
		/// Returns a CameraConfig from getSettings. It has the same type as PreferredCameraConfig
		/// but comes from a separate Java method, and this wrapper has no setter for it.
		/// </summary>
		public virtual CameraConfig Settings
		{
			[Register("getSettings", "()Lat/zalnelix/pelmerel/camera/CameraConfig;", "GetGetSettingsHandler")]
			get
			{
				if (id_getSettings == IntPtr.Zero)
					id_getSettings = JNIEnv.GetMethodID(class_ref, "getSettings", "()Lat/zalnelix/pelmerel/camera/CameraConfig;");
				if (GetType() == ThresholdType)
					return Java.Lang.Object.GetObject<CameraConfig>(JNIEnv.CallObjectMethod(Handle, id_getSettings), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<CameraConfig>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSettings", "()Lat/zalnelix/pelmerel/camera/CameraConfig;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate and ID for callAutoFocus.
		/// </summary>
		static Delegate cb_callAutoFocus;
		static IntPtr id_callAutoFocus;

		static Delegate GetCallAutoFocusHandler()
		{
			if (cb_callAutoFocus == null)
				cb_callAutoFocus = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_CallAutoFocus));
			return cb_callAutoFocus;
		}

		/// <summary>
		/// Lets a subclass override of CallAutoFocus run when Java calls callAutoFocus.
		/// </summary>
		static void n_CallAutoFocus(IntPtr jnienv, IntPtr native__this)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CallAutoFocus();
		}

		/// <summary>
		/// Runs the Java callAutoFocus method and returns when it returns. ()V means no arguments
		/// and no result.
		/// </summary>
		[Register("callAutoFocus", "()V", "GetCallAutoFocusHandler")]
		public virtual void CallAutoFocus()
		{
			if (id_callAutoFocus == IntPtr.Zero)
				id_callAutoFocus = JNIEnv.GetMethodID(class_ref, "callAutoFocus", "()V");
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_callAutoFocus);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "callAutoFocus", "()V"));
		}

		/// <summary>
		/// Delegate and ID for disableBarcodeDetection.
		/// </summary>
		static Delegate cb_disableBarcodeDetection;
		static IntPtr id_disableBarcodeDetection;

		static Delegate GetDisableBarcodeDetectionHandler()
		{
			if (cb_disableBarcodeDetection == null)
				cb_disableBarcodeDetection = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_DisableBarcodeDetection));
			return cb_disableBarcodeDetection;
		}

		static void n_DisableBarcodeDetection(IntPtr jnienv, IntPtr native__this)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisableBarcodeDetection();
		}

		/// <summary>
		/// Forwards to Java disableBarcodeDetection with no arguments. The change is visible
		/// through IsBarcodeDetectionEnabled only as far as the Java object reflects it.
		/// </summary>
		[Register("disableBarcodeDetection", "()V", "GetDisableBarcodeDetectionHandler")]
		public virtual void DisableBarcodeDetection()
		{
			if (id_disableBarcodeDetection == IntPtr.Zero)
				id_disableBarcodeDetection = JNIEnv.GetMethodID(class_ref, "disableBarcodeDetection", "()V");
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_disableBarcodeDetection);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "disableBarcodeDetection", "()V"));
		}

		/// <summary>
		/// Delegate and ID for enableBarcodeDetection, which takes a listener argument.
		/// </summary>
		static Delegate cb_enableBarcodeDetection_Lat_zalnelix_pelmerel_modules_barcode_NativeBarcodeResultListener_;
		static IntPtr id_enableBarcodeDetection_Lat_zalnelix_pelmerel_modules_barcode_NativeBarcodeResultListener_;

		static Delegate GetEnableBarcodeDetection_Lat_zalnelix_pelmerel_modules_barcode_NativeBarcodeResultListener_Handler()
		{
			if (cb_enableBarcodeDetection_Lat_zalnelix_pelmerel_modules_barcode_NativeBarcodeResultListener_ == null)
				cb_enableBarcodeDetection_Lat_zalnelix_pelmerel_modules_barcode_NativeBarcodeResultListener_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_EnableBarcodeDetection_Lat_zalnelix_pelmerel_modules_barcode_NativeBarcodeResultListener_));
			return cb_enableBarcodeDetection_Lat_zalnelix_pelmerel_modules_barcode_NativeBarcodeResultListener_;
		}

		static void n_EnableBarcodeDetection_Lat_zalnelix_pelmerel_modules_barcode_NativeBarcodeResultListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_barcodeResultListener)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java listener as the C# interface without taking over the JNI reference.
			INativeBarcodeResultListener barcodeResultListener = Java.Lang.Object.GetObject<INativeBarcodeResultListener>(native_barcodeResultListener, JniHandleOwnership.DoNotTransfer);
			__this.EnableBarcodeDetection(barcodeResultListener);
		}

		/// <summary>
		/// Passes the listener's Java reference to enableBarcodeDetection. The listener needs a
		/// Java side, because JValue sends its handle.
		/// </summary>
		[Register("enableBarcodeDetection", "(Lat/zalnelix/pelmerel/modules/barcode/NativeBarcodeResultListener;)V", "GetEnableBarcodeDetection_Lat_zalnelix_pelmerel_modules_barcode_NativeBarcodeResultListener_Handler")]
		public virtual unsafe void EnableBarcodeDetection(INativeBarcodeResultListener barcodeResultListener)
		{
			if (id_enableBarcodeDetection_Lat_zalnelix_pelmerel_modules_barcode_NativeBarcodeResultListener_ == IntPtr.Zero)
				id_enableBarcodeDetection_Lat_zalnelix_pelmerel_modules_barcode_NativeBarcodeResultListener_ = JNIEnv.GetMethodID(class_ref, "enableBarcodeDetection", "(Lat/zalnelix/pelmerel/modules/barcode/NativeBarcodeResultListener;)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(barcodeResultListener);
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_enableBarcodeDetection_Lat_zalnelix_pelmerel_modules_barcode_NativeBarcodeResultListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "enableBarcodeDetection", "(Lat/zalnelix/pelmerel/modules/barcode/NativeBarcodeResultListener;)V"), __args);
		}

		/// <summary>
		/// Delegate and ID for onLayout with the (ZIIII) signature of one boolean and four ints.
		/// </summary>
		static Delegate cb_onLayout_ZIIII;
		static IntPtr id_onLayout_ZIIII;

		static Delegate GetOnLayout_ZIIIIHandler()
		{
			if (cb_onLayout_ZIIII == null)
				cb_onLayout_ZIIII = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool, int, int, int, int>(n_OnLayout_ZIIII));
			return cb_onLayout_ZIIII;
		}

		/// <summary>
		/// Android's layout pass reaches this callback only when a C# subclass overrides OnLayout.
		/// It hands the five values to the managed override.
		/// </summary>
		static void n_OnLayout_ZIIII(IntPtr jnienv, IntPtr native__this, bool p0, int p1, int p2, int p3, int p4)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnLayout(p0, p1, p2, p3, p4);
		}

		/// <summary>
		/// Overrides ViewGroup.OnLayout, whose arguments in the Android API are the changed flag
		/// and the left, top, right and bottom positions. They are passed to the Java onLayout in
		/// that order.
		/// </summary>
		[Register("onLayout", "(ZIIII)V", "GetOnLayout_ZIIIIHandler")]
		protected override unsafe void OnLayout(bool p0, int p1, int p2, int p3, int p4)
		{
			if (id_onLayout_ZIIII == IntPtr.Zero)
				id_onLayout_ZIIII = JNIEnv.GetMethodID(class_ref, "onLayout", "(ZIIII)V");
			// Five slots in signature order: one boolean and four ints.
			JValue* __args = stackalloc JValue[5];
			__args[0] = new JValue(p0);
			__args[1] = new JValue(p1);
			__args[2] = new JValue(p2);
			__args[3] = new JValue(p3);
			__args[4] = new JValue(p4);
			// A plain CameraView makes a virtual call to onLayout. A subclass override that calls
			// base.OnLayout comes here with a different GetType(), and the non-virtual call runs
			// the Java CameraView layout instead of re-entering the override.
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_onLayout_ZIIII, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onLayout", "(ZIIII)V"), __args);
		}

		/// <summary>
		/// Delegate and ID for openCameraInBackground.
		/// </summary>
		static Delegate cb_openCameraInBackground;
		static IntPtr id_openCameraInBackground;

		static Delegate GetOpenCameraInBackgroundHandler()
		{
			if (cb_openCameraInBackground == null)
				cb_openCameraInBackground = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OpenCameraInBackground));
			return cb_openCameraInBackground;
		}

		static void n_OpenCameraInBackground(IntPtr jnienv, IntPtr native__this)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpenCameraInBackground();
		}

		/// <summary>
		/// Forwards to the Java openCameraInBackground and returns when that Java call returns. Any
		/// state change stays in the Java object.
		/// </summary>
		[Register("openCameraInBackground", "()V", "GetOpenCameraInBackgroundHandler")]
		public virtual void OpenCameraInBackground()
		{
			if (id_openCameraInBackground == IntPtr.Zero)
				id_openCameraInBackground = JNIEnv.GetMethodID(class_ref, "openCameraInBackground", "()V");
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_openCameraInBackground);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "openCameraInBackground", "()V"));
		}

		/// <summary>
		/// Delegate and ID for openCameraReportError.
		/// </summary>
		static Delegate cb_openCameraReportError;
		static IntPtr id_openCameraReportError;

		static Delegate GetOpenCameraReportErrorHandler()
		{
			if (cb_openCameraReportError == null)
				cb_openCameraReportError = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OpenCameraReportError));
			return cb_openCameraReportError;
		}

		static void n_OpenCameraReportError(IntPtr jnienv, IntPtr native__this)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpenCameraReportError();
		}

		/// <summary>
		/// Forwards to the Java openCameraReportError with no arguments and no result.
		/// </summary>
		[Register("openCameraReportError", "()V", "GetOpenCameraReportErrorHandler")]
		public virtual void OpenCameraReportError()
		{
			if (id_openCameraReportError == IntPtr.Zero)
				id_openCameraReportError = JNIEnv.GetMethodID(class_ref, "openCameraReportError", "()V");
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_openCameraReportError);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "openCameraReportError", "()V"));
		}

		/// <summary>
		/// Delegate and ID for releaseCamera.
		/// </summary>
		static Delegate cb_releaseCamera;
		static IntPtr id_releaseCamera;

		static Delegate GetReleaseCameraHandler()
		{
			if (cb_releaseCamera == null)
				cb_releaseCamera = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_ReleaseCamera));
			return cb_releaseCamera;
		}

		static void n_ReleaseCamera(IntPtr jnienv, IntPtr native__this)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReleaseCamera();
		}

		/// <summary>
		/// Forwards to Java releaseCamera. The C# peer holds no camera state of its own that would
		/// need clearing.
		/// </summary>
		[Register("releaseCamera", "()V", "GetReleaseCameraHandler")]
		public virtual void ReleaseCamera()
		{
			if (id_releaseCamera == IntPtr.Zero)
				id_releaseCamera = JNIEnv.GetMethodID(class_ref, "releaseCamera", "()V");
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_releaseCamera);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "releaseCamera", "()V"));
		}

		/// <summary>
		/// Delegate and ID for releaseCameraAndPreview.
		/// </summary>
		static Delegate cb_releaseCameraAndPreview;
		static IntPtr id_releaseCameraAndPreview;

		static Delegate GetReleaseCameraAndPreviewHandler()
		{
			if (cb_releaseCameraAndPreview == null)
				cb_releaseCameraAndPreview = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_ReleaseCameraAndPreview));
			return cb_releaseCameraAndPreview;
		}

		static void n_ReleaseCameraAndPreview(IntPtr jnienv, IntPtr native__this)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReleaseCameraAndPreview();
		}

		/// <summary>
		/// A separate Java method from ReleaseCamera. Each wrapper forwards only to the Java method
		/// that shares its name.
		/// </summary>
		[Register("releaseCameraAndPreview", "()V", "GetReleaseCameraAndPreviewHandler")]
		public virtual void ReleaseCameraAndPreview()
		{
			if (id_releaseCameraAndPreview == IntPtr.Zero)
				id_releaseCameraAndPreview = JNIEnv.GetMethodID(class_ref, "releaseCameraAndPreview", "()V");
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_releaseCameraAndPreview);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "releaseCameraAndPreview", "()V"));
		}

		/// <summary>
		/// Delegate and ID for releaseCameraInBackground.
		/// </summary>
		static Delegate cb_releaseCameraInBackground;
		static IntPtr id_releaseCameraInBackground;

		static Delegate GetReleaseCameraInBackgroundHandler()
		{
			if (cb_releaseCameraInBackground == null)
				cb_releaseCameraInBackground = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_ReleaseCameraInBackground));
			return cb_releaseCameraInBackground;
		}

		static void n_ReleaseCameraInBackground(IntPtr jnienv, IntPtr native__this)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReleaseCameraInBackground();
		}

		/// <summary>
		/// Forwards to the Java releaseCameraInBackground and returns when that Java call returns.
		/// </summary>
		[Register("releaseCameraInBackground", "()V", "GetReleaseCameraInBackgroundHandler")]
		public virtual void ReleaseCameraInBackground()
		{
			if (id_releaseCameraInBackground == IntPtr.Zero)
				id_releaseCameraInBackground = JNIEnv.GetMethodID(class_ref, "releaseCameraInBackground", "()V");
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_releaseCameraInBackground);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "releaseCameraInBackground", "()V"));
		}

		/// <summary>
		/// Delegate and ID for resetAutoFocusTimer.
		/// </summary>
		static Delegate cb_resetAutoFocusTimer;
		static IntPtr id_resetAutoFocusTimer;

		static Delegate GetResetAutoFocusTimerHandler()
		{
			if (cb_resetAutoFocusTimer == null)
				cb_resetAutoFocusTimer = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_ResetAutoFocusTimer));
			return cb_resetAutoFocusTimer;
		}

		static void n_ResetAutoFocusTimer(IntPtr jnienv, IntPtr native__this)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetAutoFocusTimer();
		}

		/// <summary>
		/// Forwards to the Java resetAutoFocusTimer with no arguments.
		/// </summary>
		[Register("resetAutoFocusTimer", "()V", "GetResetAutoFocusTimerHandler")]
		public virtual void ResetAutoFocusTimer()
		{
			if (id_resetAutoFocusTimer == IntPtr.Zero)
				id_resetAutoFocusTimer = JNIEnv.GetMethodID(class_ref, "resetAutoFocusTimer", "()V");
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_resetAutoFocusTimer);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "resetAutoFocusTimer", "()V"));
		}

		/// <summary>
		/// Static method ID, looked up with GetStaticMethodID and never paired with a callback
		/// delegate.
		/// </summary>
		static IntPtr id_setApi2Enabled_Z;

		/// <summary>
		/// Static, so it calls the Java method on the class reference instead of Handle and needs
		/// no instance. The empty connector in Register means a C# subclass cannot override it.
		/// </summary>
		[Register("setApi2Enabled", "(Z)V", "")]
		public static unsafe void SetApi2Enabled(bool enabled)
		{
			if (id_setApi2Enabled_Z == IntPtr.Zero)
				id_setApi2Enabled_Z = JNIEnv.GetStaticMethodID(class_ref, "setApi2Enabled", "(Z)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(enabled);
			JNIEnv.CallStaticVoidMethod(class_ref, id_setApi2Enabled_Z, __args);
		}

		static Delegate cb_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_;
		static IntPtr id_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_;

		static Delegate GetSetCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_Handler()
		{
			if (cb_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_ == null)
				cb_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_));
			return cb_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_;
		}

		static void n_SetCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			ICameraOpenListener listener = Java.Lang.Object.GetObject<ICameraOpenListener>(native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetCameraOpenListener(listener);
		}

		[Register("setCameraOpenListener", "(Lat/zalnelix/pelmerel/camera/CameraOpenListener;)V", "GetSetCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_Handler")]
		public virtual unsafe void SetCameraOpenListener(ICameraOpenListener listener)
		{
			if (id_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_ == IntPtr.Zero)
				id_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_ = JNIEnv.GetMethodID(class_ref, "setCameraOpenListener", "(Lat/zalnelix/pelmerel/camera/CameraOpenListener;)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(listener);
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setCameraOpenListener", "(Lat/zalnelix/pelmerel/camera/CameraOpenListener;)V"), __args);
		}

		/// <summary>
		/// Delegate and ID for the int contrast setter.
		/// </summary>
		static Delegate cb_setEpsonCameraContrast_I;
		static IntPtr id_setEpsonCameraContrast_I;

		static Delegate GetSetEpsonCameraContrast_IHandler()
		{
			if (cb_setEpsonCameraContrast_I == null)
				cb_setEpsonCameraContrast_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetEpsonCameraContrast_I));
			return cb_setEpsonCameraContrast_I;
		}

		/// <summary>
		/// Passes the int from Java to the managed override unchanged.
		/// </summary>
		static void n_SetEpsonCameraContrast_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEpsonCameraContrast(p0);
		}

		/// <summary>
		/// Protected, so only a subclass can call it. It forwards p0 to the Java setter as is.
		/// </summary>
		[Register("setEpsonCameraContrast", "(I)V", "GetSetEpsonCameraContrast_IHandler")]
		protected virtual unsafe void SetEpsonCameraContrast(int p0)
		{
			if (id_setEpsonCameraContrast_I == IntPtr.Zero)
				id_setEpsonCameraContrast_I = JNIEnv.GetMethodID(class_ref, "setEpsonCameraContrast", "(I)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(p0);
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_setEpsonCameraContrast_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setEpsonCameraContrast", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate and ID for the int sharpness setter.
		/// </summary>
		static Delegate cb_setEpsonCameraSharpness_I;
		static IntPtr id_setEpsonCameraSharpness_I;

		static Delegate GetSetEpsonCameraSharpness_IHandler()
		{
			if (cb_setEpsonCameraSharpness_I == null)
				cb_setEpsonCameraSharpness_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetEpsonCameraSharpness_I));
			return cb_setEpsonCameraSharpness_I;
		}

		static void n_SetEpsonCameraSharpness_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEpsonCameraSharpness(p0);
		}

		/// <summary>
		/// Protected forwarder with one int argument, with the same layout as the contrast setter.
		/// </summary>
		[Register("setEpsonCameraSharpness", "(I)V", "GetSetEpsonCameraSharpness_IHandler")]
		protected virtual unsafe void SetEpsonCameraSharpness(int p0)
		{
			if (id_setEpsonCameraSharpness_I == IntPtr.Zero)
				id_setEpsonCameraSharpness_I = JNIEnv.GetMethodID(class_ref, "setEpsonCameraSharpness", "(I)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(p0);
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_setEpsonCameraSharpness_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setEpsonCameraSharpness", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate and ID for the five-argument configuration setter.
		/// </summary>
		static Delegate cb_setEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_F;
		static IntPtr id_setEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_F;

		static Delegate GetSetEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_FHandler()
		{
			if (cb_setEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_F == null)
				cb_setEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_F = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, float>(n_SetEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_F));
			return cb_setEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_F;
		}

		/// <summary>
		/// Turns the four Java strings into managed strings and passes the float through before
		/// calling the override.
		/// </summary>
		static void n_SetEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_F(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, float p4)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies each Java string into a managed string. DoNotTransfer leaves the
			// JNI references with the caller.
			string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer);
			__this.SetEpsonConfig(p0, p1, p2, p3, p4);
		}

		/// <summary>
		/// Converts the four strings to Java strings, passes them with the float in signature
		/// order, and frees the four local references afterwards.
		/// </summary>
		[Register("setEpsonConfig", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;F)V", "GetSetEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_FHandler")]
		protected virtual unsafe void SetEpsonConfig(string p0, string p1, string p2, string p3, float p4)
		{
			if (id_setEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_F == IntPtr.Zero)
				id_setEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_F = JNIEnv.GetMethodID(class_ref, "setEpsonConfig", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;F)V");
			// NewString creates a JNI local reference for each string. These count against the
			// thread's local reference table until they are deleted below.
			IntPtr native_p0 = JNIEnv.NewString(p0);
			IntPtr native_p1 = JNIEnv.NewString(p1);
			IntPtr native_p2 = JNIEnv.NewString(p2);
			IntPtr native_p3 = JNIEnv.NewString(p3);
			// try/finally makes sure the local references are deleted even if the Java call
			// throws.
			try
			{
				JValue* __args = stackalloc JValue[5];
				__args[0] = new JValue(native_p0);
				__args[1] = new JValue(native_p1);
				__args[2] = new JValue(native_p2);
				__args[3] = new JValue(native_p3);
				// The float goes in the last slot, matching the trailing F of the signature.
				__args[4] = new JValue(p4);
				if (GetType() == ThresholdType)
					JNIEnv.CallVoidMethod(Handle, id_setEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_F, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setEpsonConfig", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;F)V"), __args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_p0);
				JNIEnv.DeleteLocalRef(native_p1);
				JNIEnv.DeleteLocalRef(native_p2);
				JNIEnv.DeleteLocalRef(native_p3);
			}
		}

		/// <summary>
		/// Delegate and ID for the exposure-compensation string setter.
		/// </summary>
		static Delegate cb_setEpsonExposureCompensation_Ljava_lang_String_;
		static IntPtr id_setEpsonExposureCompensation_Ljava_lang_String_;

		static Delegate GetSetEpsonExposureCompensation_Ljava_lang_String_Handler()
		{
			if (cb_setEpsonExposureCompensation_Ljava_lang_String_ == null)
				cb_setEpsonExposureCompensation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetEpsonExposureCompensation_Ljava_lang_String_));
			return cb_setEpsonExposureCompensation_Ljava_lang_String_;
		}

		static void n_SetEpsonExposureCompensation_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetEpsonExposureCompensation(p0);
		}

		/// <summary>
		/// Protected string forwarder. The Java string exists only for this call and is deleted in
		/// finally.
		/// </summary>
		[Register("setEpsonExposureCompensation", "(Ljava/lang/String;)V", "GetSetEpsonExposureCompensation_Ljava_lang_String_Handler")]
		protected virtual unsafe void SetEpsonExposureCompensation(string p0)
		{
			if (id_setEpsonExposureCompensation_Ljava_lang_String_ == IntPtr.Zero)
				id_setEpsonExposureCompensation_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setEpsonExposureCompensation", "(Ljava/lang/String;)V");
			// A local reference that must be released once the call is over, whatever the outcome.
			IntPtr native_p0 = JNIEnv.NewString(p0);
			try
			{
				JValue* __args = stackalloc JValue[1];
				__args[0] = new JValue(native_p0);
				if (GetType() == ThresholdType)
					JNIEnv.CallVoidMethod(Handle, id_setEpsonExposureCompensation_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setEpsonExposureCompensation", "(Ljava/lang/String;)V"), __args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_p0);
			}
		}

		/// <summary>
		/// Delegate and ID for the white-balance string setter.
		/// </summary>
		static Delegate cb_setEpsonWhitebalance_Ljava_lang_String_;
		static IntPtr id_setEpsonWhitebalance_Ljava_lang_String_;

		static Delegate GetSetEpsonWhitebalance_Ljava_lang_String_Handler()
		{
			if (cb_setEpsonWhitebalance_Ljava_lang_String_ == null)
				cb_setEpsonWhitebalance_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetEpsonWhitebalance_Ljava_lang_String_));
			return cb_setEpsonWhitebalance_Ljava_lang_String_;
		}

		static void n_SetEpsonWhitebalance_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetEpsonWhitebalance(p0);
		}

		/// <summary>
		/// Same string handling as the exposure setter: create a Java string, call, then delete it
		/// in finally.
		/// </summary>
		[Register("setEpsonWhitebalance", "(Ljava/lang/String;)V", "GetSetEpsonWhitebalance_Ljava_lang_String_Handler")]
		protected virtual unsafe void SetEpsonWhitebalance(string p0)
		{
			if (id_setEpsonWhitebalance_Ljava_lang_String_ == IntPtr.Zero)
				id_setEpsonWhitebalance_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setEpsonWhitebalance", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString(p0);
			try
			{
				JValue* __args = stackalloc JValue[1];
				__args[0] = new JValue(native_p0);
				if (GetType() == ThresholdType)
					JNIEnv.CallVoidMethod(Handle, id_setEpsonWhitebalance_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setEpsonWhitebalance", "(Ljava/lang/String;)V"), __args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_p0);
			}
		}

		/// <summary>
		/// Delegate and ID for setFlashOn.
		/// </summary>
		static Delegate cb_setFlashOn_Z;
		static IntPtr id_setFlashOn_Z;

		static Delegate GetSetFlashOn_ZHandler()
		{
			if (cb_setFlashOn_Z == null)
				cb_setFlashOn_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_SetFlashOn_Z));
			return cb_setFlashOn_Z;
		}

		static void n_SetFlashOn_Z(IntPtr jnienv, IntPtr native__this, bool isOn)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFlashOn(isOn);
		}

		/// <summary>
		/// Passes isOn as a JNI boolean to setFlashOn.
		/// </summary>
		[Register("setFlashOn", "(Z)V", "GetSetFlashOn_ZHandler")]
		public virtual unsafe void SetFlashOn(bool isOn)
		{
			if (id_setFlashOn_Z == IntPtr.Zero)
				id_setFlashOn_Z = JNIEnv.GetMethodID(class_ref, "setFlashOn", "(Z)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(isOn);
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_setFlashOn_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setFlashOn", "(Z)V"), __args);
		}

		/// <summary>
		/// Delegate and ID for setFocusConfig.
		/// </summary>
		static Delegate cb_setFocusConfig_Lat_zalnelix_pelmerel_camera_FocusConfig_;
		static IntPtr id_setFocusConfig_Lat_zalnelix_pelmerel_camera_FocusConfig_;

		static Delegate GetSetFocusConfig_Lat_zalnelix_pelmerel_camera_FocusConfig_Handler()
		{
			if (cb_setFocusConfig_Lat_zalnelix_pelmerel_camera_FocusConfig_ == null)
				cb_setFocusConfig_Lat_zalnelix_pelmerel_camera_FocusConfig_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetFocusConfig_Lat_zalnelix_pelmerel_camera_FocusConfig_));
			return cb_setFocusConfig_Lat_zalnelix_pelmerel_camera_FocusConfig_;
		}

		static void n_SetFocusConfig_Lat_zalnelix_pelmerel_camera_FocusConfig_(IntPtr jnienv, IntPtr native__this, IntPtr native_focusConfig)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			FocusConfig focusConfig = Java.Lang.Object.GetObject<FocusConfig>(native_focusConfig, JniHandleOwnership.DoNotTransfer);
			__this.SetFocusConfig(focusConfig);
		}

		/// <summary>
		/// Marked obsolete, so calls compile with a warning, but it still forwards the config's
		/// Java reference to Java.
		/// </summary>
		[Obsolete("deprecated")]
		[Register("setFocusConfig", "(Lat/zalnelix/pelmerel/camera/FocusConfig;)V", "GetSetFocusConfig_Lat_zalnelix_pelmerel_camera_FocusConfig_Handler")]
		public virtual unsafe void SetFocusConfig(FocusConfig focusConfig)
		{
			if (id_setFocusConfig_Lat_zalnelix_pelmerel_camera_FocusConfig_ == IntPtr.Zero)
				id_setFocusConfig_Lat_zalnelix_pelmerel_camera_FocusConfig_ = JNIEnv.GetMethodID(class_ref, "setFocusConfig", "(Lat/zalnelix/pelmerel/camera/FocusConfig;)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(focusConfig);
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_setFocusConfig_Lat_zalnelix_pelmerel_camera_FocusConfig_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setFocusConfig", "(Lat/zalnelix/pelmerel/camera/FocusConfig;)V"), __args);
		}

		/// <summary>
		/// Delegate and ID for setHighResolutionImageListener.
		/// </summary>
		static Delegate cb_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_;
		static IntPtr id_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_;

		static Delegate GetSetHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_Handler()
		{
			if (cb_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_ == null)
				cb_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_));
			return cb_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_;
		}

		static void n_SetHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_highResolutionImageListener)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IHighResolutionImageListener highResolutionImageListener = Java.Lang.Object.GetObject<IHighResolutionImageListener>(native_highResolutionImageListener, JniHandleOwnership.DoNotTransfer);
			__this.SetHighResolutionImageListener(highResolutionImageListener);
		}

		/// <summary>
		/// Passes the listener's Java reference, or null to detach. The Error and ImageTaken events
		/// below register through this method.
		/// </summary>
		[Register("setHighResolutionImageListener", "(Lat/zalnelix/pelmerel/camera/HighResolutionImageListener;)V", "GetSetHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_Handler")]
		public virtual unsafe void SetHighResolutionImageListener(IHighResolutionImageListener highResolutionImageListener)
		{
			if (id_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_ == IntPtr.Zero)
				id_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_ = JNIEnv.GetMethodID(class_ref, "setHighResolutionImageListener", "(Lat/zalnelix/pelmerel/camera/HighResolutionImageListener;)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(highResolutionImageListener);
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setHighResolutionImageListener", "(Lat/zalnelix/pelmerel/camera/HighResolutionImageListener;)V"), __args);
		}

		/// <summary>
		/// Delegate and ID for setImageCropBounds, with signature (IIIIZ): four ints and a boolean.
		/// </summary>
		static Delegate cb_setImageCropBounds_IIIIZ;
		static IntPtr id_setImageCropBounds_IIIIZ;

		static Delegate GetSetImageCropBounds_IIIIZHandler()
		{
			if (cb_setImageCropBounds_IIIIZ == null)
				cb_setImageCropBounds_IIIIZ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, int, int, int, bool>(n_SetImageCropBounds_IIIIZ));
			return cb_setImageCropBounds_IIIIZ;
		}

		/// <summary>
		/// Hands all five values to the managed override in the order Java sent them.
		/// </summary>
		static void n_SetImageCropBounds_IIIIZ(IntPtr jnienv, IntPtr native__this, int x, int y, int width, int height, bool isGreyScale)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetImageCropBounds(x, y, width, height, isGreyScale);
		}

		/// <summary>
		/// Forwards x, y, width and height with the grey-scale flag in that order. The C# side does
		/// no range checks, so any int values reach Java as given.
		/// </summary>
		[Register("setImageCropBounds", "(IIIIZ)V", "GetSetImageCropBounds_IIIIZHandler")]
		public virtual unsafe void SetImageCropBounds(int x, int y, int width, int height, bool isGreyScale)
		{
			if (id_setImageCropBounds_IIIIZ == IntPtr.Zero)
				id_setImageCropBounds_IIIIZ = JNIEnv.GetMethodID(class_ref, "setImageCropBounds", "(IIIIZ)V");
			JValue* __args = stackalloc JValue[5];
			__args[0] = new JValue(x);
			__args[1] = new JValue(y);
			__args[2] = new JValue(width);
			__args[3] = new JValue(height);
			__args[4] = new JValue(isGreyScale);
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_setImageCropBounds_IIIIZ, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setImageCropBounds", "(IIIIZ)V"), __args);
		}

		/// <summary>
		/// Delegate and ID for setImageCropBoundsRelativeToCenter.
		/// </summary>
		static Delegate cb_setImageCropBoundsRelativeToCenter_IIIIZ;
		static IntPtr id_setImageCropBoundsRelativeToCenter_IIIIZ;

		static Delegate GetSetImageCropBoundsRelativeToCenter_IIIIZHandler()
		{
			if (cb_setImageCropBoundsRelativeToCenter_IIIIZ == null)
				cb_setImageCropBoundsRelativeToCenter_IIIIZ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, int, int, int, bool>(n_SetImageCropBoundsRelativeToCenter_IIIIZ));
			return cb_setImageCropBoundsRelativeToCenter_IIIIZ;
		}

		static void n_SetImageCropBoundsRelativeToCenter_IIIIZ(IntPtr jnienv, IntPtr native__this, int relativeX, int relativeY, int width, int height, bool isGreyScale)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetImageCropBoundsRelativeToCenter(relativeX, relativeY, width, height, isGreyScale);
		}

		/// <summary>
		/// Same argument layout as SetImageCropBounds, IIIIZ, with relativeX and relativeY in the
		/// first two slots. How they are interpreted is up to the Java method.
		/// </summary>
		[Register("setImageCropBoundsRelativeToCenter", "(IIIIZ)V", "GetSetImageCropBoundsRelativeToCenter_IIIIZHandler")]
		public virtual unsafe void SetImageCropBoundsRelativeToCenter(int relativeX, int relativeY, int width, int height, bool isGreyScale)
		{
			if (id_setImageCropBoundsRelativeToCenter_IIIIZ == IntPtr.Zero)
				id_setImageCropBoundsRelativeToCenter_IIIIZ = JNIEnv.GetMethodID(class_ref, "setImageCropBoundsRelativeToCenter", "(IIIIZ)V");
			JValue* __args = stackalloc JValue[5];
			__args[0] = new JValue(relativeX);
			__args[1] = new JValue(relativeY);
			__args[2] = new JValue(width);
			__args[3] = new JValue(height);
			__args[4] = new JValue(isGreyScale);
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_setImageCropBoundsRelativeToCenter_IIIIZ, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setImageCropBoundsRelativeToCenter", "(IIIIZ)V"), __args);
		}

		/// <summary>
		/// Delegate and ID for setImageListener.
		/// </summary>
		static Delegate cb_setImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_;
		static IntPtr id_setImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_;

		static Delegate GetSetImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_Handler()
		{
			if (cb_setImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_ == null)
				cb_setImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_));
			return cb_setImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_;
		}

		static void n_SetImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_imageListener)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IImageListener imageListener = Java.Lang.Object.GetObject<IImageListener>(native_imageListener, JniHandleOwnership.DoNotTransfer);
			__this.SetImageListener(imageListener);
		}

		/// <summary>
		/// Passes the listener's Java reference, or null. The Image event below registers through
		/// this method.
		/// </summary>
		[Register("setImageListener", "(Lat/zalnelix/pelmerel/camera/ImageListener;)V", "GetSetImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_Handler")]
		public virtual unsafe void SetImageListener(IImageListener imageListener)
		{
			if (id_setImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_ == IntPtr.Zero)
				id_setImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_ = JNIEnv.GetMethodID(class_ref, "setImageListener", "(Lat/zalnelix/pelmerel/camera/ImageListener;)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(imageListener);
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_setImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setImageListener", "(Lat/zalnelix/pelmerel/camera/ImageListener;)V"), __args);
		}

		/// <summary>
		/// Delegate and ID for setPreferredPictureSize.
		/// </summary>
		static Delegate cb_setPreferredPictureSize_II;
		static IntPtr id_setPreferredPictureSize_II;

		static Delegate GetSetPreferredPictureSize_IIHandler()
		{
			if (cb_setPreferredPictureSize_II == null)
				cb_setPreferredPictureSize_II = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, int>(n_SetPreferredPictureSize_II));
			return cb_setPreferredPictureSize_II;
		}

		static void n_SetPreferredPictureSize_II(IntPtr jnienv, IntPtr native__this, int width, int height)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPreferredPictureSize(width, height);
		}

		/// <summary>
		/// Obsolete forwarder of width then height. Both ints go to Java unchanged.
		/// </summary>
		[Register("setPreferredPictureSize", "(II)V", "GetSetPreferredPictureSize_IIHandler")]
		[Obsolete("deprecated")]
		public virtual unsafe void SetPreferredPictureSize(int width, int height)
		{
			if (id_setPreferredPictureSize_II == IntPtr.Zero)
				id_setPreferredPictureSize_II = JNIEnv.GetMethodID(class_ref, "setPreferredPictureSize", "(II)V");
			JValue* __args = stackalloc JValue[2];
			__args[0] = new JValue(width);
			__args[1] = new JValue(height);
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_setPreferredPictureSize_II, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPreferredPictureSize", "(II)V"), __args);
		}

		/// <summary>
		/// Delegate and ID for setPreferredPreviewFps.
		/// </summary>
		static Delegate cb_setPreferredPreviewFps_II;
		static IntPtr id_setPreferredPreviewFps_II;

		static Delegate GetSetPreferredPreviewFps_IIHandler()
		{
			if (cb_setPreferredPreviewFps_II == null)
				cb_setPreferredPreviewFps_II = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, int>(n_SetPreferredPreviewFps_II));
			return cb_setPreferredPreviewFps_II;
		}

		static void n_SetPreferredPreviewFps_II(IntPtr jnienv, IntPtr native__this, int minFps, int maxFps)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPreferredPreviewFps(minFps, maxFps);
		}

		/// <summary>
		/// minFps goes in the first slot and maxFps in the second. Both are passed unchecked.
		/// </summary>
		[Register("setPreferredPreviewFps", "(II)V", "GetSetPreferredPreviewFps_IIHandler")]
		public virtual unsafe void SetPreferredPreviewFps(int minFps, int maxFps)
		{
			if (id_setPreferredPreviewFps_II == IntPtr.Zero)
				id_setPreferredPreviewFps_II = JNIEnv.GetMethodID(class_ref, "setPreferredPreviewFps", "(II)V");
			JValue* __args = stackalloc JValue[2];
			__args[0] = new JValue(minFps);
			__args[1] = new JValue(maxFps);
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_setPreferredPreviewFps_II, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPreferredPreviewFps", "(II)V"), __args);
		}

		/// <summary>
		/// Delegate and ID for setPreferredPreviewSize.
		/// </summary>
		static Delegate cb_setPreferredPreviewSize_II;
		static IntPtr id_setPreferredPreviewSize_II;

		static Delegate GetSetPreferredPreviewSize_IIHandler()
		{
			if (cb_setPreferredPreviewSize_II == null)
				cb_setPreferredPreviewSize_II = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, int>(n_SetPreferredPreviewSize_II));
			return cb_setPreferredPreviewSize_II;
		}

		static void n_SetPreferredPreviewSize_II(IntPtr jnienv, IntPtr native__this, int width, int height)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPreferredPreviewSize(width, height);
		}

		/// <summary>
		/// Obsolete forwarder, with the same (II) layout as SetPreferredPictureSize but a separate
		/// Java method.
		/// </summary>
		[Obsolete("deprecated")]
		[Register("setPreferredPreviewSize", "(II)V", "GetSetPreferredPreviewSize_IIHandler")]
		public virtual unsafe void SetPreferredPreviewSize(int width, int height)
		{
			if (id_setPreferredPreviewSize_II == IntPtr.Zero)
				id_setPreferredPreviewSize_II = JNIEnv.GetMethodID(class_ref, "setPreferredPreviewSize", "(II)V");
			JValue* __args = stackalloc JValue[2];
			__args[0] = new JValue(width);
			__args[1] = new JValue(height);
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_setPreferredPreviewSize_II, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPreferredPreviewSize", "(II)V"), __args);
		}

		/// <summary>
		/// Delegate and ID for setPreviewCropGravity.
		/// </summary>
		static Delegate cb_setPreviewCropGravity_I;
		static IntPtr id_setPreviewCropGravity_I;

		static Delegate GetSetPreviewCropGravity_IHandler()
		{
			if (cb_setPreviewCropGravity_I == null)
				cb_setPreviewCropGravity_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetPreviewCropGravity_I));
			return cb_setPreviewCropGravity_I;
		}

		static void n_SetPreviewCropGravity_I(IntPtr jnienv, IntPtr native__this, int cropGravity)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPreviewCropGravity(cropGravity);
		}

		/// <summary>
		/// Takes an int rather than an enum, so any value passes through here. The
		/// PreviewCropGravity constants above are named ints of 0, 1 and 2.
		/// </summary>
		[Register("setPreviewCropGravity", "(I)V", "GetSetPreviewCropGravity_IHandler")]
		public virtual unsafe void SetPreviewCropGravity(int cropGravity)
		{
			if (id_setPreviewCropGravity_I == IntPtr.Zero)
				id_setPreviewCropGravity_I = JNIEnv.GetMethodID(class_ref, "setPreviewCropGravity", "(I)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(cropGravity);
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_setPreviewCropGravity_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPreviewCropGravity", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate and ID for setSceneMode.
		/// </summary>
		static Delegate cb_setSceneMode_Ljava_lang_String_;
		static IntPtr id_setSceneMode_Ljava_lang_String_;

		static Delegate GetSetSceneMode_Ljava_lang_String_Handler()
		{
			if (cb_setSceneMode_Ljava_lang_String_ == null)
				cb_setSceneMode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetSceneMode_Ljava_lang_String_));
			return cb_setSceneMode_Ljava_lang_String_;
		}

		static void n_SetSceneMode_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_sceneMode)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string sceneMode = JNIEnv.GetString(native_sceneMode, JniHandleOwnership.DoNotTransfer);
			__this.SetSceneMode(sceneMode);
		}

		/// <summary>
		/// Obsolete string forwarder. The Java string is a local reference that is deleted in
		/// finally even if the call throws.
		/// </summary>
		[Obsolete("deprecated")]
		[Register("setSceneMode", "(Ljava/lang/String;)V", "GetSetSceneMode_Ljava_lang_String_Handler")]
		public virtual unsafe void SetSceneMode(string sceneMode)
		{
			if (id_setSceneMode_Ljava_lang_String_ == IntPtr.Zero)
				id_setSceneMode_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setSceneMode", "(Ljava/lang/String;)V");
			IntPtr native_sceneMode = JNIEnv.NewString(sceneMode);
			try
			{
				JValue* __args = stackalloc JValue[1];
				__args[0] = new JValue(native_sceneMode);
				if (GetType() == ThresholdType)
					JNIEnv.CallVoidMethod(Handle, id_setSceneMode_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setSceneMode", "(Ljava/lang/String;)V"), __args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_sceneMode);
			}
		}

		/// <summary>
		/// Delegate and ID for setUseMaxFpsRange.
		/// </summary>
		static Delegate cb_setUseMaxFpsRange_Z;
		static IntPtr id_setUseMaxFpsRange_Z;

		static Delegate GetSetUseMaxFpsRange_ZHandler()
		{
			if (cb_setUseMaxFpsRange_Z == null)
				cb_setUseMaxFpsRange_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_SetUseMaxFpsRange_Z));
			return cb_setUseMaxFpsRange_Z;
		}

		static void n_SetUseMaxFpsRange_Z(IntPtr jnienv, IntPtr native__this, bool isEnabled)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUseMaxFpsRange(isEnabled);
		}

		/// <summary>
		/// Passes isEnabled as a JNI boolean to setUseMaxFpsRange.
		/// </summary>
		[Register("setUseMaxFpsRange", "(Z)V", "GetSetUseMaxFpsRange_ZHandler")]
		public virtual unsafe void SetUseMaxFpsRange(bool isEnabled)
		{
			if (id_setUseMaxFpsRange_Z == IntPtr.Zero)
				id_setUseMaxFpsRange_Z = JNIEnv.GetMethodID(class_ref, "setUseMaxFpsRange", "(Z)V");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(isEnabled);
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_setUseMaxFpsRange_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setUseMaxFpsRange", "(Z)V"), __args);
		}

		/// <summary>
		/// Delegate and ID for takeHighResolutionImage.
		/// </summary>
		static Delegate cb_takeHighResolutionImage;
		static IntPtr id_takeHighResolutionImage;

		static Delegate GetTakeHighResolutionImageHandler()
		{
			if (cb_takeHighResolutionImage == null)
				cb_takeHighResolutionImage = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_TakeHighResolutionImage));
			return cb_takeHighResolutionImage;
		}

		static void n_TakeHighResolutionImage(IntPtr jnienv, IntPtr native__this)
		{
			CameraView __this = Java.Lang.Object.GetObject<CameraView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TakeHighResolutionImage();
		}

		/// <summary>
		/// Calls the Java takeHighResolutionImage and returns no value to C#. Nothing in this
		/// method hands an image back.
		/// </summary>
		[Register("takeHighResolutionImage", "()V", "GetTakeHighResolutionImageHandler")]
		public virtual void TakeHighResolutionImage()
		{
			if (id_takeHighResolutionImage == IntPtr.Zero)
				id_takeHighResolutionImage = JNIEnv.GetMethodID(class_ref, "takeHighResolutionImage", "()V");
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_takeHighResolutionImage);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "takeHighResolutionImage", "()V"));
		}

		/// <summary>
		/// Weak link to the one listener object shared by CameraError and CameraOpened. It is
		/// created on the first add and handed to SetCameraOpenListener.
		/// </summary>
		WeakReference weak_implementor_SetCameraOpenListener;

		/// <summary>
		/// AddEventHandler reuses the listener in the weak reference while it is still alive.
		/// Otherwise it creates one with __CreateICameraOpenListenerImplementor and registers it
		/// through SetCameraOpenListener, then adds the handler to OnCameraErrorHandler.
		/// </summary>
		public event EventHandler<CameraErrorEventArgs> CameraError
		{
			add
			{
				Java.Interop.EventHelper.AddEventHandler<ICameraOpenListener, ICameraOpenListenerImplementor>(
					ref weak_implementor_SetCameraOpenListener,
					__CreateICameraOpenListenerImplementor,
					SetCameraOpenListener,
					__h => __h.OnCameraErrorHandler += value);
			}
			// After the handler is removed, if __IsEmpty reports no handlers left,
			// SetCameraOpenListener(null) detaches the listener from Java.
			remove
			{
				Java.Interop.EventHelper.RemoveEventHandler<ICameraOpenListener, ICameraOpenListenerImplementor>(
					ref weak_implementor_SetCameraOpenListener,
					ICameraOpenListenerImplementor.__IsEmpty,
					__v => SetCameraOpenListener(null),
					__h => __h.OnCameraErrorHandler -= value);
			}
		}

		/// <summary>
		/// Shares weak_implementor_SetCameraOpenListener with CameraError, so subscribing to both
		/// makes one Java listener. Calling SetCameraOpenListener directly replaces that Java
		/// listener while the weak reference still points to the old one, so later adds reuse it
		/// without registering it again.
		/// </summary>
		public event EventHandler<CameraOpenedEventArgs> CameraOpened
		{
			add
			{
				Java.Interop.EventHelper.AddEventHandler<ICameraOpenListener, ICameraOpenListenerImplementor>(
					ref weak_implementor_SetCameraOpenListener,
					__CreateICameraOpenListenerImplementor,
					SetCameraOpenListener,
					__h => __h.OnCameraOpenedHandler += value);
			}
			// Removing the last handler of either event leads to the shared listener being
			// detached once it is empty.
			remove
			{
				Java.Interop.EventHelper.RemoveEventHandler<ICameraOpenListener, ICameraOpenListenerImplementor>(
					ref weak_implementor_SetCameraOpenListener,
					ICameraOpenListenerImplementor.__IsEmpty,
					__v => SetCameraOpenListener(null),
					__h => __h.OnCameraOpenedHandler -= value);
			}
		}

		/// <summary>
		/// Gives the new listener object this view. Only AddEventHandler calls it, and only when no
		/// live listener exists.
		/// </summary>
		ICameraOpenListenerImplementor __CreateICameraOpenListenerImplementor()
		{
			return new ICameraOpenListenerImplementor(this);
		}

		/// <summary>
		/// Weak link to the one listener shared by the Error and ImageTaken events, registered
		/// through SetHighResolutionImageListener.
		/// </summary>
		WeakReference weak_implementor_SetHighResolutionImageListener;

		/// <summary>
		/// The first subscription creates and registers the shared listener, and later ones only
		/// add handlers to its OnErrorHandler.
		/// </summary>
		public event EventHandler<ErrorEventArgs> Error
		{
			add
			{
				Java.Interop.EventHelper.AddEventHandler<IHighResolutionImageListener, IHighResolutionImageListenerImplementor>(
					ref weak_implementor_SetHighResolutionImageListener,
					__CreateIHighResolutionImageListenerImplementor,
					SetHighResolutionImageListener,
					__h => __h.OnErrorHandler += value);
			}
			// Detaches the Java listener with SetHighResolutionImageListener(null) once the shared
			// listener reports it is empty.
			remove
			{
				Java.Interop.EventHelper.RemoveEventHandler<IHighResolutionImageListener, IHighResolutionImageListenerImplementor>(
					ref weak_implementor_SetHighResolutionImageListener,
					IHighResolutionImageListenerImplementor.__IsEmpty,
					__v => SetHighResolutionImageListener(null),
					__h => __h.OnErrorHandler -= value);
			}
		}

		/// <summary>
		/// Uses the same shared listener as Error, so both events depend on
		/// SetHighResolutionImageListener not being replaced directly.
		/// </summary>
		public event EventHandler<ImageTakenEventArgs> ImageTaken
		{
			add
			{
				Java.Interop.EventHelper.AddEventHandler<IHighResolutionImageListener, IHighResolutionImageListenerImplementor>(
					ref weak_implementor_SetHighResolutionImageListener,
					__CreateIHighResolutionImageListenerImplementor,
					SetHighResolutionImageListener,
					__h => __h.OnImageTakenHandler += value);
			}
			remove
			{
				Java.Interop.EventHelper.RemoveEventHandler<IHighResolutionImageListener, IHighResolutionImageListenerImplementor>(
					ref weak_implementor_SetHighResolutionImageListener,
					IHighResolutionImageListenerImplementor.__IsEmpty,
					__v => SetHighResolutionImageListener(null),
					__h => __h.OnImageTakenHandler -= value);
			}
		}

		/// <summary>
		/// Creates the listener object for the two high-resolution events and hands it this view.
		/// </summary>
		IHighResolutionImageListenerImplementor __CreateIHighResolutionImageListenerImplementor()
		{
			return new IHighResolutionImageListenerImplementor(this);
		}

		/// <summary>
		/// Weak link to the listener behind the Image event, registered through SetImageListener.
		/// </summary>
		WeakReference weak_implementor_SetImageListener;

		/// <summary>
		/// The first subscriber creates and registers the listener. Each later subscriber is only
		/// added to its Handler.
		/// </summary>
		public event EventHandler<ImageEventArgs> Image
		{
			add
			{
				Java.Interop.EventHelper.AddEventHandler<IImageListener, IImageListenerImplementor>(
					ref weak_implementor_SetImageListener,
					__CreateIImageListenerImplementor,
					SetImageListener,
					__h => __h.Handler += value);
			}
			// Removing the last handler calls SetImageListener(null), so Java stops delivering
			// images to this listener.
			remove
			{
				Java.Interop.EventHelper.RemoveEventHandler<IImageListener, IImageListenerImplementor>(
					ref weak_implementor_SetImageListener,
					IImageListenerImplementor.__IsEmpty,
					__v => SetImageListener(null),
					__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the listener object for the Image event, bound to this view.
		/// </summary>
		IImageListenerImplementor __CreateIImageListenerImplementor()
		{
			return new IImageListenerImplementor(this);
		}
	}
}
