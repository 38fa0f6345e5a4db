// Stand-in for Android.Runtime.IJavaObject (Mono.Android): a .NET object that has a Java peer handle.
using System;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }
}
