// Stand-in for Android.Widget (Mono.Android): the text, button, image, list, spinner, layout and toolbar widgets, the
// adapters that feed lists, and Toast. A widget keeps what is set on it; its events fire when the host stand-in
// delivers the input (typing into a field, a tap on a list item, a picked spinner entry, the toolbar's back arrow); a
// text set, even the same one, raises the text-changed events.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    [Register("android/widget/TextView", DoNotGenerateAcw = true)]
    public class TextView : View
    {
        string text = string.Empty;

        public TextView(Context context) : base(context) { }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;

        public virtual string Text
        {
            get => text;
            set => SetText(value);
        }

        public Java.Lang.ICharSequence TextFormatted
        {
            get => new Java.Lang.String(text);
            set => SetText(value?.ToString());
        }

        public string Hint { get; set; }
        public string Error { get; set; }
        public Color CurrentTextColor { get; private set; }
        public int TextAppearance { get; private set; }
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        public Android.Text.Method.ITransformationMethod TransformationMethod { get; set; }
        public InputTypes InputType { get; set; }
        public int SelectionStart { get; private set; }
        public int SelectionEnd { get; private set; }
        public GravityFlags Gravity { get; set; }
        public float TextSize { get; set; }

        public void SetText(string value)
        {
            var before = text;
            text = value ?? string.Empty;
            if (SelectionStart > text.Length)
                SelectionStart = SelectionEnd = text.Length;
            TextChanged?.Invoke(this, new TextChangedEventArgs(new Java.Lang.String(text), 0, before.Length, text.Length));
            AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(new Editable(text)));
        }

        public void SetText(Java.Lang.ICharSequence value, BufferType type) => SetText(value?.ToString());

        /// <summary>
        /// The id is looked up in Resources.System, while Android resolves it through the resources
        /// of the view's own context.
        /// </summary>
        public void SetText(int resid) => SetText(Resources.System.GetString(resid));

        public void SetTextColor(Color color) => CurrentTextColor = color;

        public void SetTextAppearance(int resId) => TextAppearance = resId;

        public void SetTextAppearance(Context context, int resId) => TextAppearance = resId;

        /// <summary>
        /// These three overloads store nothing, so no drawable can be read back, unlike Android,
        /// which keeps and shows them beside the text.
        /// </summary>
        public void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom) { }

        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom) { }

        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) { }

        public void SetSelection(int index) => SetSelection(index, index);

        public void SetSelection(int start, int stop)
        {
            SelectionStart = Math.Max(0, Math.Min(start, text.Length));
            SelectionEnd = Math.Max(0, Math.Min(stop, text.Length));
        }

        /// <summary>The editor action (e.g. Search or Done on the keyboard), as the host delivers it.</summary>
        public bool PerformEditorAction(Android.Views.InputMethods.ImeAction action)
        {
            var args = new EditorActionEventArgs(true, action, null);
            EditorAction?.Invoke(this, args);
            return EditorAction != null && args.Handled;
        }

        public enum BufferType
        {
            Normal = 0,
            Spannable = 1,
            Editable = 2,
        }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, Android.Views.InputMethods.ImeAction actionId, KeyEvent e)
            {
                Handled = handled;
                ActionId = actionId;
                Event = e;
            }

            public bool Handled { get; set; }
            public Android.Views.InputMethods.ImeAction ActionId { get; }
            public KeyEvent Event { get; }
        }
    }

    [Register("android/widget/EditText", DoNotGenerateAcw = true)]
    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>A key that types a character puts it at the end of the text; Del takes the last one away.</summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // Android's EditText inserts the character at the cursor and replaces any selection,
            // rather than always appending.
            if (e.UnicodeChar != 0)
                Text += (char) e.UnicodeChar;
            else if (keyCode == Keycode.Del && Text.Length > 0)
                Text = Text.Substring(0, Text.Length - 1);
            else
                return false;
            return true;
        }
    }

    [Register("android/widget/Button", DoNotGenerateAcw = true)]
    public class Button : TextView
    {
        public Button(Context context) : base(context) { }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/widget/CompoundButton", DoNotGenerateAcw = true)]
    public abstract class CompoundButton : Button
    {
        bool isChecked;

        protected CompoundButton(Context context) : base(context) { }

        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get => isChecked;
            set {
                if (isChecked == value)
                    return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public override bool PerformClick()
        {
            Checked = !Checked;
            return base.PerformClick();
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; }
        }
    }

    [Register("android/widget/CheckBox", DoNotGenerateAcw = true)]
    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }

        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    [Register("android/widget/ImageView", DoNotGenerateAcw = true)]
    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Drawable Drawable { get; private set; }
        public Bitmap ImageBitmap { get; private set; }
        public int ImageResource { get; private set; }
        public Color ColorFilter { get; private set; }
        public ScaleType Scale { get; private set; }

        /// <summary>
        /// Each setter stores only its own property, so Drawable, ImageBitmap and ImageResource can
        /// all hold values at once; on Android each of these calls replaces the single image shown.
        /// </summary>
        public void SetImageDrawable(Drawable drawable) => Drawable = drawable;

        public void SetImageBitmap(Bitmap bitmap) => ImageBitmap = bitmap;

        public virtual void SetImageResource(int resId) => ImageResource = resId;

        public void SetColorFilter(Color color) => ColorFilter = color;

        /// <summary>
        /// The mode is ignored here, while Android combines the colour with the image using that
        /// mode.
        /// </summary>
        public void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = color;

        public void SetScaleType(ScaleType scaleType) => Scale = scaleType;

        [Register("android/widget/ImageView$ScaleType", DoNotGenerateAcw = true)]
        public sealed class ScaleType : Java.Lang.Enum
        {
            ScaleType(string name) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                Name = name;
            }

            public string Name { get; }

            public static ScaleType FitXy { get; } = new ScaleType("FIT_XY");

            public override string ToString() => Name;
        }
    }

    [Register("android/widget/ImageButton", DoNotGenerateAcw = true)]
    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }

        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected ImageButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/widget/ProgressBar", DoNotGenerateAcw = true)]
    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }

        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public bool Indeterminate { get; set; }
        public ColorStateList IndeterminateTintList { get; set; }
        public int Max { get; set; } = 100;
    }

    [Register("android/widget/FrameLayout", DoNotGenerateAcw = true)]
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom) { }

        [Register("android/widget/FrameLayout$LayoutParams", DoNotGenerateAcw = true)]
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source?.Width ?? WrapContent, source?.Height ?? WrapContent) { }

            public GravityFlags Gravity { get; set; }
        }
    }

    [Register("android/widget/LinearLayout", DoNotGenerateAcw = true)]
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Orientation Orientation { get; set; }

        protected override void OnLayout(bool changed, int l, int t, int r, int b) { }

        [Register("android/widget/LinearLayout$LayoutParams", DoNotGenerateAcw = true)]
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }

        }
    }

    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    [Register("android/widget/RelativeLayout", DoNotGenerateAcw = true)]
    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }

        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected override void OnLayout(bool changed, int l, int t, int r, int b) { }
    }

    [Register("android/widget/ScrollView", DoNotGenerateAcw = true)]
    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }

        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int ScrollX { get; private set; }
        public int ScrollY { get; private set; }

        /// <summary>
        /// The position is stored as given; Android clamps the scroll to the content's bounds.
        /// </summary>
        public void ScrollTo(int x, int y)
        {
            ScrollX = x;
            ScrollY = y;
        }

    }

    public enum FocusSearchDirection
    {
        Up = 33,
        Down = 130,
    }

    [Register("android/widget/Adapter", "", "")]
    public interface IAdapter : IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    [Register("android/widget/ListAdapter", "", "")]
    public interface IListAdapter : IAdapter
    {
    }

    [Register("android/widget/SpinnerAdapter", "", "")]
    public interface ISpinnerAdapter : IAdapter
    {
    }

    [Register("android/widget/BaseAdapter", DoNotGenerateAcw = true)]
    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        protected BaseAdapter() { }

        protected BaseAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>Raised by NotifyDataSetChanged, so the list showing the adapter can redraw.</summary>
        public event EventHandler DataSetChanged;

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public void NotifyDataSetChanged() => DataSetChanged?.Invoke(this, EventArgs.Empty);
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        protected BaseAdapter() { }

        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position) => null;
    }

    [Register("android/widget/AdapterView", DoNotGenerateAcw = true)]
    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }

        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected override void OnLayout(bool changed, int l, int t, int r, int b) { }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    [Register("android/widget/ListView", DoNotGenerateAcw = true)]
    public class ListView : AdapterView
    {
        readonly List<View> headers = new List<View>();
        readonly List<View> footers = new List<View>();
        readonly HashSet<int> checkedPositions = new HashSet<int>();

        public ListView(Context context) : base(context) { }

        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public IListAdapter Adapter { get; set; }
        public int HeaderViewsCount => headers.Count;
        public int FooterViewsCount => footers.Count;

        /// <summary>The header and footer views, for the host stand-in that shows the list.</summary>
        public IReadOnlyList<View> HeaderViews => headers;
        public IReadOnlyList<View> FooterViews => footers;
        public ChoiceMode ChoiceMode { get; set; }

        /// <summary>
        /// This gives any recorded position in every choice mode, while Android returns -1 unless
        /// the mode is Single and exactly one item is checked.
        /// </summary>
        public int CheckedItemPosition
        {
            get {
                foreach (var position in checkedPositions)
                    return position;
                return -1;
            }
        }

        public void AddHeaderView(View view) => headers.Add(view);
        public void AddHeaderView(View view, Java.Lang.Object data, bool isSelectable) => headers.Add(view);
        public bool RemoveHeaderView(View view) => headers.Remove(view);
        public void AddFooterView(View view) => footers.Add(view);
        public void AddFooterView(View view, Java.Lang.Object data, bool isSelectable) => footers.Add(view);
        public bool RemoveFooterView(View view) => footers.Remove(view);

        /// <summary>
        /// Positions are recorded even when the choice mode is None, where Android ignores the
        /// call.
        /// </summary>
        public void SetItemChecked(int position, bool value)
        {
            if (ChoiceMode == ChoiceMode.Single)
                checkedPositions.Clear();
            if (value)
                checkedPositions.Add(position);
            else
                checkedPositions.Remove(position);
        }

        /// <summary>
        /// Both calls do nothing in this stub, so the list neither selects nor scrolls.
        /// </summary>
        public void SetSelection(int position) { }

        public void SmoothScrollToPosition(int position) { }

        /// <summary>The headers and footers are found by id too, as they are shown among the list's rows.</summary>
        protected internal override View FindViewTraversal(int id)
        {
            var found = base.FindViewTraversal(id);
            foreach (var view in headers.Concat(footers))
                found = found ?? view.FindViewTraversal(id);
            return found;
        }

        /// <summary>A tap on the row at position (headers count as rows), as the host delivers it.</summary>
        public bool PerformItemClick(View view, int position, long id)
        {
            // Only the event is raised here; Android also updates the checked items when a choice
            // mode is set.
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            return ItemClick != null;
        }
    }

    public enum ChoiceMode
    {
        None = 0,
        Single = 1,
        Multiple = 2,
    }

    [Register("android/widget/Spinner", DoNotGenerateAcw = true)]
    public class Spinner : AdapterView
    {
        int selected = -1;

        public Spinner(Context context) : base(context) { }

        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public ISpinnerAdapter Adapter { get; set; }

        public int SelectedItemPosition => selected < 0 && Adapter != null && Adapter.Count > 0 ? 0 : selected;

        public void SetSelection(int position) => SetSelection(position, false);

        public void SetSelection(int position, bool animate)
        {
            if (selected == position)
                return;
            selected = position;
            // The event is raised at once, with a null view and the position used as the id, while
            // Android reports the selected row's view and the adapter's item id after layout.
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, position, position));
        }
    }

    [Register("android/widget/Toolbar", DoNotGenerateAcw = true)]
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }

        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler NavigationOnClick;

        public string Title { get; set; }
        public Drawable NavigationIcon { get; set; }

        public void SetNavigationIcon(int resId) => NavigationIcon = new ResourceDrawable(resId);

        /// <summary>A tap on the navigation (back) arrow, as the host delivers it.</summary>
        public bool PerformNavigationClick()
        {
            NavigationOnClick?.Invoke(this, EventArgs.Empty);
            return NavigationOnClick != null;
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b) { }
    }

    [Register("android/widget/ViewSwitcher", DoNotGenerateAcw = true)]
    public class ViewSwitcher : FrameLayout
    {
        public ViewSwitcher(Context context) : base(context) { }

        public ViewSwitcher(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public void SetFactory(IViewFactory factory)
        {
            AddView(factory.MakeView());
            AddView(factory.MakeView());
        }

        [Register("android/widget/ViewSwitcher$ViewFactory", "", "")]
        public interface IViewFactory : IJavaObject
        {
            View MakeView();
        }
    }

    [Register("android/widget/TextSwitcher", DoNotGenerateAcw = true)]
    public class TextSwitcher : ViewSwitcher
    {
        public TextSwitcher(Context context) : base(context) { }

        public TextSwitcher(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public Android.Views.Animations.Animation InAnimation { get; set; }
        public Android.Views.Animations.Animation OutAnimation { get; set; }

        public string CurrentText { get; private set; }

        /// <summary>
        /// Both methods only record the text; Android sets it on one of the switcher's child text
        /// views, and SetText also runs the in and out animations.
        /// </summary>
        public void SetText(string text) => CurrentText = text;

        public void SetCurrentText(string text) => CurrentText = text;
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    [Register("android/widget/Toast", DoNotGenerateAcw = true)]
    public class Toast : Java.Lang.Object
    {
        Toast(Context context, string text, ToastLength duration)
        {
            Context = context;
            Text = text;
            Duration = duration;
        }

        /// <summary>Raised when a toast is shown, so the host stand-in can print it.</summary>
        public static event EventHandler<Toast> Shown;

        public Context Context { get; }
        public string Text { get; }
        public ToastLength Duration { get; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(context, text, duration);

        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context, context.GetString(resId), duration);

        public void Show() => Shown?.Invoke(this, this);
    }
}
