// Stand-in for Android.Views (Mono.Android): View, ViewGroup, LayoutInflater and the flags and event arguments the app
// uses. A view keeps what is set on it (id, visibility, text, children, listeners); its events fire when the host
// stand-in delivers the input (a tap calls PerformClick). Nothing is drawn.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Center = 17,
        Top = 48,
        Bottom = 80,
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
    }

    public enum Keycode
    {
        Unknown = 0,
        Back = 4,
        Enter = 66,
        Del = 67,
    }

    [Flags]
    public enum SoftInput
    {
        StateHidden = 2,
        AdjustPan = 32,
    }

    [Register("android/view/KeyEvent", DoNotGenerateAcw = true)]
    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }

        /// <summary>The character the key types (0 for none).</summary>
        public int UnicodeChar { get; set; }
    }

    [Register("android/view/MotionEvent", DoNotGenerateAcw = true)]
    public sealed class MotionEvent : Java.Lang.Object
    {
    }

    [Register("android/view/Menu", "", "")]
    public interface IMenu : IJavaObject
    {
        IMenuItem FindItem(int id);
    }

    [Register("android/view/MenuItem", "", "")]
    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        bool IsChecked { get; }
        IMenuItem SetIcon(int iconRes);
        IMenuItem SetChecked(bool @checked);
    }

    [Register("android/view/View", DoNotGenerateAcw = true)]
    public class View : Java.Lang.Object
    {
        public View() { }

        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, IAttributeSet attrs) : this(context) { }

        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; set; }
        public int Id { get; set; } = -1;
        public ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public bool Selected { get; set; }
        public bool KeepScreenOn { get; set; }
        public bool HasFocus { get; private set; }
        public object Tag { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public ViewGroup Parent { get; internal set; }
        public Color BackgroundColor { get; private set; }
        public Drawable Background { get; set; }
        /// <summary>
        /// Each view gets its own new token here, and has one even when it is not attached; on
        /// Android a detached view's token is null and the views of one window share a token.
        /// </summary>
        public IBinder WindowToken { get; } = new Binder();
        public int Width { get; set; }
        public int Height { get; set; }

        public event EventHandler Click;
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public event EventHandler<KeyEventArgs> KeyPress;
        public event EventHandler<TouchEventArgs> Touch;

        /// <summary>A tap on the view, as the host delivers it.</summary>
        public virtual bool PerformClick()
        {
            var handler = Click;
            handler?.Invoke(this, EventArgs.Empty);
            return handler != null;
        }

        /// <summary>A key on the view, as the host delivers it: the KeyPress handlers first, and when none took it,
        /// the view's own OnKeyDown or OnKeyUp; true when the key was taken.</summary>
        public bool DispatchKeyEvent(KeyEvent e)
        {
            var args = new KeyEventArgs(true, e.KeyCode, e);
            KeyPress?.Invoke(this, args);
            if (KeyPress != null && args.Handled)
                return true;
            return e.Action == KeyEventActions.Down ? OnKeyDown(e.KeyCode, e) : OnKeyUp(e.KeyCode, e);
        }

        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e) => false;

        public virtual bool OnKeyUp(Keycode keyCode, KeyEvent e) => false;

        public bool DispatchTouch(MotionEvent e)
        {
            var args = new TouchEventArgs(true, e);
            Touch?.Invoke(this, args);
            return Touch != null && args.Handled;
        }

        /// <summary>
        /// This always succeeds and never takes focus away from another view, unlike Android, where
        /// an unfocusable view returns false and the previously focused view loses focus.
        /// </summary>
        public virtual bool RequestFocus()
        {
            SetFocus(true);
            return true;
        }

        void SetFocus(bool value)
        {
            if (HasFocus == value)
                return;
            HasFocus = value;
            FocusChange?.Invoke(this, new FocusChangeEventArgs(true, value));
        }

        public void SetBackgroundColor(Color color) => BackgroundColor = color;

        public View FindViewById(int id) => FindViewTraversal(id);

        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;

        protected internal virtual View FindViewTraversal(int id) => Id == id ? this : null;

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool handled, bool hasFocus)
            {
                Handled = handled;
                HasFocus = hasFocus;
            }

            public bool Handled { get; set; }
            public bool HasFocus { get; }
        }

        public class KeyEventArgs : EventArgs
        {
            public KeyEventArgs(bool handled, Keycode keyCode, KeyEvent e)
            {
                Handled = handled;
                KeyCode = keyCode;
                Event = e;
            }

            public bool Handled { get; set; }
            public Keycode KeyCode { get; }
            public KeyEvent Event { get; }
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }
    }

    [Register("android/view/ViewGroup", DoNotGenerateAcw = true)]
    public abstract class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        protected ViewGroup() { }

        protected ViewGroup(Context context) : base(context) { }

        protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public virtual void AddView(View child) => AddView(child, children.Count);

        public virtual void AddView(View child, int index)
        {
            // A child that already has a parent is moved here; Android throws in that case
            // instead.
            child.Parent?.RemoveView(child);
            // Any out-of-range index appends here, while Android appends only for -1 and throws
            // for other bad indexes.
            children.Insert(index < 0 || index > children.Count ? children.Count : index, child);
            child.Parent = this;
        }

        public virtual void AddView(View child, LayoutParams layoutParams)
        {
            child.LayoutParameters = layoutParams;
            AddView(child);
        }

        public virtual void RemoveView(View view)
        {
            if (children.Remove(view))
                view.Parent = null;
        }

        public virtual void RemoveAllViews()
        {
            foreach (var child in children)
                child.Parent = null;
            children.Clear();
        }

        protected internal override View FindViewTraversal(int id)
        {
            if (Id == id)
                return this;
            foreach (var child in children) {
                var found = child.FindViewTraversal(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        protected abstract void OnLayout(bool changed, int l, int t, int r, int b);

        [Register("android/view/ViewGroup$LayoutParams", DoNotGenerateAcw = true)]
        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        [Register("android/view/ViewGroup$MarginLayoutParams", DoNotGenerateAcw = true)]
        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int BottomMargin { get; set; }
        }
    }

    [Register("android/view/SurfaceView", DoNotGenerateAcw = true)]
    public class SurfaceView : View
    {
        public SurfaceView(Context context) : base(context) { }

        protected SurfaceView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    /// <summary>Makes views from layouts. The host stand-in that reads 003's layout files sets Inflater; with none set
    /// a layout gives an empty frame, so the caller can go on.</summary>
    [Register("android/view/LayoutInflater", DoNotGenerateAcw = true)]
    public class LayoutInflater : Java.Lang.Object
    {
        /// <summary>Set by the host: (context, layout resource id) to the view tree of that layout.</summary>
        public static Func<Context, int, View> Inflater { get; set; }

        public LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Inflater?.Invoke(Context, resource) ?? new Android.Widget.FrameLayout(Context);
            if (root != null && attachToRoot) {
                root.AddView(view);
                return root;
            }
            // When a root is given but the view is not attached, Android still gives the view
            // layout parameters generated by that root; this stub leaves them unchanged.
            return view;
        }
    }
}
