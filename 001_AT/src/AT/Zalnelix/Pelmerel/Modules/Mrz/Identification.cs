/*
 * Reads the fields of a Java Identification object as managed strings, one read-only property per
 * Java getter. Every property follows one pattern. A lazily created delegate (cb_*) and its
 * handler (n_*) let Java calls to the getter reach a managed override. The getter resolves and
 * caches a method ID (id_*), then calls Java: virtually on this exact type, nonvirtually on
 * ThresholdClass for subclasses. Each Java string result is converted to a managed string, and its
 * local reference is released through TransferLocalRef.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Modules.Mrz
{
	/// <summary>
	/// The fields read from a machine readable zone (the MrzResult's Result).
	/// </summary>
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/modules/mrz/Identification", DoNotGenerateAcw=true)]
	public class Identification : global::Java.Lang.Object {
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/modules/mrz/Identification", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Identification); }
		}

		/// <summary>
		/// Adopts an existing Java reference; no constructor here creates a new Java
		/// Identification, so instances come from the Java side.
		/// </summary>
		public Identification (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Null until GetGetGivenNamesHandler first runs; from then on the same wrapped delegate is
		/// handed out.
		/// </summary>
		static Delegate cb_getGivenNames;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on GivenNames names this method as its connector. That is how the
		/// runtime finds the handler when a Java class for a managed subclass binds getGivenNames.
		/// </summary>
		static Delegate GetGetGivenNamesHandler ()
		{
			if (cb_getGivenNames == null)
				cb_getGivenNames = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGivenNames);
			return cb_getGivenNames;
		}

		/// <summary>
		/// Runs when Java calls getGivenNames on an object whose managed peer may override
		/// GivenNames; jnienv and native__this are the two arguments JNI passes to every instance
		/// native method.
		/// </summary>
		static IntPtr n_GetGivenNames (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Identification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString makes a new Java string from the managed value and returns it as a local
			// reference, which goes back to the Java caller.
			return JNIEnv.NewString (__this.GivenNames);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first read of GivenNames; the lookup result then serves every
		/// Identification instance.
		/// </summary>
		static IntPtr id_getGivenNames;
		public virtual unsafe string GivenNames {
			[Register ("getGivenNames", "()Ljava/lang/String;", "GetGetGivenNamesHandler")]
			get {
				if (id_getGivenNames == IntPtr.Zero)
					id_getGivenNames = JNIEnv.GetMethodID (class_ref, "getGivenNames", "()Ljava/lang/String;");
				// Example: for a plain Identification, GetType() equals typeof(Identification), so
				// getGivenNames is called virtually and any Java override runs. For a managed
				// class derived from Identification, the else branch calls Identification's own
				// Java getGivenNames nonvirtually, skipping the Java override that would call back
				// into n_GetGivenNames.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getGivenNames), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGivenNames", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same caching scheme as cb_getGivenNames, kept in its own field so each Java getter has
		/// its own delegate.
		/// </summary>
		static Delegate cb_getSurNames;
#pragma warning disable 0169
		static Delegate GetGetSurNamesHandler ()
		{
			if (cb_getSurNames == null)
				cb_getSurNames = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSurNames);
			return cb_getSurNames;
		}

		static IntPtr n_GetSurNames (IntPtr jnienv, IntPtr native__this)
		{
			// native__this is only borrowed from the JNI call, hence DoNotTransfer; taking
			// ownership would release a reference the caller still holds.
			var __this = global::Java.Lang.Object.GetObject<Identification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SurNames);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached separately from id_getGivenNames although the descriptor is the same, because a
		/// JNI method ID belongs to one method name.
		/// </summary>
		static IntPtr id_getSurNames;
		public virtual unsafe string SurNames {
			[Register ("getSurNames", "()Ljava/lang/String;", "GetGetSurNamesHandler")]
			get {
				if (id_getSurNames == IntPtr.Zero)
					id_getSurNames = JNIEnv.GetMethodID (class_ref, "getSurNames", "()Ljava/lang/String;");
				// GetString converts the returned Java string and, with TransferLocalRef, frees
				// the local reference the call produced, so repeated reads do not pile up local
				// references.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSurNames), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSurNames", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDocumentNumber;
#pragma warning disable 0169
		static Delegate GetGetDocumentNumberHandler ()
		{
			if (cb_getDocumentNumber == null)
				cb_getDocumentNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDocumentNumber);
			return cb_getDocumentNumber;
		}

		/// <summary>
		/// The value comes from the DocumentNumber property rather than a stored field, so a
		/// managed override decides what Java receives.
		/// </summary>
		static IntPtr n_GetDocumentNumber (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Identification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DocumentNumber);
		}
#pragma warning restore 0169

		static IntPtr id_getDocumentNumber;
		public virtual unsafe string DocumentNumber {
			[Register ("getDocumentNumber", "()Ljava/lang/String;", "GetGetDocumentNumberHandler")]
			get {
				if (id_getDocumentNumber == IntPtr.Zero)
					id_getDocumentNumber = JNIEnv.GetMethodID (class_ref, "getDocumentNumber", "()Ljava/lang/String;");
				// Both branches call the same Java getter by name and descriptor; they differ only
				// in whether Java dispatch may pick an override.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDocumentNumber), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDocumentNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCheckDigitNumber;
#pragma warning disable 0169
		static Delegate GetGetCheckDigitNumberHandler ()
		{
			if (cb_getCheckDigitNumber == null)
				cb_getCheckDigitNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCheckDigitNumber);
			return cb_getCheckDigitNumber;
		}

		static IntPtr n_GetCheckDigitNumber (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Identification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CheckDigitNumber);
		}
#pragma warning restore 0169

		static IntPtr id_getCheckDigitNumber;
		public virtual unsafe string CheckDigitNumber {
			[Register ("getCheckDigitNumber", "()Ljava/lang/String;", "GetGetCheckDigitNumberHandler")]
			get {
				if (id_getCheckDigitNumber == IntPtr.Zero)
					id_getCheckDigitNumber = JNIEnv.GetMethodID (class_ref, "getCheckDigitNumber", "()Ljava/lang/String;");
				// The else branch asks GetMethodID against ThresholdClass on every read instead of
				// using id_getCheckDigitNumber, which was taken from class_ref; the two name the
				// same class unless a subclass overrides ThresholdClass.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCheckDigitNumber), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCheckDigitNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getIssuingCountryCode;
#pragma warning disable 0169
		static Delegate GetGetIssuingCountryCodeHandler ()
		{
			// The cast to Func<IntPtr, IntPtr, IntPtr> fixes the native shape: JNI environment and
			// object in, object reference out.
			if (cb_getIssuingCountryCode == null)
				cb_getIssuingCountryCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIssuingCountryCode);
			return cb_getIssuingCountryCode;
		}

		static IntPtr n_GetIssuingCountryCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Identification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.IssuingCountryCode);
		}
#pragma warning restore 0169

		static IntPtr id_getIssuingCountryCode;
		public virtual unsafe string IssuingCountryCode {
			[Register ("getIssuingCountryCode", "()Ljava/lang/String;", "GetGetIssuingCountryCodeHandler")]
			get {
				if (id_getIssuingCountryCode == IntPtr.Zero)
					id_getIssuingCountryCode = JNIEnv.GetMethodID (class_ref, "getIssuingCountryCode", "()Ljava/lang/String;");
				// The descriptor ()Ljava/lang/String; says the Java getter takes no arguments and
				// returns a String, which matches CallObjectMethod and GetString here.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getIssuingCountryCode), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIssuingCountryCode", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDayOfBirth;
#pragma warning disable 0169
		static Delegate GetGetDayOfBirthHandler ()
		{
			if (cb_getDayOfBirth == null)
				cb_getDayOfBirth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDayOfBirth);
			return cb_getDayOfBirth;
		}

		/// <summary>
		/// The text is handed to Java exactly as the managed property returns it, with no parsing
		/// or reformatting on the way.
		/// </summary>
		static IntPtr n_GetDayOfBirth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Identification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DayOfBirth);
		}
#pragma warning restore 0169

		/// <summary>
		/// Static like every id_ field here, so a method ID found through one instance is reused
		/// for the next Identification read.
		/// </summary>
		static IntPtr id_getDayOfBirth;
		public virtual unsafe string DayOfBirth {
			[Register ("getDayOfBirth", "()Ljava/lang/String;", "GetGetDayOfBirthHandler")]
			get {
				if (id_getDayOfBirth == IntPtr.Zero)
					id_getDayOfBirth = JNIEnv.GetMethodID (class_ref, "getDayOfBirth", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDayOfBirth), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDayOfBirth", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCheckDigitDayOfBirth;
#pragma warning disable 0169
		static Delegate GetGetCheckDigitDayOfBirthHandler ()
		{
			if (cb_getCheckDigitDayOfBirth == null)
				cb_getCheckDigitDayOfBirth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCheckDigitDayOfBirth);
			return cb_getCheckDigitDayOfBirth;
		}

		/// <summary>
		/// The peer found here may be a plain Identification or a managed subclass instance; the
		/// property call then runs whichever override that type has.
		/// </summary>
		static IntPtr n_GetCheckDigitDayOfBirth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Identification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CheckDigitDayOfBirth);
		}
#pragma warning restore 0169

		static IntPtr id_getCheckDigitDayOfBirth;
		/// <summary>
		/// Virtual so that a managed subclass can supply its own value, which
		/// n_GetCheckDigitDayOfBirth then hands to Java callers.
		/// </summary>
		public virtual unsafe string CheckDigitDayOfBirth {
			[Register ("getCheckDigitDayOfBirth", "()Ljava/lang/String;", "GetGetCheckDigitDayOfBirthHandler")]
			get {
				if (id_getCheckDigitDayOfBirth == IntPtr.Zero)
					id_getCheckDigitDayOfBirth = JNIEnv.GetMethodID (class_ref, "getCheckDigitDayOfBirth", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCheckDigitDayOfBirth), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCheckDigitDayOfBirth", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getExpirationDate;
#pragma warning disable 0169
		static Delegate GetGetExpirationDateHandler ()
		{
			// The null check makes the delegate get built only when the runtime first asks for
			// this handler, not when the class is loaded.
			if (cb_getExpirationDate == null)
				cb_getExpirationDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExpirationDate);
			return cb_getExpirationDate;
		}

		static IntPtr n_GetExpirationDate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Identification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ExpirationDate);
		}
#pragma warning restore 0169

		static IntPtr id_getExpirationDate;
		public virtual unsafe string ExpirationDate {
			[Register ("getExpirationDate", "()Ljava/lang/String;", "GetGetExpirationDateHandler")]
			get {
				if (id_getExpirationDate == IntPtr.Zero)
					id_getExpirationDate = JNIEnv.GetMethodID (class_ref, "getExpirationDate", "()Ljava/lang/String;");
				// Each read makes a fresh JNI call and nothing is kept on the managed side, so a
				// later read sees any change the Java object has made since.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getExpirationDate), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExpirationDate", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCheckDigitExpirationDate;
#pragma warning disable 0169
		static Delegate GetGetCheckDigitExpirationDateHandler ()
		{
			if (cb_getCheckDigitExpirationDate == null)
				cb_getCheckDigitExpirationDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCheckDigitExpirationDate);
			return cb_getCheckDigitExpirationDate;
		}

		/// <summary>
		/// The reference returned here belongs to the JNI call, so this handler does not delete it.
		/// </summary>
		static IntPtr n_GetCheckDigitExpirationDate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Identification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CheckDigitExpirationDate);
		}
#pragma warning restore 0169

		static IntPtr id_getCheckDigitExpirationDate;
		public virtual unsafe string CheckDigitExpirationDate {
			[Register ("getCheckDigitExpirationDate", "()Ljava/lang/String;", "GetGetCheckDigitExpirationDateHandler")]
			get {
				if (id_getCheckDigitExpirationDate == IntPtr.Zero)
					id_getCheckDigitExpirationDate = JNIEnv.GetMethodID (class_ref, "getCheckDigitExpirationDate", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCheckDigitExpirationDate), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCheckDigitExpirationDate", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSex;
#pragma warning disable 0169
		static Delegate GetGetSexHandler ()
		{
			if (cb_getSex == null)
				cb_getSex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSex);
			return cb_getSex;
		}

		static IntPtr n_GetSex (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Identification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Sex);
		}
#pragma warning restore 0169

		static IntPtr id_getSex;
		/// <summary>
		/// The getter's name and descriptor appear twice in this body, once for the cached ID and
		/// once for the subclass lookup, so renaming the Java getter means changing both and the
		/// Register attribute.
		/// </summary>
		public virtual unsafe string Sex {
			[Register ("getSex", "()Ljava/lang/String;", "GetGetSexHandler")]
			get {
				if (id_getSex == IntPtr.Zero)
					id_getSex = JNIEnv.GetMethodID (class_ref, "getSex", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSex), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSex", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getMrzString;
#pragma warning disable 0169
		static Delegate GetGetMrzStringHandler ()
		{
			// The cast and wrapper match those of the other handlers, so a change to the native
			// signature of getMrzString would need the Func type changed here as well.
			if (cb_getMrzString == null)
				cb_getMrzString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMrzString);
			return cb_getMrzString;
		}

		static IntPtr n_GetMrzString (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Identification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MrzString);
		}
#pragma warning restore 0169

		static IntPtr id_getMrzString;
		public virtual unsafe string MrzString {
			[Register ("getMrzString", "()Ljava/lang/String;", "GetGetMrzStringHandler")]
			get {
				if (id_getMrzString == IntPtr.Zero)
					id_getMrzString = JNIEnv.GetMethodID (class_ref, "getMrzString", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMrzString), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMrzString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCheckDigitFinal;
#pragma warning disable 0169
		static Delegate GetGetCheckDigitFinalHandler ()
		{
			if (cb_getCheckDigitFinal == null)
				cb_getCheckDigitFinal = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCheckDigitFinal);
			return cb_getCheckDigitFinal;
		}

		/// <summary>
		/// Every property here uses this same set of members. A new Identification getter needs a
		/// cb_ field, a handler returning the delegate, an n_ method, an id_ field, and a Register
		/// attribute that ties them together.
		/// </summary>
		static IntPtr n_GetCheckDigitFinal (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Identification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CheckDigitFinal);
		}
#pragma warning restore 0169

		/// <summary>
		/// As with the other id_ fields, the JNI lookup runs against class_ref, the Identification
		/// class itself, not a subclass.
		/// </summary>
		static IntPtr id_getCheckDigitFinal;
		public virtual unsafe string CheckDigitFinal {
			[Register ("getCheckDigitFinal", "()Ljava/lang/String;", "GetGetCheckDigitFinalHandler")]
			get {
				if (id_getCheckDigitFinal == IntPtr.Zero)
					id_getCheckDigitFinal = JNIEnv.GetMethodID (class_ref, "getCheckDigitFinal", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCheckDigitFinal), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCheckDigitFinal", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
