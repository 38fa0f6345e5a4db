/*
 * Declares P/Invoke bindings that call the Objective-C runtime's message dispatch functions in
 * libobjc with fixed, typed signatures, so managed code can send a selector to a native object and
 * read back a typed result. Each binding pairs a managed signature with one of four entry points:
 * objc_msgSend, objc_msgSendSuper, or their _stret forms for structure results. Each method name
 * encodes its shape as return type, then entry point, then argument types in order. Bindings come
 * in pairs that differ only in whether they dispatch normally or to the superclass implementation.
 * Callers supply the receiver and the selector handle on every call, and the class keeps no state
 * besides its library path and a cached assembly reference.
 */
using System;
using System.Runtime.InteropServices;
using ObjCRuntime;

namespace ApiDefinition {
	/// <summary>
	/// Static holder for extern declarations only; no instance of it exists. Because objc_msgSend
	/// is a trampoline that jumps into the target method without knowing its parameters, C callers
	/// must cast it to the exact prototype, and each extern here plays the role of one such cast.
	/// Nothing checks a binding against the native method, at compile time or at run time. If the
	/// argument or return types differ, values land in the wrong registers or stack slots, and the
	/// result is garbage or a crash.
	/// </summary>
	static class Messaging {
		// LIBOBJC_DYLIB: this is our name and version agnostic reference to libobjc.
		internal const string LIBOBJC_DYLIB = "/usr/lib/libobjc.dylib";

		/// <summary>
		/// Simplest shape: receiver and selector only, with the pointer-sized result returned as a
		/// raw IntPtr. If the receiver is zero (nil), the Objective-C runtime returns zero without
		/// invoking anything. A zero result may therefore mean either a nil receiver or a method
		/// that returned nil.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend (IntPtr receiever, IntPtr selector);

		/// <summary>
		/// The Super entry point does not take the object itself. Its first argument must be the
		/// address of an objc_super structure holding the receiver and the class whose superclass
		/// implementation should run. Passing a plain object handle here makes the runtime read
		/// unrelated memory as a class pointer.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper (IntPtr receiever, IntPtr selector);
	
		/// <summary>
		/// One pointer-sized argument after the selector. arg1 is forwarded unchanged as a raw
		/// address, so whatever it points to must stay valid until the call returns.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_IntPtr (IntPtr receiever, IntPtr selector, IntPtr arg1);

		/// <summary>
		/// Super counterpart of the binding above. The objc_super address passed as receiver only
		/// has to remain valid for the duration of the call.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_IntPtr (IntPtr receiever, IntPtr selector, IntPtr arg1);
	
		/// <summary>
		/// Same native call as IntPtr_objc_msgSend, but typed as NativeHandle. Both types are
		/// pointer-sized, so the two bindings differ only in the managed type the caller receives,
		/// not in what the native side sees.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern NativeHandle NativeHandle_objc_msgSend (IntPtr receiver, IntPtr selector);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper (IntPtr receiver, IntPtr selector);
	
		/// <summary>
		/// Passes one object handle and ignores any result. Declaring void for a method that
		/// returns a value only drops that value. The reverse, reading a result from a void method,
		/// yields whatever was left in the return register.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);
	
		/// <summary>
		/// Handle in, handle out: the usual shape for a one-argument getter or factory selector.
		/// This binding does nothing extra to the returned handle, so ownership follows the
		/// Objective-C method's own conventions, and the caller must handle it.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern NativeHandle NativeHandle_objc_msgSend_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);
	
		/// <summary>
		/// Void result with a raw IntPtr argument. Unlike the NativeHandle forms, this argument can
		/// carry any machine word, not only an object handle, since the runtime sees nothing more
		/// than that.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1);
	
		/// <summary>
		/// Read the name left to right: a NativeHandle result, then NativeHandle, double and ref
		/// NativeHandle arguments. The ref argument is marshalled as the address of the caller's
		/// variable, so the native method can store a handle there. C# requires the variable to be
		/// assigned before the call. Afterwards it holds whatever the method wrote, or its old
		/// value if nothing was written.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_Double_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, double arg2, ref NativeHandle arg3);

		/// <summary>
		/// The double argument keeps its full 64-bit width. Binding it as float would send a
		/// narrowed value in a different format, so a selector taking a C double needs exactly this
		/// type.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_Double_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, double arg2, ref NativeHandle arg3);
	
