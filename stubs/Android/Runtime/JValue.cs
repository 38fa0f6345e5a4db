// Stand-in for Android.Runtime.JValue (Mono.Android): one argument of a JNI call, kept as a plain value.
using System;

namespace Android.Runtime
{
    public struct JValue
    {
        readonly long value;
        readonly double real;

        public JValue(bool value) : this() { this.value = value ? 1 : 0; }
        public JValue(sbyte value) : this() { this.value = value; }
        public JValue(char value) : this() { this.value = value; }
        public JValue(short value) : this() { this.value = value; }
        public JValue(int value) : this() { this.value = value; }
        public JValue(long value) : this() { this.value = value; }
        /// <summary>
        /// Floats keep a separate field, so Handle gives zero; Mono.Android's JValue overlaps every
        /// kind.
        /// </summary>
        public JValue(float value) : this() { real = value; }
        public JValue(double value) : this() { real = value; }
        public JValue(IntPtr value) : this() { this.value = (long) value; }
        public JValue(IJavaObject value) : this() { this.value = value == null ? 0 : (long) value.Handle; }

        public IntPtr Handle => new IntPtr(value);
    }
}
