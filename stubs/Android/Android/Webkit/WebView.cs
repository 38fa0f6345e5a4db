// Stand-in for Android.Webkit.WebView (Mono.Android): a view that shows web content.
using System;
using Android.Runtime;

namespace Android.Webkit
{
    [Register("android/webkit/WebView", DoNotGenerateAcw = true)]
    public class WebView : Android.Views.ViewGroup
    {
        public WebView() { }

        public WebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected override void OnLayout(bool changed, int l, int t, int r, int b) { }
    }
}
