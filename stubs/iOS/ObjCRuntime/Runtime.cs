// Stands in for Xamarin.iOS ObjCRuntime (Runtime, Class, Selector, INativeObject, Arch): no Objective-C runtime is
// loaded here, so a handle is a number the stand-in hands out, and a handle leads back to the managed object it was
// given to.
using System;
using System.Collections.Generic;
using System.Threading;
using Foundation;

namespace ObjCRuntime
{
    public interface INativeObject
    {
        NativeHandle Handle { get; }
    }

    public enum Arch
    {
        DEVICE,
        SIMULATOR,
    }

    public static class Runtime
    {
        static long _lastHandle = 0x1000;
        static readonly Dictionary<IntPtr, WeakReference<NSObject>> Objects = new Dictionary<IntPtr, WeakReference<NSObject>>();

        // Objects whose handle was handed to the native side; kept alive until released, as a native retain does.
        static readonly Dictionary<IntPtr, NSObject> Retained = new Dictionary<IntPtr, NSObject>();

        // The stand-in plays a simulator, so no device-only path is taken.
        public static Arch Arch => Arch.SIMULATOR;
        public static bool IsARM64CallingConvention => false;

        internal static NativeHandle NewHandle() => new NativeHandle(new IntPtr(Interlocked.Add(ref _lastHandle, 16)));

        internal static void Register(NSObject obj)
        {
            if (obj.Handle == NativeHandle.Zero)
                return;
            lock (Objects)
                Objects[obj.Handle] = new WeakReference<NSObject>(obj);
        }

        internal static void Unregister(NativeHandle handle)
        {
            lock (Objects)
            {
                Objects.Remove(handle);
                Retained.Remove(handle);
            }
        }

        internal static NativeHandle Retain(NSObject obj)
        {
            lock (Objects)
                Retained[obj.Handle] = obj;
            return obj.Handle;
        }

        public static NSObject GetNSObject(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (Objects)
                return Objects.TryGetValue(handle, out var weak) && weak.TryGetTarget(out var obj) ? obj : null;
        }

        public static T GetNSObject<T>(IntPtr handle) where T : NSObject => GetNSObject(handle) as T;

        public static T GetNSObject<T>(IntPtr handle, bool owns) where T : NSObject => GetNSObject<T>(handle);

        public static T GetINativeObject<T>(IntPtr handle, bool owns) where T : class, INativeObject => GetNSObject(handle) as T;
    }

    public static class Class
    {
        static readonly Dictionary<string, NativeHandle> Classes = new Dictionary<string, NativeHandle>();

        // A class is known by its name; the same name always gives the same handle.
        public static NativeHandle GetHandle(string name)
        {
            lock (Classes)
            {
                if (!Classes.TryGetValue(name, out var handle))
                    Classes[name] = handle = Runtime.NewHandle();
                return handle;
            }
        }

        public static NativeHandle GetHandle(Type type) => GetHandle(type.Name);
    }

    public class Selector
    {
        static readonly Dictionary<string, NativeHandle> Selectors = new Dictionary<string, NativeHandle>();

        public Selector(string name)
        {
            Name = name;
            Handle = GetHandle(name);
        }

        public string Name { get; }
        public NativeHandle Handle { get; }

        public static NativeHandle GetHandle(string name)
        {
            lock (Selectors)
            {
                if (!Selectors.TryGetValue(name, out var handle))
                    Selectors[name] = handle = Runtime.NewHandle();
                return handle;
            }
        }
    }

    public static class NativeObjectExtensions
    {
        public static NativeHandle GetHandle(this INativeObject self) => self == null ? NativeHandle.Zero : self.Handle;
    }

    public static class ThrowHelper
    {
        public static void ThrowArgumentNullException(string argumentName) => throw new ArgumentNullException(argumentName);
    }
}

namespace ObjCRuntime
{
    public static class NativeObjectHandleExtensions
    {
        public static NativeHandle GetNonNullHandle(this INativeObject self, string argumentName)
        {
            if (self == null)
                throw new ArgumentNullException(argumentName);
            return self.Handle;
        }
    }
}

namespace Foundation
{
    // What a generated model method throws when an override calls its base.
    public class You_Should_Not_Call_base_In_This_Method : Exception
    {
    }
}

namespace Foundation
{
    // What a generated model property throws when it has no managed implementation.
    public class ModelNotImplementedException : Exception
    {
    }
}
