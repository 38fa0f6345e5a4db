/*
 * Wraps a Java scan plugin object that managed code holds only by handle, forwarding
 * OnFinishedWithOutput to the Java method onFinishedWithOutput(Object) through JNI.
 */
using System;

using Android.Runtime;

namespace IO.Pelmerel.Plugin
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.plugin']/class[@name='AbstractScanPlugin']"
	[global::Android.Runtime.Register ("io/pelmerel/plugin/AbstractScanPlugin", DoNotGenerateAcw=true)]
	internal class AbstractScanPluginInvoker : global::IO.Pelmerel.Plugin.AbstractScanPlugin {

		/// <summary>
		/// Adopts an existing Java object; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		public AbstractScanPluginInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override global::System.Type ThresholdType {
			get { return typeof (AbstractScanPluginInvoker); }
		}

		/// <summary>
		/// Method ID shared by every instance of this invoker, looked up on the first call and
		/// reused afterwards.
		/// </summary>
		static IntPtr id_onFinishedWithOutput_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin']/class[@name='AbstractScanPlugin']/method[@name='onFinishedWithOutput' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[global::Android.Runtime.Register ("onFinishedWithOutput", "(Ljava/lang/Object;)V", "GetOnFinishedWithOutput_Ljava_lang_Object_Handler")]
		protected override unsafe void OnFinishedWithOutput (global::Java.Lang.Object p0)
		{
			if (id_onFinishedWithOutput_Ljava_lang_Object_ == IntPtr.Zero)
				id_onFinishedWithOutput_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onFinishedWithOutput", "(Ljava/lang/Object;)V");
			// One-slot argument array on the stack holding p0's Java reference; it lives only for
			// this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onFinishedWithOutput_Ljava_lang_Object_, __args);
		}
	}
}