		/// <summary>
		/// MarshalAs I1 on the return makes the marshaller read a single byte, matching Objective-C
		/// BOOL. The default .NET bool marshalling reads four bytes, which would pick up undefined
		/// upper bits from the return register and could report true for a false result.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")][return: MarshalAs (UnmanagedType.I1)]
		public static extern bool bool_objc_msgSend (IntPtr receiver, IntPtr selector);

		/// <summary>
		/// The same one-byte rule applies to the Super form: any nonzero byte is read as true, so a
		/// BOOL holding 2 also becomes true.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")][return: MarshalAs (UnmanagedType.I1)]
		public static extern bool bool_objc_msgSendSuper (IntPtr receiver, IntPtr selector);
	
		/// <summary>
		/// Two handle arguments and a raw IntPtr result. With receiver and selector in front, the
		/// call carries four pointer-sized values in total, which fit in the integer argument
		/// registers of the usual 64-bit ABIs.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2);
	
		/// <summary>
		/// Same call shape as NativeHandle_objc_msgSend_NativeHandle; only the managed result type
		/// differs, so choosing between them depends only on what the caller wants to hold.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);
	
		/// <summary>
		/// No arguments and no result, for selectors invoked only for their side effect. If the
		/// receiver does not respond to the selector, the runtime raises an Objective-C exception
		/// on the native side rather than reporting the failure through a result.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend (IntPtr receiver, IntPtr selector);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper (IntPtr receiver, IntPtr selector);
	
		/// <summary>
		/// Void result with two handle arguments, passed as arg1 then arg2. The parameter names
		/// carry no meaning, so the caller's argument order alone must match the order of the
		/// selector's colon-separated parameters.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2);
	
		/// <summary>
		/// Two handles in, one handle out. The number of arguments after the selector must equal
		/// the number of colons in the selector name, here two.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2);
	
		/// <summary>
		/// The boolean argument is marshalled as one byte by MarshalAs I1, so true goes as 1 and
		/// false as 0, matching BOOL. Without the attribute, the default marshalling would pass a
		/// four-byte value that no longer matches the native prototype's width.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_bool (IntPtr receiver, IntPtr selector, [MarshalAs (UnmanagedType.I1)] bool arg1);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_bool (IntPtr receiver, IntPtr selector, [MarshalAs (UnmanagedType.I1)] bool arg1);
	
		/// <summary>
		/// Mixes a handle and a float. The float is a 32-bit single, not a CGFloat, so this binding
		/// suits only selectors whose parameter is declared float; for CGFloat parameters the
		/// NFloat bindings are the matching choice.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_float (IntPtr receiver, IntPtr selector, NativeHandle arg1, float arg2);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle_float (IntPtr receiver, IntPtr selector, NativeHandle arg1, float arg2);
	
		/// <summary>
		/// A handle followed by a one-byte BOOL. MarshalAs applies per parameter, so each bool
		/// parameter in this class carries its own I1 attribute; leaving it off one would widen
		/// just that argument.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_bool (IntPtr receiver, IntPtr selector, NativeHandle arg1, [MarshalAs (UnmanagedType.I1)] bool arg2);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle_bool (IntPtr receiver, IntPtr selector, NativeHandle arg1, [MarshalAs (UnmanagedType.I1)] bool arg2);
	
		/// <summary>
		/// NFloat is System.Runtime.InteropServices.NFloat, whose size follows the process: 4 bytes
		/// in a 32-bit process and 8 in a 64-bit one, matching CGFloat. For example, a value of 0.5
		/// reaches the native method as a double on a 64-bit device and as a float on a 32-bit one,
		/// with no change at the call site.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_NativeHandle_nfloat (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NFloat arg3);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle_NativeHandle_nfloat (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NFloat arg3);
	
		/// <summary>
		/// Handle argument with a one-byte BOOL result. A zero (nil) receiver makes the runtime
		/// return zero, which reads as false, so a false result does not prove the receiver exists.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")][return: MarshalAs (UnmanagedType.I1)]
		public static extern bool bool_objc_msgSend_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")][return: MarshalAs (UnmanagedType.I1)]
		public static extern bool bool_objc_msgSendSuper_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);
	
