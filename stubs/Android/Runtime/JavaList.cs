// Stand-in for Android.Runtime.JavaList and JavaList<T> (Mono.Android): a java.util.List seen as a .NET list. With no
// Java VM here, the list handed to "Java" is kept under a fresh handle, and reading that handle gives it back.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
    [Register("java/util/ArrayList", DoNotGenerateAcw = true)]
    public class JavaList : Java.Lang.Object, IList
    {
        readonly ArrayList items = new ArrayList();

        public JavaList() { }

        public JavaList(IEnumerable items)
        {
            foreach (var item in items)
                this.items.Add(item);
        }

        /// <summary>
        /// Returns only the list ToLocalJniHandle stored under that handle, or null, and ignores
        /// transfer; Mono.Android wraps the Java list behind the handle.
        /// </summary>
        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JniHandles.Get(handle) as IList;

        public static IntPtr ToLocalJniHandle(IList items) => items == null ? IntPtr.Zero : JniHandles.Add(new JavaList(items));

        public object this[int index] { get => items[index]; set => items[index] = value; }
        public bool IsFixedSize => false;
        public bool IsReadOnly => false;
        public int Count => items.Count;
        public bool IsSynchronized => false;
        public object SyncRoot => items.SyncRoot;
        public int Add(object value) => items.Add(value);
        public void Clear() => items.Clear();
        public bool Contains(object value) => items.Contains(value);
        public void CopyTo(Array array, int index) => items.CopyTo(array, index);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
        public int IndexOf(object value) => items.IndexOf(value);
        public void Insert(int index, object value) => items.Insert(index, value);
        public void Remove(object value) => items.Remove(value);
        public void RemoveAt(int index) => items.RemoveAt(index);
    }

    [Register("java/util/ArrayList", DoNotGenerateAcw = true)]
    public class JavaList<T> : JavaList, IList<T>
    {
        public JavaList() { }

        public JavaList(IEnumerable<T> items) : base(items) { }

        public static new IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var stored = JniHandles.Get(handle);
            if (stored == null)
                return null;
            if (stored is IList<T> typed)
                return typed;
            var list = new JavaList<T>();
            foreach (var item in (IEnumerable) stored)
                list.Add((T) item);
            return list;
        }

        public static IntPtr ToLocalJniHandle(IList<T> items) => items == null ? IntPtr.Zero : JniHandles.Add(new JavaList<T>(items));

        T IList<T>.this[int index] { get => (T) this[index]; set => this[index] = value; }
        public void Add(T item) => base.Add(item);
        public bool Contains(T item) => base.Contains(item);
        public void CopyTo(T[] array, int arrayIndex) => base.CopyTo(array, arrayIndex);
        public int IndexOf(T item) => base.IndexOf(item);
        public void Insert(int index, T item) => base.Insert(index, item);
        public bool Remove(T item)
        {
            int index = IndexOf(item);
            if (index < 0)
                return false;
            RemoveAt(index);
            return true;
        }
        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            foreach (var item in (IEnumerable) this)
                yield return (T) item;
        }
    }

    /// <summary>Stand-in for Android.Runtime.JavaArray&lt;T&gt; (Mono.Android): a Java array seen as a .NET list.</summary>
    public static class JavaArray<T>
    {
        /// <summary>
        /// Returns only an array stored by ToLocalJniHandle, else null, ignoring transfer;
        /// Mono.Android copies elements out of the Java array.
        /// </summary>
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JniHandles.Get(handle) as T[];

        public static IntPtr ToLocalJniHandle(IList<T> value)
        {
            if (value == null)
                return IntPtr.Zero;
            var copy = new T[value.Count];
            value.CopyTo(copy, 0);
            return JniHandles.Add(copy);
        }
    }
}
