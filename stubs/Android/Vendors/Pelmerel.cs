// Stand-in for the Pelmerel Java SDK behind 001's JNI calls (the Java side of the scan views). No camera opens here
// and the SDK's licence is never accepted: initPelmerel with any licence key refuses it, and the refusal reaches the
// view's camera-open listener (onCameraError) after the current step on the main thread, as the camera that does not
// open for it. The other calls of the views do nothing.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Android.Runtime
{
    static class PelmerelSdk
    {
        /// <summary>The camera-open listener set on each scan view (both by handle).</summary>
        static readonly Dictionary<IntPtr, IntPtr> cameraOpenListeners = new Dictionary<IntPtr, IntPtr>();

        /// <summary>A void method called on a scan view.</summary>
        public static unsafe void Call(IntPtr view, string method, JValue* args)
        {
            switch (method) {
                case "setCameraOpenListener":
                    lock (cameraOpenListeners)
                        cameraOpenListeners[view] = args[0].Handle;
                    break;
                case "initPelmerel":
                    var licenseKey = JniHandles.Get(args[0].Handle) as string;
                    var refusal = new Java.Lang.Exception($"The licence key \"{licenseKey}\" is not valid: scanning is not licensed for this app.");
                    var main = Android.App.Host.MainThread;
                    if (main == null)
                        Refuse(view, refusal);
                    else
                        main.Post(_ => Refuse(view, refusal), null);
                    break;
            }
        }

        static void Refuse(IntPtr view, Java.Lang.Exception refusal)
        {
            IntPtr listener;
            lock (cameraOpenListeners)
                cameraOpenListeners.TryGetValue(view, out listener);
            if (JniHandles.Get(listener) is object peer)
                CallBack(peer, "onCameraError", refusal);
        }

        /// <summary>Calls the Java method of that name on a .NET peer: the member of its Java interface registered
        /// under the name.</summary>
        static void CallBack(object peer, string javaName, params object[] args)
        {
            foreach (var javaInterface in peer.GetType().GetInterfaces())
                foreach (var method in javaInterface.GetMethods())
                    if (method.GetCustomAttribute<RegisterAttribute>()?.Name == javaName) {
                        method.Invoke(peer, args);
                        return;
                    }
        }
    }
}