		/// <summary>
		/// Three handle arguments with a raw IntPtr result, for a selector with three colons. The
		/// result is not wrapped, so the caller decides whether to treat it as an object handle or
		/// a plain value.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);
	
		/// <summary>
		/// The UIntPtr result is a pointer-sized unsigned integer, 4 bytes in a 32-bit process and
		/// 8 in a 64-bit one, so word-sized unsigned values arrive without truncation. Converting
		/// it to a 32-bit int afterwards can overflow for values above 2,147,483,647.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern UIntPtr UIntPtr_objc_msgSend (IntPtr receiver, IntPtr selector);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern UIntPtr UIntPtr_objc_msgSendSuper (IntPtr receiver, IntPtr selector);
	
		/// <summary>
		/// An NFloat result comes back in a floating-point register on common ABIs. Calling such a
		/// selector through an integer-returning binding would read the wrong register entirely.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern NFloat nfloat_objc_msgSend (IntPtr receiver, IntPtr selector);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern NFloat nfloat_objc_msgSendSuper (IntPtr receiver, IntPtr selector);
	
		/// <summary>
		/// A handle plus a ref handle. The second argument is the address of the caller's
		/// NativeHandle variable, so the native method receives a pointer to a pointer and may
		/// overwrite the variable.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, ref NativeHandle arg2);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, ref NativeHandle arg2);
	
		/// <summary>
		/// Six arguments of mixed kinds: a handle, two word-sized unsigned integers, two NFloat
		/// values and a one-byte BOOL. On common 64-bit ABIs, integer-class and floating-point
		/// arguments go to separate register files, so the declared types, not just the order,
		/// decide where each value lands.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_NativeHandle_UIntPtr_UIntPtr_nfloat_nfloat_bool (IntPtr receiver, IntPtr selector, NativeHandle arg1, UIntPtr arg2, UIntPtr arg3, NFloat arg4, NFloat arg5, [MarshalAs (UnmanagedType.I1)] bool arg6);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_NativeHandle_UIntPtr_UIntPtr_nfloat_nfloat_bool (IntPtr receiver, IntPtr selector, NativeHandle arg1, UIntPtr arg2, UIntPtr arg3, NFloat arg4, NFloat arg5, [MarshalAs (UnmanagedType.I1)] bool arg6);
	
		/// <summary>
		/// Same native shape as the preceding binding, with a NativeHandle result instead of
		/// IntPtr.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_UIntPtr_UIntPtr_nfloat_nfloat_bool (IntPtr receiver, IntPtr selector, NativeHandle arg1, UIntPtr arg2, UIntPtr arg3, NFloat arg4, NFloat arg5, [MarshalAs (UnmanagedType.I1)] bool arg6);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_UIntPtr_UIntPtr_nfloat_nfloat_bool (IntPtr receiver, IntPtr selector, NativeHandle arg1, UIntPtr arg2, UIntPtr arg3, NFloat arg4, NFloat arg5, [MarshalAs (UnmanagedType.I1)] bool arg6);
	
		/// <summary>
		/// A BOOL first, then a ref handle. The bool is sent as one byte per its MarshalAs I1
		/// attribute, while the ref argument is sent as an address and read back after the call.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern NativeHandle NativeHandle_objc_msgSend_bool_ref_NativeHandle (IntPtr receiver, IntPtr selector, [MarshalAs (UnmanagedType.I1)] bool arg1, ref NativeHandle arg2);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_bool_ref_NativeHandle (IntPtr receiver, IntPtr selector, [MarshalAs (UnmanagedType.I1)] bool arg1, ref NativeHandle arg2);
	
		/// <summary>
		/// The only argument is the address of a handle, which the native side may both read and
		/// overwrite. Set the variable to a meaningful value, or to default (zero), before calling.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern NativeHandle NativeHandle_objc_msgSend_ref_NativeHandle (IntPtr receiver, IntPtr selector, ref NativeHandle arg1);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_ref_NativeHandle (IntPtr receiver, IntPtr selector, ref NativeHandle arg1);
	
		/// <summary>
		/// BOOL argument with a handle result; passing false sends a single zero byte.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern NativeHandle NativeHandle_objc_msgSend_bool (IntPtr receiver, IntPtr selector, [MarshalAs (UnmanagedType.I1)] bool arg1);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_bool (IntPtr receiver, IntPtr selector, [MarshalAs (UnmanagedType.I1)] bool arg1);
	
