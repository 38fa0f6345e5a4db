/*
 * Exposes the static asset helpers of the Java class at/zalnelix/pelmerel/util/AssetUtil to
 * managed code: copying assets into a directory, loading an asset-list JSON, and reading a file as
 * text. Each method resolves its static method ID once and caches it. It turns managed strings
 * into Java local references and packs the arguments into a stack buffer. It then calls the Java
 * method and frees those string references in a finally block, so they are released even if the
 * call throws. Objects that already have a Java handle, such as Context, JSONObject and File, are
 * passed by that handle without creating new references. Results come back as wrappers or managed
 * strings that take over the returned local reference.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='AssetUtil']"
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/util/AssetUtil", DoNotGenerateAcw=true)]
	public class AssetUtil : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Finds the Java class on first access and caches its handle in java_class_handle. Every
		/// static method ID in the class is resolved against it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/util/AssetUtil", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AssetUtil); }
		}

		/// <summary>
		/// Wraps an existing Java object. The ownership flag decides whether the base frees the
		/// handle later.
		/// </summary>
		protected AssetUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='AssetUtil']/constructor[@name='AssetUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public AssetUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already exists when a Java object is bound to this instance, so the
			// constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Subclasses are created from their own Java peer class. After that, the method
				// returns without using the ArrayUtil-style cached constructor ID.
				if (GetType () != typeof (AssetUtil)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The <init> ID is cached across instances. Allocation and the Java constructor
				// are split so the handle is set before the constructor body runs on the Java
				// side.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_copyPelmerelAssets_Landroid_content_Context_Lorg_json_JSONObject_Ljava_lang_String_Ljava_io_File_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='AssetUtil']/method[@name='copyPelmerelAssets' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.io.File'] and parameter[5][@type='boolean']]"
		[global::Android.Runtime.Register ("copyPelmerelAssets", "(Landroid/content/Context;Lorg/json/JSONObject;Ljava/lang/String;Ljava/io/File;Z)V", "")]
		public static unsafe void CopyPelmerelAssets (global::Android.Content.Context context, global::Org.Json.JSONObject json, string mapJsonName, global::Java.IO.File dirToCopyTo, bool isForceCopy)
		{
			// Static method ID, looked up once and reused by later calls. The signature lists the
			// Context, JSONObject, String and File arguments, a boolean flag, and a void result.
			if (id_copyPelmerelAssets_Landroid_content_Context_Lorg_json_JSONObject_Ljava_lang_String_Ljava_io_File_Z == IntPtr.Zero)
				id_copyPelmerelAssets_Landroid_content_Context_Lorg_json_JSONObject_Ljava_lang_String_Ljava_io_File_Z = JNIEnv.GetStaticMethodID (class_ref, "copyPelmerelAssets", "(Landroid/content/Context;Lorg/json/JSONObject;Ljava/lang/String;Ljava/io/File;Z)V");
			// Only the string argument needs a new Java reference. The other objects are passed by
			// their existing handles.
			IntPtr native_mapJsonName = JNIEnv.NewString (mapJsonName);
			try {
				JValue* __args = stackalloc JValue [5];
				// JValue takes the handle of each wrapped object. The argument slots must follow
				// the same order as the JNI signature.
				__args [0] = new JValue (context);
				__args [1] = new JValue (json);
				__args [2] = new JValue (native_mapJsonName);
				__args [3] = new JValue (dirToCopyTo);
				// The boolean is passed by value in the fifth slot.
				__args [4] = new JValue (isForceCopy);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_copyPelmerelAssets_Landroid_content_Context_Lorg_json_JSONObject_Ljava_lang_String_Ljava_io_File_Z, __args);
			} finally {
				// Runs whether the call returns or throws, so the temporary Java string is not
				// leaked.
				JNIEnv.DeleteLocalRef (native_mapJsonName);
			}
		}

		static IntPtr id_copyAssetFile_Landroid_content_Context_Ljava_lang_String_Ljava_io_File_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='AssetUtil']/method[@name='copyAssetFile' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.io.File'] and parameter[4][@type='boolean']]"
		[global::Android.Runtime.Register ("copyAssetFile", "(Landroid/content/Context;Ljava/lang/String;Ljava/io/File;Z)V", "")]
		public static unsafe void CopyAssetFile (global::Android.Content.Context context, string pathInAssets, global::Java.IO.File dirToCopyTo, bool isForceCopy)
		{
			if (id_copyAssetFile_Landroid_content_Context_Ljava_lang_String_Ljava_io_File_Z == IntPtr.Zero)
				id_copyAssetFile_Landroid_content_Context_Ljava_lang_String_Ljava_io_File_Z = JNIEnv.GetStaticMethodID (class_ref, "copyAssetFile", "(Landroid/content/Context;Ljava/lang/String;Ljava/io/File;Z)V");
			// The asset path becomes a temporary Java string that is released after the call.
			IntPtr native_pathInAssets = JNIEnv.NewString (pathInAssets);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_pathInAssets);
				__args [2] = new JValue (dirToCopyTo);
				__args [3] = new JValue (isForceCopy);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_copyAssetFile_Landroid_content_Context_Ljava_lang_String_Ljava_io_File_Z, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_pathInAssets);
			}
		}

		static IntPtr id_copyAssetFile_Landroid_content_Context_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='AssetUtil']/method[@name='copyAssetFile' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.io.File'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("copyAssetFile", "(Landroid/content/Context;Ljava/lang/String;Ljava/io/File;Ljava/lang/String;)V", "")]
		public static unsafe void CopyAssetFile (global::Android.Content.Context context, string pathInAssets, global::Java.IO.File dirToCopyTo, string isForceCopy)
		{
			if (id_copyAssetFile_Landroid_content_Context_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_ == IntPtr.Zero)
				id_copyAssetFile_Landroid_content_Context_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "copyAssetFile", "(Landroid/content/Context;Ljava/lang/String;Ljava/io/File;Ljava/lang/String;)V");
			// This variant passes its last argument as a Java string rather than a boolean. It
			// therefore needs a second local reference.
			IntPtr native_pathInAssets = JNIEnv.NewString (pathInAssets);
			IntPtr native_isForceCopy = JNIEnv.NewString (isForceCopy);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_pathInAssets);
				__args [2] = new JValue (dirToCopyTo);
				// The call matches on the signature ending in a String parameter. The boolean
				// variant above is a separate Java method with its own cached ID.
				__args [3] = new JValue (native_isForceCopy);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_copyAssetFile_Landroid_content_Context_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_pathInAssets);
				// Both temporary strings are freed here, in the reverse order of their creation.
				JNIEnv.DeleteLocalRef (native_isForceCopy);
			}
		}

		static IntPtr id_copyAssetFileWithoutPath_Landroid_content_Context_Ljava_lang_String_Ljava_io_File_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='AssetUtil']/method[@name='copyAssetFileWithoutPath' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.io.File'] and parameter[4][@type='boolean']]"
		[global::Android.Runtime.Register ("copyAssetFileWithoutPath", "(Landroid/content/Context;Ljava/lang/String;Ljava/io/File;Z)V", "")]
		public static unsafe void CopyAssetFileWithoutPath (global::Android.Content.Context context, string pathInAssets, global::Java.IO.File dirToCopyTo, bool isForceCopy)
		{
			// Has the same argument layout as CopyAssetFile with a boolean, but looks up the
			// copyAssetFileWithoutPath method.
			if (id_copyAssetFileWithoutPath_Landroid_content_Context_Ljava_lang_String_Ljava_io_File_Z == IntPtr.Zero)
				id_copyAssetFileWithoutPath_Landroid_content_Context_Ljava_lang_String_Ljava_io_File_Z = JNIEnv.GetStaticMethodID (class_ref, "copyAssetFileWithoutPath", "(Landroid/content/Context;Ljava/lang/String;Ljava/io/File;Z)V");
			IntPtr native_pathInAssets = JNIEnv.NewString (pathInAssets);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_pathInAssets);
				__args [2] = new JValue (dirToCopyTo);
				// The flag goes straight into the last slot as a primitive, so no reference is
				// made for it.
				__args [3] = new JValue (isForceCopy);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_copyAssetFileWithoutPath_Landroid_content_Context_Ljava_lang_String_Ljava_io_File_Z, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_pathInAssets);
			}
		}

		static IntPtr id_copyAssetFileWithoutPath_Landroid_content_Context_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='AssetUtil']/method[@name='copyAssetFileWithoutPath' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.io.File'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("copyAssetFileWithoutPath", "(Landroid/content/Context;Ljava/lang/String;Ljava/io/File;Ljava/lang/String;)V", "")]
		public static unsafe void CopyAssetFileWithoutPath (global::Android.Content.Context context, string pathInAssets, global::Java.IO.File dirToCopyTo, string isForceCopy)
		{
			if (id_copyAssetFileWithoutPath_Landroid_content_Context_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_ == IntPtr.Zero)
				id_copyAssetFileWithoutPath_Landroid_content_Context_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "copyAssetFileWithoutPath", "(Landroid/content/Context;Ljava/lang/String;Ljava/io/File;Ljava/lang/String;)V");
			IntPtr native_pathInAssets = JNIEnv.NewString (pathInAssets);
			// The string form of the flag gets its own local reference, which is freed alongside
			// the path.
			IntPtr native_isForceCopy = JNIEnv.NewString (isForceCopy);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_pathInAssets);
				__args [2] = new JValue (dirToCopyTo);
				__args [3] = new JValue (native_isForceCopy);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_copyAssetFileWithoutPath_Landroid_content_Context_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_pathInAssets);
				JNIEnv.DeleteLocalRef (native_isForceCopy);
			}
		}

		static IntPtr id_getPelmerelAssetsJson_Landroid_content_Context_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='AssetUtil']/method[@name='getPelmerelAssetsJson' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getPelmerelAssetsJson", "(Landroid/content/Context;Ljava/lang/String;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject GetPelmerelAssetsJson (global::Android.Content.Context context, string fileName)
		{
			// Unlike the copy methods, this one returns an object, so the signature ends in
			// JSONObject.
			if (id_getPelmerelAssetsJson_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_getPelmerelAssetsJson_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getPelmerelAssetsJson", "(Landroid/content/Context;Ljava/lang/String;)Lorg/json/JSONObject;");
			IntPtr native_fileName = JNIEnv.NewString (fileName);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_fileName);
				// TransferLocalRef hands the returned local reference to the JSONObject wrapper,
				// so the caller holds a wrapper that owns it.
				global::Org.Json.JSONObject __ret = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getPelmerelAssetsJson_Landroid_content_Context_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Only the file name string was created here, so it is the only reference freed.
				JNIEnv.DeleteLocalRef (native_fileName);
			}
		}

		static IntPtr id_readFile_Landroid_content_Context_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.util']/class[@name='AssetUtil']/method[@name='readFile' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("readFile", "(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string ReadFile (global::Android.Content.Context context, string fileName)
		{
			// Signature with Context and String arguments and a String result.
			if (id_readFile_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_readFile_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "readFile", "(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_fileName = JNIEnv.NewString (fileName);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_fileName);
				// GetString converts the returned Java string into a managed string.
				// TransferLocalRef lets the conversion release the local reference afterwards.
				string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_readFile_Landroid_content_Context_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Releases the temporary file-name string even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_fileName);
			}
		}

	}
}
