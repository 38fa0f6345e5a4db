// Stand-in for Android.Runtime.JNIEnv (Mono.Android), the JNI calls of the bindings. No Java VM runs here: a class,
// method or field id is a number given once a name, a new object or string gets a fresh handle, and a call into Java
// does nothing and returns the default value, except the void methods of the scanning SDK's Java side that stubs/Android
// stands in for (PelmerelSdk). Strings, arrays and lists handed to "Java" are kept under their handle until
// DeleteLocalRef, so reading them back gives what was written.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
    public static class JNIEnv
    {
        /// <summary>
        /// Any name gives a handle here, even one Java lacks, where the real call throws.
        /// </summary>
        public static IntPtr FindClass(string classname) => JniHandles.Named("class:" + classname);

        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass(classname);
            return cachedJniClassHandle;
        }

        /// <summary>
        /// Uses the .NET full name, where the real overload uses the type's JNI name.
        /// </summary>
        public static IntPtr FindClass(Type type) => FindClass(type.FullName);

        /// <summary>
        /// No lookup fails here; the real calls throw for a method or field Java lacks.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => JniHandles.Named("method:" + kls + "." + name + signature);
        public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) => JniHandles.Named("static:" + kls + "." + name + signature);
        public static IntPtr GetFieldID(IntPtr kls, string name, string signature) => JniHandles.Named("field:" + kls + "." + name + signature);
        public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature) => JniHandles.Named("sfield:" + kls + "." + name + signature);

        public static IntPtr GetObjectClass(IntPtr jobject) => jobject == IntPtr.Zero ? IntPtr.Zero : FindClass(GetClassNameFromInstance(jobject));

        /// <summary>
        /// Gives the stored object's .NET full name, such as System.String for a string handle, not
        /// a Java name like java/lang/String.
        /// </summary>
        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            var value = JniHandles.Get(jobject);
            return value == null ? "java/lang/Object" : value.GetType().FullName;
        }

        /// <summary>
        /// Ignores the class: any non-zero handle counts as an instance, where JNI checks the type.
        /// </summary>
        public static bool IsInstanceOf(IntPtr jobject, IntPtr jclass) => jobject != IntPtr.Zero;

        /// <summary>
        /// Gives back the same handle, where JNI makes a new global reference; deleting one does
        /// nothing here.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject) => jobject;
        public static void DeleteGlobalRef(IntPtr jobject) { }
        public static void DeleteLocalRef(IntPtr jobject) => JniHandles.DeleteLocal(jobject);

        /// <summary>
        /// Ignores class, constructor and arguments and only hands out a fresh handle; no
        /// constructor runs, and FinishCreateInstance below does nothing either.
        /// </summary>
        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId) => JniHandles.Fresh();
        public static unsafe IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) => JniHandles.Fresh();
        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) => JniHandles.Fresh();
        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature) => JniHandles.Fresh();
        public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature) => JniHandles.Fresh();
        public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, params JValue[] constructorParameters) => JniHandles.Fresh();
        public static unsafe IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters) => JniHandles.Fresh();
        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters) => JniHandles.Fresh();

        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId) { }
        public static unsafe void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) { }
        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) { }
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature) { }
        public static unsafe void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { }
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) { }
        /// <summary>
        /// Only this pointer overload and the nonvirtual one below pass the call to PelmerelSdk;
        /// the no-argument and array overloads, and every static void call, do nothing.
        /// </summary>
        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => PelmerelSdk.Call(jobject, JniHandles.MethodName(jmethod), parms);
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { }
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { }
        public static unsafe void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => PelmerelSdk.Call(jobject, JniHandles.MethodName(jmethod), parms);
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { }
        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod) { }
        public static unsafe void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { }
        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { }
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) { return false; }
        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return false; }
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return false; }
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return false; }
        public static unsafe bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return false; }
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return false; }
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod) { return false; }
        public static unsafe bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return false; }
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return false; }
        public static sbyte CallByteMethod(IntPtr jobject, IntPtr jmethod) { return 0; }
        public static unsafe sbyte CallByteMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return 0; }
        public static sbyte CallByteMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static sbyte CallNonvirtualByteMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return 0; }
        public static unsafe sbyte CallNonvirtualByteMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return 0; }
        public static sbyte CallNonvirtualByteMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static sbyte CallStaticByteMethod(IntPtr jclass, IntPtr jmethod) { return 0; }
        public static unsafe sbyte CallStaticByteMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return 0; }
        public static sbyte CallStaticByteMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static char CallCharMethod(IntPtr jobject, IntPtr jmethod) { return '\0'; }
        public static unsafe char CallCharMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return '\0'; }
        public static char CallCharMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return '\0'; }
        public static char CallNonvirtualCharMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return '\0'; }
        public static unsafe char CallNonvirtualCharMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return '\0'; }
        public static char CallNonvirtualCharMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return '\0'; }
        public static char CallStaticCharMethod(IntPtr jclass, IntPtr jmethod) { return '\0'; }
        public static unsafe char CallStaticCharMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return '\0'; }
        public static char CallStaticCharMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return '\0'; }
        public static short CallShortMethod(IntPtr jobject, IntPtr jmethod) { return 0; }
        public static unsafe short CallShortMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return 0; }
        public static short CallShortMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static short CallNonvirtualShortMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return 0; }
        public static unsafe short CallNonvirtualShortMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return 0; }
        public static short CallNonvirtualShortMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static short CallStaticShortMethod(IntPtr jclass, IntPtr jmethod) { return 0; }
        public static unsafe short CallStaticShortMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return 0; }
        public static short CallStaticShortMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) { return 0; }
        public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return 0; }
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return 0; }
        public static unsafe int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return 0; }
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod) { return 0; }
        public static unsafe int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return 0; }
        public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod) { return 0; }
        public static unsafe long CallLongMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return 0; }
        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return 0; }
        public static unsafe long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return 0; }
        public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static long CallStaticLongMethod(IntPtr jclass, IntPtr jmethod) { return 0; }
        public static unsafe long CallStaticLongMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return 0; }
        public static long CallStaticLongMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod) { return 0; }
        public static unsafe float CallFloatMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return 0; }
        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return 0; }
        public static unsafe float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return 0; }
        public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static float CallStaticFloatMethod(IntPtr jclass, IntPtr jmethod) { return 0; }
        public static unsafe float CallStaticFloatMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return 0; }
        public static float CallStaticFloatMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod) { return 0; }
        public static unsafe double CallDoubleMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return 0; }
        public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return 0; }
        public static unsafe double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return 0; }
        public static double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static double CallStaticDoubleMethod(IntPtr jclass, IntPtr jmethod) { return 0; }
        public static unsafe double CallStaticDoubleMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return 0; }
        public static double CallStaticDoubleMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) { return IntPtr.Zero; }
        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return IntPtr.Zero; }
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return IntPtr.Zero; }
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return IntPtr.Zero; }
        public static unsafe IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return IntPtr.Zero; }
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return IntPtr.Zero; }
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod) { return IntPtr.Zero; }
        public static unsafe IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return IntPtr.Zero; }
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return IntPtr.Zero; }

        /// <summary>
        /// Field reads give the default whatever was written, since SetField below keeps nothing.
        /// </summary>
        public static bool GetBooleanField(IntPtr jobject, IntPtr jfieldID) => false;
        public static int GetIntField(IntPtr jobject, IntPtr jfieldID) => 0;
        public static float GetFloatField(IntPtr jobject, IntPtr jfieldID) => 0;
        public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID) => IntPtr.Zero;
        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) => IntPtr.Zero;

        public static void SetField(IntPtr jobject, IntPtr jfieldID, bool value) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, int value) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, long value) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, float value) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, double value) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr value) { }

        public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : JniHandles.Add(text);

        /// <summary>
        /// Ignores transfer, so the text stays stored; a handle holding anything but a string gives
        /// null.
        /// </summary>
        public static string GetString(IntPtr value, JniHandleOwnership transfer) => JniHandles.Get(value) as string;

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

        public static IntPtr NewArray<T>(T[] array) => array == null ? IntPtr.Zero : JniHandles.Add(array.Clone());

        /// <summary>
        /// Ignores transfer and returns a new array of element_type, so editing it leaves the
        /// stored one unchanged; a stored int[] of {1, 2} asked for as long gives a long[] of {1,
        /// 2}, and a handle holding no array gives null.
        /// </summary>
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            if (!(JniHandles.Get(array_ptr) is Array stored))
                return null;
            var copy = Array.CreateInstance(element_type ?? stored.GetType().GetElementType(), stored.Length);
            Array.Copy(stored, copy, stored.Length);
            return copy;
        }

        public static T[] GetArray<T>(IntPtr array_ptr) => (T[]) GetArray(array_ptr, JniHandleOwnership.DoNotTransfer, typeof(T));

        /// <summary>
        /// Copies only as many elements as the shorter array holds, so 5 into a stored 3 copies 3
        /// and drops 2; the real JNI region copy throws for a too-short target.
        /// </summary>
        public static void CopyArray<T>(T[] src, IntPtr dest)
        {
            if (src != null && JniHandles.Get(dest) is Array stored)
                Array.Copy(src, stored, Math.Min(src.Length, stored.Length));
        }

        /// <summary>
        /// Same shortest-length rule: a longer dest keeps its tail as it was.
        /// </summary>
        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            if (dest != null && JniHandles.Get(src) is Array stored)
                Array.Copy(stored, dest, Math.Min(dest.Length, stored.Length));
        }
    }
}