		/// <summary>
		/// Returns CGSize by value through the plain objc_msgSend entry point. This is correct only
		/// where the ABI returns this structure in registers; elsewhere the _stret form below
		/// applies.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern CoreGraphics.CGSize CGSize_objc_msgSend (IntPtr receiver, IntPtr selector);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern CoreGraphics.CGSize CGSize_objc_msgSendSuper (IntPtr receiver, IntPtr selector);
	
		/// <summary>
		/// The _stret entry point returns the structure through memory. The out retval is
		/// marshalled as a hidden pointer that comes before receiver and selector, which is why it
		/// is the first parameter here rather than the last. The runtime writes the structure into
		/// that location.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend_stret")]
		public static extern void CGSize_objc_msgSend_stret (out CoreGraphics.CGSize retval, IntPtr receiver, IntPtr selector);

		/// <summary>
		/// Super form of the memory-returning variant. receiver is still the address of an
		/// objc_super structure, now in second position after the hidden result pointer.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper_stret")]
		public static extern void CGSize_objc_msgSendSuper_stret (out CoreGraphics.CGSize retval, IntPtr receiver, IntPtr selector);
	
		/// <summary>
		/// CGPoint by value through the register-returning entry point. CGPoint and CGSize each
		/// hold two CGFloat fields, so each is 16 bytes in a 64-bit process.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern CoreGraphics.CGPoint CGPoint_objc_msgSend (IntPtr receiver, IntPtr selector);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern CoreGraphics.CGPoint CGPoint_objc_msgSendSuper (IntPtr receiver, IntPtr selector);
	
		/// <summary>
		/// Memory-returning variant for CGPoint. It is not interchangeable with
		/// CGPoint_objc_msgSend, because the two place their arguments differently.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend_stret")]
		public static extern void CGPoint_objc_msgSend_stret (out CoreGraphics.CGPoint retval, IntPtr receiver, IntPtr selector);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper_stret")]
		public static extern void CGPoint_objc_msgSendSuper_stret (out CoreGraphics.CGPoint retval, IntPtr receiver, IntPtr selector);
	
		/// <summary>
		/// The longest shape here: 15 arguments after the selector, so 17 values are passed in
		/// total. The CGSize and CGPoint structures are passed by value and must have the same
		/// field layout as the C types. With this many values, several end up on the stack, where
		/// any mismatch in width or order shifts every later argument.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_UIntPtr_UIntPtr_CGSize_CGPoint_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_NativeHandle_NativeHandle_NativeHandle_CGPoint_CGSize_NativeHandle (IntPtr receiver, IntPtr selector, UIntPtr arg1, UIntPtr arg2, CoreGraphics.CGSize arg3, CoreGraphics.CGPoint arg4, IntPtr arg5, IntPtr arg6, IntPtr arg7, IntPtr arg8, IntPtr arg9, NativeHandle arg10, NativeHandle arg11, NativeHandle arg12, CoreGraphics.CGPoint arg13, CoreGraphics.CGSize arg14, NativeHandle arg15);

		/// <summary>
		/// Super form of the 15-argument binding. The objc_super address replaces the receiver, and
		/// the other 16 values keep their positions.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_UIntPtr_UIntPtr_CGSize_CGPoint_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_NativeHandle_NativeHandle_NativeHandle_CGPoint_CGSize_NativeHandle (IntPtr receiver, IntPtr selector, UIntPtr arg1, UIntPtr arg2, CoreGraphics.CGSize arg3, CoreGraphics.CGPoint arg4, IntPtr arg5, IntPtr arg6, IntPtr arg7, IntPtr arg8, IntPtr arg9, NativeHandle arg10, NativeHandle arg11, NativeHandle arg12, CoreGraphics.CGPoint arg13, CoreGraphics.CGSize arg14, NativeHandle arg15);
	
