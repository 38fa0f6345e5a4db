// Stands in for the Xamarin.iOS binding attributes: those the binding generator reads on its input interfaces
// (BaseType, Static, NullAllowed, Abstract, Wrap, Category, Native, ...) and those its output carries (BindingImpl,
// DesignatedInitializer). They only mark code; nothing reads them here.
using System;

namespace ObjCRuntime
{
    public enum ArgumentSemantic
    {
        None = -1,
        Assign = 0,
        Copy = 1,
        Retain = 2,
        Weak = 3,
        Strong = Retain,
        UnsafeUnretained = Assign,
    }

    [Flags]
    public enum BindingImplOptions
    {
        GeneratedCode = 1,
        Optimizable = 2,
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class BindingImplAttribute : Attribute
    {
        public BindingImplAttribute(BindingImplOptions options) { Options = options; }
        public BindingImplOptions Options { get; }
    }

    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method)]
    public sealed class DesignatedInitializerAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Enum)]
    public sealed class NativeAttribute : Attribute
    {
        public NativeAttribute() { }
        public NativeAttribute(string nativeName) { NativeName = nativeName; }
        public string NativeName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
    public sealed class BaseTypeAttribute : Attribute
    {
        public BaseTypeAttribute(Type type) { BaseType = type; }
        public Type BaseType { get; }
        public string Name { get; set; }
        public Type[] Events { get; set; }
        public string[] Delegates { get; set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class StaticAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class NullAllowedAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class AbstractAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class CategoryAttribute : Attribute
    {
        public CategoryAttribute() { }
        public CategoryAttribute(bool allowStaticMembers) { AllowStaticMembers = allowStaticMembers; }
        public bool AllowStaticMembers { get; set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class WrapAttribute : Attribute
    {
        public WrapAttribute(string methodName) { MethodName = methodName; }
        public string MethodName { get; }
        public bool IsVirtual { get; set; }
    }
}
