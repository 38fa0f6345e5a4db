// Stands in for the Xamarin.iOS Foundation attributes that tie managed code to Objective-C names (Export, Register,
// Field, Protocol, Model, Preserve, ...). They only mark code; the stand-in has no registrar that reads them.
using System;
using ObjCRuntime;

namespace Foundation
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
    public class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
        public ExportAttribute(string selector) { Selector = selector; }
        public ExportAttribute(string selector, ArgumentSemantic semantic) { Selector = selector; ArgumentSemantic = semantic; }
        public string Selector { get; set; }
        public ArgumentSemantic ArgumentSemantic { get; set; }
        public bool IsVariadic { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute() { }
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, bool isWrapper) { Name = name; IsWrapper = isWrapper; }
        public string Name { get; set; }
        public bool IsWrapper { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class FieldAttribute : Attribute
    {
        public FieldAttribute(string symbolName) { SymbolName = symbolName; }
        public FieldAttribute(string symbolName, string libraryName) { SymbolName = symbolName; LibraryName = libraryName; }
        public string SymbolName { get; }
        public string LibraryName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
    public sealed class ProtocolAttribute : Attribute
    {
        public string Name { get; set; }
        public Type WrapperType { get; set; }
        public bool IsInformal { get; set; }
    }

    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
    public sealed class ModelAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers;
        public bool Conditional;
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class InternalAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
    public sealed class DisableDefaultCtorAttribute : Attribute { }
}