		/// <summary>
		/// The same 17-value call, with the result typed as NativeHandle.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern NativeHandle NativeHandle_objc_msgSend_UIntPtr_UIntPtr_CGSize_CGPoint_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_NativeHandle_NativeHandle_NativeHandle_CGPoint_CGSize_NativeHandle (IntPtr receiver, IntPtr selector, UIntPtr arg1, UIntPtr arg2, CoreGraphics.CGSize arg3, CoreGraphics.CGPoint arg4, IntPtr arg5, IntPtr arg6, IntPtr arg7, IntPtr arg8, IntPtr arg9, NativeHandle arg10, NativeHandle arg11, NativeHandle arg12, CoreGraphics.CGPoint arg13, CoreGraphics.CGSize arg14, NativeHandle arg15);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_UIntPtr_UIntPtr_CGSize_CGPoint_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_NativeHandle_NativeHandle_NativeHandle_CGPoint_CGSize_NativeHandle (IntPtr receiver, IntPtr selector, UIntPtr arg1, UIntPtr arg2, CoreGraphics.CGSize arg3, CoreGraphics.CGPoint arg4, IntPtr arg5, IntPtr arg6, IntPtr arg7, IntPtr arg8, IntPtr arg9, NativeHandle arg10, NativeHandle arg11, NativeHandle arg12, CoreGraphics.CGPoint arg13, CoreGraphics.CGSize arg14, NativeHandle arg15);
	
		/// <summary>
		/// Nine handle arguments, all pointer-sized. With receiver and selector that makes eleven
		/// integer-class values, more than the general-purpose argument registers of common 64-bit
		/// ABIs hold, so the trailing ones travel on the stack.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6, NativeHandle arg7, NativeHandle arg8, NativeHandle arg9);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6, NativeHandle arg7, NativeHandle arg8, NativeHandle arg9);
	
		/// <summary>
		/// Two handles and a ref handle, with a handle result. Only arg3 is passed by address, so
		/// only that variable can change during the call.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, ref NativeHandle arg3);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, ref NativeHandle arg3);
	
		/// <summary>
		/// A handle and a ref handle with a handle result; the NativeHandle-typed counterpart of
		/// IntPtr_objc_msgSend_NativeHandle_ref_NativeHandle.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, ref NativeHandle arg2);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, ref NativeHandle arg2);
	
		/// <summary>
		/// Two word-sized unsigned values, a handle and a CGPoint. The CGPoint is copied by value,
		/// so the native method works on its own copy, and any change it makes to the point does
		/// not reach the caller.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_UIntPtr_UIntPtr_NativeHandle_CGPoint (IntPtr receiver, IntPtr selector, UIntPtr arg1, UIntPtr arg2, NativeHandle arg3, CoreGraphics.CGPoint arg4);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_UIntPtr_UIntPtr_NativeHandle_CGPoint (IntPtr receiver, IntPtr selector, UIntPtr arg1, UIntPtr arg2, NativeHandle arg3, CoreGraphics.CGPoint arg4);
	
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern NativeHandle NativeHandle_objc_msgSend_UIntPtr_UIntPtr_NativeHandle_CGPoint (IntPtr receiver, IntPtr selector, UIntPtr arg1, UIntPtr arg2, NativeHandle arg3, CoreGraphics.CGPoint arg4);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_UIntPtr_UIntPtr_NativeHandle_CGPoint (IntPtr receiver, IntPtr selector, UIntPtr arg1, UIntPtr arg2, NativeHandle arg3, CoreGraphics.CGPoint arg4);
	
		/// <summary>
		/// One word-sized unsigned argument and no result. A value such as an index or bit mask
		/// keeps all 64 bits in a 64-bit process.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_UIntPtr (IntPtr receiver, IntPtr selector, UIntPtr arg1);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_UIntPtr (IntPtr receiver, IntPtr selector, UIntPtr arg1);
	
		/// <summary>
		/// A handle followed by three word-sized unsigned values, with a raw IntPtr result. That is
		/// six integer-class values in total, which fit in the integer argument registers of common
		/// 64-bit ABIs.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_NativeHandle_UIntPtr_UIntPtr_UIntPtr (IntPtr receiver, IntPtr selector, NativeHandle arg1, UIntPtr arg2, UIntPtr arg3, UIntPtr arg4);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_NativeHandle_UIntPtr_UIntPtr_UIntPtr (IntPtr receiver, IntPtr selector, NativeHandle arg1, UIntPtr arg2, UIntPtr arg3, UIntPtr arg4);
	
		/// <summary>
		/// Void result with three handle arguments, for a three-colon selector invoked for its side
		/// effect.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);
	
		/// <summary>
		/// A handle, a word-sized unsigned value and a ref handle, in that order, returning a
		/// handle. Only arg3 can be written back through the address passed for it.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_UIntPtr_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, UIntPtr arg2, ref NativeHandle arg3);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_UIntPtr_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, UIntPtr arg2, ref NativeHandle arg3);
	
