using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {
	[global::Foundation.Register("ALPluginResult", true)]
	public unsafe class ALPluginResult : global::Foundation.NSObject {
		public override global::ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::Foundation.Export ("init")]
		public ALPluginResult () : base (global::Foundation.NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (Handle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected ALPluginResult (global::Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal ALPluginResult (global::ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
	
		[global::Foundation.Export ("fromData:error:")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static global::Pelmerel.SDK.NET.iOS.ALPluginResult FromData (global::Foundation.NSData data, out global::Foundation.NSError error)
		{
			var __handle1 = data.GetNonNullHandle ("data");
			var __ptr0_ref = new global::ObjCRuntime.NativeHandle (global::System.IntPtr.Zero);
	
			var __ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALPluginResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle_ref_NativeHandle (class_ptr, global::ObjCRuntime.Selector.GetHandle ("fromData:error:"), __handle1, ref __ptr0_ref));
			error = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSError> (__ptr0_ref);
			return __ret;
		}
	
		[global::Foundation.Export ("fromJSON:encoding:error:")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static global::Pelmerel.SDK.NET.iOS.ALPluginResult FromJSON (string json, nuint encoding, out global::Foundation.NSError error)
		{
			if (json is null)
				throw new global::System.ArgumentNullException (nameof (json));
			var __ptr0_ref = new global::ObjCRuntime.NativeHandle (global::System.IntPtr.Zero);
			var __handle1 = global::CoreFoundation.CFString.CreateNative (json);
	
			var __ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALPluginResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle_UIntPtr_ref_NativeHandle (class_ptr, global::ObjCRuntime.Selector.GetHandle ("fromJSON:encoding:error:"), __handle1, encoding, ref __ptr0_ref));
			global::CoreFoundation.CFString.ReleaseNative (__handle1);
			error = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSError> (__ptr0_ref);
			return __ret;
		}
	
		[global::Foundation.Export ("toData:")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Foundation.NSData ToData (out global::Foundation.NSError error)
		{
			var __ptr0_ref = new global::ObjCRuntime.NativeHandle (global::System.IntPtr.Zero);
	
			global::Foundation.NSData __ret;
			if (IsDirectBinding) {
				__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSData> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_ref_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("toData:"), ref __ptr0_ref));
			} else {
				__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSData> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_ref_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("toData:"), ref __ptr0_ref));
			}
			error = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSError> (__ptr0_ref);
			return __ret;
		}
	
		[global::Foundation.Export ("toJSON:error:")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string ToJSON (nuint encoding, out global::Foundation.NSError error)
		{
			var __ptr0_ref = new global::ObjCRuntime.NativeHandle (global::System.IntPtr.Zero);
	
			string __ret;
			if (IsDirectBinding) {
				__ret = global::CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_UIntPtr_ref_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("toJSON:error:"), encoding, ref __ptr0_ref));
			} else {
				__ret = global::CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_UIntPtr_ref_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("toJSON:error:"), encoding, ref __ptr0_ref));
			}
			error = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSError> (__ptr0_ref);
			return __ret;
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALBarcodeResult BarcodeResult {
			[global::Foundation.Export ("barcodeResult", ArgumentSemantic.Strong)]
			get {
				global::Pelmerel.SDK.NET.iOS.ALBarcodeResult __ret;
				if (IsDirectBinding) {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALBarcodeResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("barcodeResult")));
				} else {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALBarcodeResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("barcodeResult")));
				}
				return __ret;
			}
	
			[global::Foundation.Export ("setBarcodeResult:", ArgumentSemantic.Strong)]
			set {
				var __handle0 = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setBarcodeResult:"), __handle0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setBarcodeResult:"), __handle0);
				}
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string BlobKey {
			[global::Foundation.Export ("blobKey")]
			get {
				if (IsDirectBinding) {
					return global::CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("blobKey")));
				} else {
					return global::CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("blobKey")));
				}
			}
	
			[global::Foundation.Export ("setBlobKey:")]
			set {
				var __handle0 = global::CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setBlobKey:"), __handle0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setBlobKey:"), __handle0);
				}
				global::CoreFoundation.CFString.ReleaseNative (__handle0);
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALCommercialTireIDResult CommercialTireIDResult {
			[global::Foundation.Export ("commercialTireIDResult", ArgumentSemantic.Strong)]
			get {
				global::Pelmerel.SDK.NET.iOS.ALCommercialTireIDResult __ret;
				if (IsDirectBinding) {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALCommercialTireIDResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("commercialTireIDResult")));
				} else {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALCommercialTireIDResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("commercialTireIDResult")));
				}
				return __ret;
			}
	
			[global::Foundation.Export ("setCommercialTireIDResult:", ArgumentSemantic.Strong)]
			set {
				var __handle0 = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setCommercialTireIDResult:"), __handle0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setCommercialTireIDResult:"), __handle0);
				}
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual nint Confidence {
			[global::Foundation.Export ("confidence")]
			get {
				if (IsDirectBinding) {
					return global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("confidence"));
				} else {
					return global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("confidence"));
				}
			}
	
			[global::Foundation.Export ("setConfidence:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setConfidence:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setConfidence:"), value);
				}
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALContainerResult ContainerResult {
			[global::Foundation.Export ("containerResult", ArgumentSemantic.Strong)]
			get {
				global::Pelmerel.SDK.NET.iOS.ALContainerResult __ret;
				if (IsDirectBinding) {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALContainerResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("containerResult")));
				} else {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALContainerResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("containerResult")));
				}
				return __ret;
			}
	
			[global::Foundation.Export ("setContainerResult:", ArgumentSemantic.Strong)]
			set {
				var __handle0 = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setContainerResult:"), __handle0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setContainerResult:"), __handle0);
				}
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALCropRect CropRect {
			[global::Foundation.Export ("cropRect", ArgumentSemantic.Strong)]
			get {
				global::Pelmerel.SDK.NET.iOS.ALCropRect __ret;
				if (IsDirectBinding) {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALCropRect> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("cropRect")));
				} else {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALCropRect> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("cropRect")));
				}
				return __ret;
			}
	
			[global::Foundation.Export ("setCropRect:", ArgumentSemantic.Strong)]
			set {
				var __handle0 = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setCropRect:"), __handle0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setCropRect:"), __handle0);
				}
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALJapaneseLandingPermissionResult JapaneseLandingPermissionResult {
			[global::Foundation.Export ("japaneseLandingPermissionResult", ArgumentSemantic.Strong)]
			get {
				global::Pelmerel.SDK.NET.iOS.ALJapaneseLandingPermissionResult __ret;
				if (IsDirectBinding) {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALJapaneseLandingPermissionResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("japaneseLandingPermissionResult")));
				} else {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALJapaneseLandingPermissionResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("japaneseLandingPermissionResult")));
				}
				return __ret;
			}
	
			[global::Foundation.Export ("setJapaneseLandingPermissionResult:", ArgumentSemantic.Strong)]
			set {
				var __handle0 = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setJapaneseLandingPermissionResult:"), __handle0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setJapaneseLandingPermissionResult:"), __handle0);
				}
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALLicensePlateResult LicensePlateResult {
			[global::Foundation.Export ("licensePlateResult", ArgumentSemantic.Strong)]
			get {
				global::Pelmerel.SDK.NET.iOS.ALLicensePlateResult __ret;
				if (IsDirectBinding) {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALLicensePlateResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("licensePlateResult")));
				} else {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALLicensePlateResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("licensePlateResult")));
				}
				return __ret;
			}
	
			[global::Foundation.Export ("setLicensePlateResult:", ArgumentSemantic.Strong)]
			set {
				var __handle0 = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setLicensePlateResult:"), __handle0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setLicensePlateResult:"), __handle0);
				}
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALMeterResult MeterResult {
			[global::Foundation.Export ("meterResult", ArgumentSemantic.Strong)]
			get {
				global::Pelmerel.SDK.NET.iOS.ALMeterResult __ret;
				if (IsDirectBinding) {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALMeterResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("meterResult")));
				} else {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALMeterResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("meterResult")));
				}
				return __ret;
			}
	
			[global::Foundation.Export ("setMeterResult:", ArgumentSemantic.Strong)]
			set {
				var __handle0 = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setMeterResult:"), __handle0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setMeterResult:"), __handle0);
				}
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALMrzResult MrzResult {
			[global::Foundation.Export ("mrzResult", ArgumentSemantic.Strong)]
			get {
				global::Pelmerel.SDK.NET.iOS.ALMrzResult __ret;
				if (IsDirectBinding) {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALMrzResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("mrzResult")));
				} else {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALMrzResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("mrzResult")));
				}
				return __ret;
			}
	
			[global::Foundation.Export ("setMrzResult:", ArgumentSemantic.Strong)]
			set {
				var __handle0 = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setMrzResult:"), __handle0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setMrzResult:"), __handle0);
				}
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALOcrResult OcrResult {
			[global::Foundation.Export ("ocrResult", ArgumentSemantic.Strong)]
			get {
				global::Pelmerel.SDK.NET.iOS.ALOcrResult __ret;
				if (IsDirectBinding) {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALOcrResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("ocrResult")));
				} else {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALOcrResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("ocrResult")));
				}
				return __ret;
			}
	
			[global::Foundation.Export ("setOcrResult:", ArgumentSemantic.Strong)]
			set {
				var __handle0 = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setOcrResult:"), __handle0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setOcrResult:"), __handle0);
				}
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALOdometerResult OdometerResult {
			[global::Foundation.Export ("odometerResult", ArgumentSemantic.Strong)]
			get {
				global::Pelmerel.SDK.NET.iOS.ALOdometerResult __ret;
				if (IsDirectBinding) {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALOdometerResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("odometerResult")));
				} else {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALOdometerResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("odometerResult")));
				}
				return __ret;
			}
	
			[global::Foundation.Export ("setOdometerResult:", ArgumentSemantic.Strong)]
			set {
				var __handle0 = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setOdometerResult:"), __handle0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setOdometerResult:"), __handle0);
				}
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string PluginID {
			[global::Foundation.Export ("pluginID")]
			get {
				if (IsDirectBinding) {
					return global::CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("pluginID")));
				} else {
					return global::CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("pluginID")));
				}
			}
	
			[global::Foundation.Export ("setPluginID:")]
			set {
				if (value is null)
					throw new global::System.ArgumentNullException (nameof (value));
				var __handle0 = global::CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setPluginID:"), __handle0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setPluginID:"), __handle0);
				}
				global::CoreFoundation.CFString.ReleaseNative (__handle0);
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALTinResult TinResult {
			[global::Foundation.Export ("tinResult", ArgumentSemantic.Strong)]
			get {
				global::Pelmerel.SDK.NET.iOS.ALTinResult __ret;
				if (IsDirectBinding) {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALTinResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("tinResult")));
				} else {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALTinResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("tinResult")));
				}
				return __ret;
			}
	
			[global::Foundation.Export ("setTinResult:", ArgumentSemantic.Strong)]
			set {
				var __handle0 = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setTinResult:"), __handle0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setTinResult:"), __handle0);
				}
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALTireMakeResult TireMakeResult {
			[global::Foundation.Export ("tireMakeResult", ArgumentSemantic.Strong)]
			get {
				global::Pelmerel.SDK.NET.iOS.ALTireMakeResult __ret;
				if (IsDirectBinding) {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALTireMakeResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("tireMakeResult")));
				} else {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALTireMakeResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("tireMakeResult")));
				}
				return __ret;
			}
	
			[global::Foundation.Export ("setTireMakeResult:", ArgumentSemantic.Strong)]
			set {
				var __handle0 = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setTireMakeResult:"), __handle0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setTireMakeResult:"), __handle0);
				}
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALTireSizeResult TireSizeResult {
			[global::Foundation.Export ("tireSizeResult", ArgumentSemantic.Strong)]
			get {
				global::Pelmerel.SDK.NET.iOS.ALTireSizeResult __ret;
				if (IsDirectBinding) {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALTireSizeResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("tireSizeResult")));
				} else {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALTireSizeResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("tireSizeResult")));
				}
				return __ret;
			}
	
			[global::Foundation.Export ("setTireSizeResult:", ArgumentSemantic.Strong)]
			set {
				var __handle0 = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setTireSizeResult:"), __handle0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setTireSizeResult:"), __handle0);
				}
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALUniversalIDResult UniversalIDResult {
			[global::Foundation.Export ("universalIDResult", ArgumentSemantic.Strong)]
			get {
				global::Pelmerel.SDK.NET.iOS.ALUniversalIDResult __ret;
				if (IsDirectBinding) {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALUniversalIDResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("universalIDResult")));
				} else {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALUniversalIDResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("universalIDResult")));
				}
				return __ret;
			}
	
			[global::Foundation.Export ("setUniversalIDResult:", ArgumentSemantic.Strong)]
			set {
				var __handle0 = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setUniversalIDResult:"), __handle0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setUniversalIDResult:"), __handle0);
				}
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALVehicleRegistrationCertificateResult VehicleRegistrationCertificateResult {
			[global::Foundation.Export ("vehicleRegistrationCertificateResult", ArgumentSemantic.Strong)]
			get {
				global::Pelmerel.SDK.NET.iOS.ALVehicleRegistrationCertificateResult __ret;
				if (IsDirectBinding) {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALVehicleRegistrationCertificateResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("vehicleRegistrationCertificateResult")));
				} else {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALVehicleRegistrationCertificateResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("vehicleRegistrationCertificateResult")));
				}
				return __ret;
			}
	
			[global::Foundation.Export ("setVehicleRegistrationCertificateResult:", ArgumentSemantic.Strong)]
			set {
				var __handle0 = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setVehicleRegistrationCertificateResult:"), __handle0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setVehicleRegistrationCertificateResult:"), __handle0);
				}
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Pelmerel.SDK.NET.iOS.ALVinResult VinResult {
			[global::Foundation.Export ("vinResult", ArgumentSemantic.Strong)]
			get {
				global::Pelmerel.SDK.NET.iOS.ALVinResult __ret;
				if (IsDirectBinding) {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALVinResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("vinResult")));
				} else {
					__ret = global::ObjCRuntime.Runtime.GetNSObject<global::Pelmerel.SDK.NET.iOS.ALVinResult> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("vinResult")));
				}
				return __ret;
			}
	
			[global::Foundation.Export ("setVinResult:", ArgumentSemantic.Strong)]
			set {
				var __handle0 = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setVinResult:"), __handle0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setVinResult:"), __handle0);
				}
			}
		}
	
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly global::ObjCRuntime.NativeHandle class_ptr = global::ObjCRuntime.Class.GetHandle ("ALPluginResult");
	}
}
