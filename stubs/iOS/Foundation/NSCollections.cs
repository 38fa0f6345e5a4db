// Stands in for Xamarin.iOS Foundation collections and values: NSNumber, NSArray, NSSet, NSDictionary,
// NSMutableDictionary, NSData, NSMutableData, NSCoder. Each keeps its contents in managed memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Foundation
{
    public class NSNumber : NSObject
    {
        readonly object _value;

        public NSNumber(bool value) { _value = value; }
        public NSNumber(int value) { _value = value; }
        public NSNumber(long value) { _value = value; }
        public NSNumber(nint value) { _value = (long)value; }
        public NSNumber(float value) { _value = value; }
        public NSNumber(double value) { _value = value; }

        public bool BoolValue => Convert.ToBoolean(_value);
        public int Int32Value => Convert.ToInt32(_value);
        public long Int64Value => Convert.ToInt64(_value);
        public nint NIntValue => (nint)Convert.ToInt64(_value);
        public nuint NUIntValue => (nuint)Convert.ToUInt64(_value);
        public float FloatValue => Convert.ToSingle(_value);
        public double DoubleValue => Convert.ToDouble(_value);
        public string StringValue => Convert.ToString(_value, System.Globalization.CultureInfo.InvariantCulture);

        public static NSNumber FromBoolean(bool value) => new NSNumber(value);
        public static NSNumber FromInt32(int value) => new NSNumber(value);
        public static NSNumber FromInt64(long value) => new NSNumber(value);
        public static NSNumber FromNInt(nint value) => new NSNumber(value);
        public static NSNumber FromFloat(float value) => new NSNumber(value);
        public static NSNumber FromDouble(double value) => new NSNumber(value);

        public static implicit operator NSNumber(bool value) => new NSNumber(value);
        public static implicit operator NSNumber(int value) => new NSNumber(value);
        public static implicit operator NSNumber(float value) => new NSNumber(value);
        public static implicit operator NSNumber(double value) => new NSNumber(value);

        public override string Description => StringValue;
        /// <summary>
        /// Compares the stored boxed values, so numbers stored as different types never match here
        /// (an int 1 against a long 1 or a double 1.0), while Foundation's isEqual compares the
        /// numeric values and counts those as equal.
        /// </summary>
        public override bool Equals(object obj) => obj is NSNumber other && Equals(other._value, _value);
        public override int GetHashCode() => _value.GetHashCode();
    }

    public class NSArray : NSObject, IEnumerable<NSObject>
    {
        internal readonly List<NSObject> List;

        public NSArray()
        {
            List = new List<NSObject>();
        }

        internal NSArray(IEnumerable<NSObject> items)
        {
            List = new List<NSObject>(items);
        }

        internal NSObject[] Items => List.ToArray();

        public nuint Count => (nuint)List.Count;

        public T GetItem<T>(nuint index) where T : class, ObjCRuntime.INativeObject => List[(int)index] as T;

        public T[] ToArray<T>() where T : class, ObjCRuntime.INativeObject => List.Select(o => o as T).ToArray();

        public NSObject[] ToArray() => Items;

        public static NSArray FromNSObjects(params NSObject[] items) => new NSArray(items);

        public static NSArray FromNSObjects<T>(params T[] items) where T : class, ObjCRuntime.INativeObject
            => new NSArray(items.Select(item => item as NSObject));

        public static NSArray FromObjects(params object[] items) => new NSArray(items.Select(FromObject));

        public static NSArray FromStrings(params string[] items) => new NSArray(items.Select(s => (NSObject)new NSString(s)));

        public static NSArray FromArray<T>(T[] items) where T : NSObject => new NSArray(items);

        public static T[] ArrayFromHandle<T>(IntPtr handle) where T : class, ObjCRuntime.INativeObject
            => (ObjCRuntime.Runtime.GetNSObject(handle) as NSArray)?.ToArray<T>();

        public IEnumerator<NSObject> GetEnumerator() => List.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class NSArray<TKey> : NSArray where TKey : class, ObjCRuntime.INativeObject
    {
        public NSArray()
        {
        }

        internal NSArray(IEnumerable<NSObject> items) : base(items)
        {
        }

        public TKey this[nuint idx] => List[(int)idx] as TKey;

        public static NSArray<TKey> FromNSObjects(params TKey[] items) => new NSArray<TKey>(items.Cast<NSObject>());
    }

    public class NSMutableArray : NSArray
    {
        public void Add(NSObject obj) => List.Add(obj);
    }

    public class NSSet : NSObject, IEnumerable<NSObject>
    {
        readonly List<NSObject> _items;

        public NSSet(params NSObject[] objs)
        {
            _items = objs.Distinct().ToList();
        }

        public nuint Count => (nuint)_items.Count;

        public T[] ToArray<T>() where T : class, ObjCRuntime.INativeObject => _items.Select(o => o as T).ToArray();

        public IEnumerator<NSObject> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class NSSet<TKey> : NSSet where TKey : class, ObjCRuntime.INativeObject
    {
        public NSSet(params TKey[] objs) : base(objs.Cast<NSObject>().ToArray())
        {
        }

        public TKey[] ToArray() => ToArray<TKey>();
    }

    public class NSDictionary : NSObject, IEnumerable<KeyValuePair<NSObject, NSObject>>
    {
        internal readonly Dictionary<NSObject, NSObject> Map = new Dictionary<NSObject, NSObject>();

        public NSDictionary()
        {
        }

        public NSDictionary(NSObject key, NSObject value)
        {
            Map[key] = value;
        }

        public NSDictionary(object key, object value) : this(FromObject(key), FromObject(value))
        {
        }

        public NSDictionary(NSDictionary other)
        {
            foreach (var pair in other.Map)
                Map[pair.Key] = pair.Value;
        }

        public virtual NSObject this[NSObject key]
        {
            get => key != null && Map.TryGetValue(key, out var value) ? value : null;
            // Any dictionary accepts a set here, while in Xamarin.iOS an immutable NSDictionary
            // throws NotSupportedException and only NSMutableDictionary stores the pair.
            set => Map[key] = value;
        }

        public virtual NSObject this[NSString key]
        {
            get => this[(NSObject)key];
            set => this[(NSObject)key] = value;
        }

        public virtual NSObject this[string key]
        {
            get => this[(NSObject)new NSString(key)];
            set => this[(NSObject)new NSString(key)] = value;
        }

        public nuint Count => (nuint)Map.Count;

        public NSObject[] Keys => Map.Keys.ToArray();

        public NSObject[] Values => Map.Values.ToArray();

        public bool ContainsKey(NSObject key) => key != null && Map.ContainsKey(key);

        public NSObject ObjectForKey(NSObject key) => this[key];

        public override NSObject ValueForKey(NSString key) => this[key];

        public static NSDictionary FromObjectAndKey(NSObject obj, NSObject key) => new NSDictionary(key, obj);

        public static NSDictionary FromObjectsAndKeys(NSObject[] objects, NSObject[] keys)
        {
            var dictionary = new NSDictionary();
            // Arrays of different lengths are paired up to the shorter one here, while Xamarin.iOS
            // throws ArgumentException.
            for (var i = 0; i < objects.Length && i < keys.Length; i++)
                dictionary.Map[keys[i]] = objects[i];
            return dictionary;
        }

        public static NSDictionary FromObjectsAndKeys(object[] objects, object[] keys)
            => FromObjectsAndKeys(objects.Select(FromObject).ToArray(), keys.Select(FromObject).ToArray());

        public IEnumerator<KeyValuePair<NSObject, NSObject>> GetEnumerator() => Map.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class NSDictionary<TKey, TValue> : NSDictionary where TKey : class, ObjCRuntime.INativeObject where TValue : class, ObjCRuntime.INativeObject
    {
        public NSDictionary()
        {
        }

        public NSDictionary(TKey key, TValue value) : base(key as NSObject, value as NSObject)
        {
        }

        public TValue this[TKey key]
        {
            get => base[key as NSObject] as TValue;
            set => base[key as NSObject] = value as NSObject;
        }

        public static NSDictionary<TKey, TValue> FromObjectsAndKeys(TValue[] objects, TKey[] keys, nint count)
        {
            var dictionary = new NSDictionary<TKey, TValue>();
            for (var i = 0; i < count && i < objects.Length && i < keys.Length; i++)
                dictionary.Map[keys[i] as NSObject] = objects[i] as NSObject;
            return dictionary;
        }
    }

    public class NSMutableDictionary : NSDictionary
    {
        public NSMutableDictionary()
        {
        }

        public NSMutableDictionary(NSDictionary other) : base(other)
        {
        }

        public void Add(NSObject key, NSObject value) => Map[key] = value;

        public void Remove(NSObject key) => Map.Remove(key);

        public void RemoveAllObjects() => Map.Clear();

        public override void SetValueForKey(NSObject value, NSString key) => Map[key] = value;

        public new static NSMutableDictionary FromObjectAndKey(NSObject obj, NSObject key)
        {
            var dictionary = new NSMutableDictionary();
            dictionary.Add(key, obj);
            return dictionary;
        }
    }

    public class NSMutableDictionary<TKey, TValue> : NSMutableDictionary where TKey : class, ObjCRuntime.INativeObject where TValue : class, ObjCRuntime.INativeObject
    {
        public TValue this[TKey key]
        {
            get => base[key as NSObject] as TValue;
            set => base[key as NSObject] = value as NSObject;
        }
    }

    [Flags]
    public enum NSDataBase64DecodingOptions : ulong
    {
        None = 0,
        IgnoreUnknownCharacters = 1,
    }

    [Flags]
    public enum NSDataBase64EncodingOptions : ulong
    {
        None = 0,
        SixtyFourCharacterLineLength = 1,
        SeventySixCharacterLineLength = 2,
        EndLineWithCarriageReturn = 16,
        EndLineWithLineFeed = 32,
    }

    public class NSData : NSObject, IEnumerable<byte>
    {
        protected byte[] Data;

        public NSData()
        {
            Data = Array.Empty<byte>();
        }

        internal NSData(byte[] data)
        {
            Data = data;
        }

        public NSData(string base64String, NSDataBase64DecodingOptions options)
        {
            var text = base64String ?? string.Empty;
            if (options.HasFlag(NSDataBase64DecodingOptions.IgnoreUnknownCharacters))
                text = new string(text.Where(c => char.IsLetterOrDigit(c) || c == '+' || c == '/' || c == '=').ToArray());
            Data = Convert.FromBase64String(text);
        }

        public virtual nuint Length => (nuint)Data.Length;

        public virtual IntPtr Bytes
        {
            get
            {
                // Each read gives a fresh unmanaged copy of the bytes, so writes through the
                // pointer don't reach the data; Foundation's pointer is into the object's own
                // buffer.
                var pointer = System.Runtime.InteropServices.Marshal.AllocHGlobal(Math.Max(1, Data.Length));
                System.Runtime.InteropServices.Marshal.Copy(Data, 0, pointer, Data.Length);
                return pointer;
            }
        }

        public byte[] ToArray() => (byte[])Data.Clone();

        public Stream AsStream() => new MemoryStream(Data, false);

        /// <summary>
        /// The options are ignored, so the result is always one unbroken line, while Foundation
        /// breaks lines at 64 or 76 characters when asked.
        /// </summary>
        public string GetBase64EncodedString(NSDataBase64EncodingOptions options) => Convert.ToBase64String(Data);

        public override string ToString() => Encoding.UTF8.GetString(Data);

        public static NSData FromArray(byte[] buffer) => new NSData((byte[])buffer.Clone());

        public static NSData FromString(string s) => new NSData(Encoding.UTF8.GetBytes(s ?? string.Empty));

        /// <summary>
        /// The encoding is ignored and the text is always encoded as UTF-8.
        /// </summary>
        public static NSData FromString(string s, NSStringEncoding encoding) => FromString(s);

        public static NSData FromStream(Stream stream)
        {
            if (stream == null)
                return null;
            using var copy = new MemoryStream();
            stream.CopyTo(copy);
            return new NSData(copy.ToArray());
        }

        public static NSData FromFile(string path) => File.Exists(path) ? new NSData(File.ReadAllBytes(path)) : null;

        public static NSData FromUrl(NSUrl url) => url?.Path == null ? null : FromFile(url.Path);

        public bool Save(string file, bool auxiliaryFile)
        {
            // The auxiliary-file flag is ignored, and a failed write throws from
            // File.WriteAllBytes instead of giving false as Foundation does.
            File.WriteAllBytes(file, Data);
            return true;
        }

        public IEnumerator<byte> GetEnumerator() => ((IEnumerable<byte>)Data).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class NSMutableData : NSData
    {
        public NSMutableData()
        {
        }

        public void AppendData(NSData data) => Data = Data.Concat(data.ToArray()).ToArray();

        public void AppendBytes(byte[] bytes) => Data = Data.Concat(bytes).ToArray();
    }

    public enum NSStringEncoding : ulong
    {
        ASCIIStringEncoding = 1,
        UTF8 = 4,
        Unicode = 10,
    }

    public class NSCoder : NSObject
    {
    }
}