		/// <summary>
		/// A word-sized unsigned value followed by a ref handle, with a handle result.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern NativeHandle NativeHandle_objc_msgSend_UIntPtr_ref_NativeHandle (IntPtr receiver, IntPtr selector, UIntPtr arg1, ref NativeHandle arg2);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_UIntPtr_ref_NativeHandle (IntPtr receiver, IntPtr selector, UIntPtr arg1, ref NativeHandle arg2);
	
		/// <summary>
		/// Eleven arguments mixing unsigned, signed, handle and three one-byte BOOL values; each
		/// bool carries its own MarshalAs I1, so all three go as single bytes. Signed IntPtr and
		/// unsigned UIntPtr have the same width, and mixing them up reinterprets negative values as
		/// large unsigned ones. For example, -1 becomes 18446744073709551615 in a 64-bit process.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_UIntPtr_UIntPtr_IntPtr_IntPtr_NativeHandle_NativeHandle_IntPtr_IntPtr_bool_bool_bool (IntPtr receiver, IntPtr selector, UIntPtr arg1, UIntPtr arg2, IntPtr arg3, IntPtr arg4, NativeHandle arg5, NativeHandle arg6, IntPtr arg7, IntPtr arg8, [MarshalAs (UnmanagedType.I1)] bool arg9, [MarshalAs (UnmanagedType.I1)] bool arg10, [MarshalAs (UnmanagedType.I1)] bool arg11);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_UIntPtr_UIntPtr_IntPtr_IntPtr_NativeHandle_NativeHandle_IntPtr_IntPtr_bool_bool_bool (IntPtr receiver, IntPtr selector, UIntPtr arg1, UIntPtr arg2, IntPtr arg3, IntPtr arg4, NativeHandle arg5, NativeHandle arg6, IntPtr arg7, IntPtr arg8, [MarshalAs (UnmanagedType.I1)] bool arg9, [MarshalAs (UnmanagedType.I1)] bool arg10, [MarshalAs (UnmanagedType.I1)] bool arg11);
	
		/// <summary>
		/// The same eleven-argument shape, with the result typed as NativeHandle.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern NativeHandle NativeHandle_objc_msgSend_UIntPtr_UIntPtr_IntPtr_IntPtr_NativeHandle_NativeHandle_IntPtr_IntPtr_bool_bool_bool (IntPtr receiver, IntPtr selector, UIntPtr arg1, UIntPtr arg2, IntPtr arg3, IntPtr arg4, NativeHandle arg5, NativeHandle arg6, IntPtr arg7, IntPtr arg8, [MarshalAs (UnmanagedType.I1)] bool arg9, [MarshalAs (UnmanagedType.I1)] bool arg10, [MarshalAs (UnmanagedType.I1)] bool arg11);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_UIntPtr_UIntPtr_IntPtr_IntPtr_NativeHandle_NativeHandle_IntPtr_IntPtr_bool_bool_bool (IntPtr receiver, IntPtr selector, UIntPtr arg1, UIntPtr arg2, IntPtr arg3, IntPtr arg4, NativeHandle arg5, NativeHandle arg6, IntPtr arg7, IntPtr arg8, [MarshalAs (UnmanagedType.I1)] bool arg9, [MarshalAs (UnmanagedType.I1)] bool arg10, [MarshalAs (UnmanagedType.I1)] bool arg11);
	
		/// <summary>
		/// CGRect result by value: four CGFloat fields (origin and size), 32 bytes in a 64-bit
		/// process. This plain entry point is valid only where the ABI returns a structure of that
		/// size in registers.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern CoreGraphics.CGRect CGRect_objc_msgSend (IntPtr receiver, IntPtr selector);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern CoreGraphics.CGRect CGRect_objc_msgSendSuper (IntPtr receiver, IntPtr selector);
	
		/// <summary>
		/// Memory-returning CGRect variant. The runtime writes all four fields through the hidden
		/// retval pointer, which comes before receiver and selector.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend_stret")]
		public static extern void CGRect_objc_msgSend_stret (out CoreGraphics.CGRect retval, IntPtr receiver, IntPtr selector);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper_stret")]
		public static extern void CGRect_objc_msgSendSuper_stret (out CoreGraphics.CGRect retval, IntPtr receiver, IntPtr selector);
	
