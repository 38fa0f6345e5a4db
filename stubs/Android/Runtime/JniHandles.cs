// Stand-in for Mono.Android's JNI handle bookkeeping (Android.Runtime): no Java VM runs here, so a handle is a
// fresh number that this table hands out and remembers, together with the .NET peer or string it stands for.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.Runtime
{
    internal static class JniHandles
    {
        static long last;
        static readonly Dictionary<IntPtr, object> values = new Dictionary<IntPtr, object>();
        static readonly HashSet<IntPtr> locals = new HashSet<IntPtr>();
        static readonly Dictionary<string, IntPtr> names = new Dictionary<string, IntPtr>();
        static readonly Dictionary<IntPtr, string> methods = new Dictionary<IntPtr, string>();

        public static IntPtr Fresh() => new IntPtr(Interlocked.Increment(ref last));

        /// <summary>A local reference to a value handed to "Java" (a string, array or list); DeleteLocal drops it.</summary>
        public static IntPtr Add(object value)
        {
            var handle = Fresh();
            lock (values) {
                values[handle] = value;
                locals.Add(handle);
            }
            return handle;
        }

        public static void DeleteLocal(IntPtr handle)
        {
            lock (values)
                if (locals.Remove(handle))
                    values.Remove(handle);
        }

        public static void Set(IntPtr handle, object value)
        {
            if (handle == IntPtr.Zero)
                return;
            lock (values)
                values[handle] = value;
        }

        public static object Get(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (values)
                return values.TryGetValue(handle, out var value) ? value : null;
        }

        public static void Remove(IntPtr handle)
        {
            lock (values)
                values.Remove(handle);
        }

        /// <summary>One handle a name (class, method or field id), the same each time the name is asked for.</summary>
        public static IntPtr Named(string name)
        {
            lock (names) {
                if (!names.TryGetValue(name, out var handle)) {
                    names[name] = handle = Fresh();
                    // "method:<class id>.<name>(<signature>)"
                    if (name.StartsWith("method:"))
                        methods[handle] = name.Substring(name.IndexOf('.') + 1).Split('(')[0];
                }
                return handle;
            }
        }

        /// <summary>The Java name of a method id (no class, no signature), or null.</summary>
        public static string MethodName(IntPtr method)
        {
            lock (names)
                return methods.TryGetValue(method, out var name) ? name : null;
        }
    }
}
