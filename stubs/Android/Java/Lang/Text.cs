// Stand-in for Java.Lang.ICharSequence, Java.Lang.String, Java.Lang.Class and the Java.Lang interfaces the bindings
// name (Mono.Android).
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Object", "", "Java.Lang.Object")]
    public interface IObject : IJavaObject
    {
    }

    [Register("java/lang/Cloneable", "", "")]
    public interface ICloneable : IJavaObject
    {
    }

    [Register("java/lang/CharSequence", "", "")]
    public interface ICharSequence : IJavaObject, IEnumerable<char>
    {
        int Length();
        char CharAt(int index);
    }

    [Register("java/lang/String", DoNotGenerateAcw = true)]
    public sealed class String : Object, ICharSequence
    {
        readonly string value;

        public String(string value)
        {
            this.value = value ?? string.Empty;
        }

        public int Length() => value.Length;

        public char CharAt(int index) => value[index];

        public IEnumerator<char> GetEnumerator() => value.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public override string ToString() => value;
    }

    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
        Class(Type type)
        {
            Type = type;
        }

        public Type Type { get; }
        /// <summary>
        /// Gives the .NET full name, not Java's name such as java.lang.Object.
        /// </summary>
        public string Name => Type.FullName;

        public static Class FromType(Type type) => new Class(type);

        /// <summary>
        /// Never fails here; Java throws NoSuchFieldException for an unknown name.
        /// </summary>
        public Java.Lang.Reflect.Field GetDeclaredField(string name) => new Java.Lang.Reflect.Field(this, name);
    }
}

namespace Java.Lang.Reflect
{
    [Register("java/lang/reflect/Field", DoNotGenerateAcw = true)]
    public sealed class Field : Java.Lang.Object
    {
        public Field(Java.Lang.Class owner, string name)
        {
            Owner = owner;
            Name = name;
        }

        public Java.Lang.Class Owner { get; }
        public string Name { get; }
        public bool Accessible { get; set; }

        /// <summary>
        /// Does nothing here; the real call writes the field.
        /// </summary>
        public void SetBoolean(Java.Lang.Object obj, bool value) { }
    }
}