		/// <summary>
		/// A CGRect passed by value as the single argument, so the native method gets its own copy
		/// of origin and size.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_CGRect (IntPtr receiver, IntPtr selector, CoreGraphics.CGRect arg1);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_CGRect (IntPtr receiver, IntPtr selector, CoreGraphics.CGRect arg1);
	
		/// <summary>
		/// Two handles and a ref handle, with a raw IntPtr result.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_NativeHandle_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, ref NativeHandle arg3);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, ref NativeHandle arg3);
	
		/// <summary>
		/// A CGRect by value, two handles and a ref handle. The structure is copied, while only
		/// arg4 is passed by address and may be rewritten.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_CGRect_NativeHandle_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, CoreGraphics.CGRect arg1, NativeHandle arg2, NativeHandle arg3, ref NativeHandle arg4);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_CGRect_NativeHandle_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, CoreGraphics.CGRect arg1, NativeHandle arg2, NativeHandle arg3, ref NativeHandle arg4);
	
		/// <summary>
		/// A CGRect, one handle and a ref handle, returning a raw IntPtr; the same as the binding
		/// above minus one handle.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_CGRect_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, CoreGraphics.CGRect arg1, NativeHandle arg2, ref NativeHandle arg3);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_CGRect_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, CoreGraphics.CGRect arg1, NativeHandle arg2, ref NativeHandle arg3);
	
		/// <summary>
		/// Two outputs come back from this call: the one-byte BOOL result and whatever the method
		/// stored through the ref argument. The ref variable keeps its earlier value if the method
		/// stored nothing.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")][return: MarshalAs (UnmanagedType.I1)]
		public static extern bool bool_objc_msgSend_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, ref NativeHandle arg2);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")][return: MarshalAs (UnmanagedType.I1)]
		public static extern bool bool_objc_msgSendSuper_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, ref NativeHandle arg2);
	
		/// <summary>
		/// Void result with two handles and a CGRect copied by value as the last argument.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_NativeHandle_NativeHandle_CGRect (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, CoreGraphics.CGRect arg3);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_NativeHandle_NativeHandle_CGRect (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, CoreGraphics.CGRect arg3);
	
		/// <summary>
		/// BOOL result with a single ref handle argument; the byte result and the handle written
		/// through the address come back together.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")][return: MarshalAs (UnmanagedType.I1)]
		public static extern bool bool_objc_msgSend_ref_NativeHandle (IntPtr receiver, IntPtr selector, ref NativeHandle arg1);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")][return: MarshalAs (UnmanagedType.I1)]
		public static extern bool bool_objc_msgSendSuper_ref_NativeHandle (IntPtr receiver, IntPtr selector, ref NativeHandle arg1);
	
		/// <summary>
		/// Three handles and a ref handle with a raw IntPtr result. Four arguments mean a
		/// four-colon selector.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, ref NativeHandle arg4);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, ref NativeHandle arg4);
	
		/// <summary>
		/// Three handles in, one handle out; the NativeHandle-typed counterpart of the three-handle
		/// IntPtr binding.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);
	
		/// <summary>
		/// A handle, a word-sized unsigned value, a handle and a ref handle, returning a raw
		/// IntPtr.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_NativeHandle_UIntPtr_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, UIntPtr arg2, NativeHandle arg3, ref NativeHandle arg4);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_NativeHandle_UIntPtr_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, UIntPtr arg2, NativeHandle arg3, ref NativeHandle arg4);
	
		/// <summary>
		/// BOOL result with three handles and a ref handle. The result is read as one byte, while
		/// arg4 is read back from the caller's variable after the call.
		/// </summary>
		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSend")][return: MarshalAs (UnmanagedType.I1)]
		public static extern bool bool_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, ref NativeHandle arg4);

		[DllImport (Messaging.LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")][return: MarshalAs (UnmanagedType.I1)]
		public static extern bool bool_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, ref NativeHandle arg4);

		/// <summary>
		/// Caches the assembly that contains Messaging once, when the static field initializer
		/// runs, so later readers get the same Assembly object without repeating the typeof lookup.
		/// </summary>
		internal static System.Reflection.Assembly this_assembly = typeof (Messaging).Assembly; 
	}
}
