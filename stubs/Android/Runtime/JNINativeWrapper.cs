// Stand-in for Android.Runtime.JNINativeWrapper (Mono.Android): there is no Java side to call back, so the
// delegate a binding registers is handed back as it is.
using System;

namespace Android.Runtime
{
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg;
        }
    }
}
