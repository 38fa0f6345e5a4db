// Stand-in for Android.Views.Animations, Android.Animation and Android.Views.InputMethods (Mono.Android): animations
// keep their settings (nothing moves on screen); the input method manager records whether the soft keyboard is shown.
using System;
using Android.OS;
using Android.Runtime;

namespace Android.Views.Animations
{
    public enum Dimension
    {
        Absolute = 0,
        RelativeToSelf = 1,
        RelativeToParent = 2,
    }

    [Register("android/view/animation/Interpolator", "", "")]
    public interface IInterpolator : IJavaObject
    {
    }

    [Register("android/view/animation/AccelerateDecelerateInterpolator", DoNotGenerateAcw = true)]
    public class AccelerateDecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public AccelerateDecelerateInterpolator() { }
    }

    [Register("android/view/animation/Animation", DoNotGenerateAcw = true)]
    public abstract class Animation : Java.Lang.Object
    {
        protected Animation() { }

        protected Animation(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public long Duration { get; set; }
        public IInterpolator Interpolator { get; set; }
    }

    [Register("android/view/animation/TranslateAnimation", DoNotGenerateAcw = true)]
    public class TranslateAnimation : Animation
    {
        /// <summary>
        /// Both constructors drop their arguments in this stub, while Android's TranslateAnimation
        /// keeps the deltas and their types to move the view.
        /// </summary>
        public TranslateAnimation(float fromXDelta, float toXDelta, float fromYDelta, float toYDelta) { }

        public TranslateAnimation(Dimension fromXType, float fromXValue, Dimension toXType, float toXValue,
            Dimension fromYType, float fromYValue, Dimension toYType, float toYValue) { }
    }
}

namespace Android.Animation
{
    [Register("android/animation/ValueAnimator", DoNotGenerateAcw = true)]
    public class ValueAnimator : Java.Lang.Object
    {
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
        NotAlways = 2,
    }

    [Flags]
    public enum ShowFlags
    {
        None = 0,
        Implicit = 1,
        Forced = 2,
    }

    public enum ImeAction
    {
        Unspecified = 0,
        None = 1,
        Go = 2,
        Search = 3,
        Send = 4,
        Next = 5,
        Done = 6,
    }

    [Register("android/view/inputmethod/InputMethodManager", DoNotGenerateAcw = true)]
    public sealed class InputMethodManager : Java.Lang.Object
    {
        public bool IsSoftInputShown { get; private set; }

        public bool ShowSoftInput(View view, ShowFlags flags)
        {
            IsSoftInputShown = true;
            return true;
        }

        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            IsSoftInputShown = false;
            return true;
        }

        public bool HideSoftInputFromWindow(IBinder windowToken, int flags) => HideSoftInputFromWindow(windowToken, (HideSoftInputFlags) flags);

    }
}
