// Stands in for Xamarin.iOS Foundation.NSObject, the root of every bound Objective-C class. Plain: an object gets a
// handle from the stand-in runtime when it is made, keeps key-value pairs in a dictionary, and hands code meant for the
// main thread to the thread UIApplication.Main runs on.
using System;
using System.Collections.Generic;
using ObjCRuntime;

namespace Foundation
{
    public enum NSObjectFlag
    {
        Empty,
    }

    public interface INSObjectProtocol : INativeObject, IDisposable
    {
    }

    public interface INSCopying : INativeObject
    {
        NSObject Copy(NSZone zone);
    }

    public class NSZone : INativeObject
    {
        public NativeHandle Handle => NativeHandle.Zero;
    }

    public interface INSCoding : INativeObject
    {
    }

    public class NSObject : INSObjectProtocol, IEquatable<NSObject>
    {
        readonly Dictionary<string, NSObject> _values = new Dictionary<string, NSObject>();
        NativeHandle _handle;

        [Export("init")]
        public NSObject()
        {
            _handle = Runtime.NewHandle();
            Runtime.Register(this);
        }

        protected NSObject(NSObjectFlag x)
        {
        }

        // A zero handle (a managed subclass made by the stand-in itself) gets a fresh one.
        protected internal NSObject(NativeHandle handle)
        {
            _handle = handle == NativeHandle.Zero ? Runtime.NewHandle() : handle;
            Runtime.Register(this);
        }

        protected NSObject(NativeHandle handle, bool alloced) : this(handle)
        {
        }

        public NativeHandle Handle
        {
            get => _handle;
            set => _handle = value;
        }

        public virtual NativeHandle ClassHandle => Class.GetHandle(GetType());

        public NativeHandle SuperHandle => _handle;

        protected internal bool IsDirectBinding { get; set; }

        // Takes the handle that an init message gave back; the stand-in runtime answers no messages, so a zero handle
        // gets a fresh one.
        protected void InitializeHandle(NativeHandle handle, string initSelector)
        {
            _handle = handle == NativeHandle.Zero ? Runtime.NewHandle() : handle;
            Runtime.Register(this);
        }

        protected void InitializeHandle(NativeHandle handle) => InitializeHandle(handle, "init");

        // Marks an object whose managed state must outlive the native call; the stand-in keeps every object anyway.
        protected void MarkDirty()
        {
        }

        public virtual string Description => GetType().Name;

        public virtual string DebugDescription => Description;

        public virtual bool RespondsToSelector(Selector sel) => sel != null && HasExport(sel.Name);

        bool HasExport(string selector)
        {
            foreach (var member in GetType().GetMembers())
                foreach (ExportAttribute export in member.GetCustomAttributes(typeof(ExportAttribute), true))
                    if (export.Selector == selector)
                        return true;
            return false;
        }

        public virtual bool IsEqual(NSObject anObject) => Equals(anObject);

        public virtual nuint GetNativeHash() => (nuint)GetHashCode();

        public virtual void SetValueForKey(NSObject value, NSString key) => _values[key.ToString()] = value;

        public virtual NSObject ValueForKey(NSString key) => _values.TryGetValue(key.ToString(), out var value) ? value : null;

        public virtual void PerformSelector(Selector selector, NSObject withObject, double afterDelay)
        {
            foreach (var method in GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
                foreach (ExportAttribute export in method.GetCustomAttributes(typeof(ExportAttribute), true))
                    if (export.Selector == selector.Name)
                    {
                        method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { withObject });
                        return;
                    }
        }

        // On the main thread, or when no app runs, the action runs at once; from another thread it goes to the main one.
        public void BeginInvokeOnMainThread(Action action)
        {
            var main = UIKit.MainThreadContext.App;
            if (main == null || main.IsMainThread)
                action();
            else
                main.Post(_ => action(), null);
        }

        public void InvokeOnMainThread(Action action)
        {
            var main = UIKit.MainThreadContext.App;
            if (main == null || main.IsMainThread)
                action();
            else
                main.Send(_ => action(), null);
        }

        public static NSObject FromObject(object obj)
        {
            switch (obj)
            {
                case null: return null;
                case NSObject nsobject: return nsobject;
                case string s: return new NSString(s);
                case bool b: return NSNumber.FromBoolean(b);
                case int i: return NSNumber.FromInt32(i);
                case long l: return NSNumber.FromInt64(l);
                case float f: return NSNumber.FromFloat(f);
                case double d: return NSNumber.FromDouble(d);
                default: return new NSString(obj.ToString());
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_handle != NativeHandle.Zero)
                Runtime.Unregister(_handle);
            _handle = NativeHandle.Zero;
        }

        public bool Equals(NSObject obj) => Equals((object)obj);

        public override bool Equals(object obj) => ReferenceEquals(this, obj);

        public override int GetHashCode() => base.GetHashCode();

        public override string ToString() => Description;
    }
}

namespace ObjCRuntime
{
    // What the binding generator uses when native code hands back an object of a protocol that no managed class
    // implements.
    public abstract class BaseWrapper : Foundation.NSObject
    {
        protected BaseWrapper(NativeHandle handle, bool owns) : base(handle)
        {
        }
    }

    public static class Dlfcn
    {
        // No native library is loaded, so no symbol is found.
        public static Foundation.NSString GetStringConstant(IntPtr handle, string symbol) => null;
        public static IntPtr dlopen(string path, int mode) => IntPtr.Zero;
    }

    public static class Libraries
    {
        public static class __Internal
        {
            public static readonly IntPtr Handle = IntPtr.Zero;
        }
    }
}
