// Stand-in for the Android support libraries v7 and design (Xamarin.Android.Support.v7.AppCompat, .v7.RecyclerView,
// .v7.CardView, .Design): AppCompatActivity, the v7 alert dialog builder, RecyclerView with its adapter, view holders,
// layout manager, smooth scroller and snap helper, CardView, BottomNavigationView, FloatingActionButton and the text
// input widgets. A RecyclerView makes and binds a view holder for each item when its adapter is set or changes.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V7.App
{
    [Register("android/support/v7/app/AppCompatActivity", DoNotGenerateAcw = true)]
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        public AppCompatActivity() { }

        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/support/v7/app/AlertDialog", DoNotGenerateAcw = true)]
    public static class AlertDialog
    {
        public class Builder : Android.App.AlertDialog.Builder
        {
            public Builder(Context context) : base(context) { }
        }
    }
}

namespace Android.Support.V7.Widget
{
    [Register("android/support/v7/widget/CardView", DoNotGenerateAcw = true)]
    public class CardView : FrameLayout
    {
        public CardView(Context context) : base(context) { }

        public CardView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    [Register("android/support/v7/widget/RecyclerView", DoNotGenerateAcw = true)]
    public class RecyclerView : ViewGroup
    {
        public const int ScrollStateIdle = 0;
        public const int NoPosition = -1;

        Adapter adapter;
        LayoutManager layout;

        public RecyclerView(Context context) : base(context) { }

        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// Never leaves ScrollStateIdle, since nothing here drags or animates a scroll.
        /// </summary>
        public int ScrollState { get; private set; } = ScrollStateIdle;
        public bool HasFixedSize { get; set; }
        public IList<ViewHolder> Holders { get; } = new List<ViewHolder>();

        public Adapter GetAdapter() => adapter;

        public void SetAdapter(Adapter value)
        {
            if (adapter != null)
                adapter.Changed -= Rebind;
            adapter = value;
            if (adapter != null)
                adapter.Changed += Rebind;
            Rebind(this, EventArgs.Empty);
        }

        public void SetLayoutManager(LayoutManager value)
        {
            layout = value;
            if (layout != null)
                layout.Recycler = this;
        }

        public void ScrollToPosition(int position) => layout?.ScrollToPosition(position);

        /// <summary>
        /// Jumps at once like ScrollToPosition, while the real method animates the scroll.
        /// </summary>
        public void SmoothScrollToPosition(int position) => layout?.ScrollToPosition(position);

        void Rebind(object sender, EventArgs e)
        {
            RemoveAllViews();
            Holders.Clear();
            if (adapter == null)
                return;
            // Makes and binds a holder for every item, even with no layout manager set. The real
            // RecyclerView creates holders only for the items on screen, recycles them, and lays
            // out nothing without a layout manager.
            for (int position = 0; position < adapter.ItemCount; position++) {
                var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(position));
                holder.AdapterPosition = position;
                adapter.OnBindViewHolder(holder, position);
                Holders.Add(holder);
                AddView(holder.ItemView);
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b) { }

        [Register("android/support/v7/widget/RecyclerView$Adapter", DoNotGenerateAcw = true)]
        public abstract class Adapter : Java.Lang.Object
        {
            protected Adapter() { }

            protected Adapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            internal event EventHandler Changed;

            public abstract int ItemCount { get; }

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public virtual long GetItemId(int position) => NoPosition;

            public virtual int GetItemViewType(int position) => 0;

            public void NotifyDataSetChanged() => Changed?.Invoke(this, EventArgs.Empty);

        }

        [Register("android/support/v7/widget/RecyclerView$ViewHolder", DoNotGenerateAcw = true)]
        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView;
            }

            protected ViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public View ItemView { get; }
            public int AdapterPosition { get; internal set; } = NoPosition;
        }

        [Register("android/support/v7/widget/RecyclerView$LayoutManager", DoNotGenerateAcw = true)]
        public abstract class LayoutManager : Java.Lang.Object
        {
            protected LayoutManager() { }

            protected LayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            internal RecyclerView Recycler { get; set; }

            /// <summary>The first item in view (scrolling only records the position here).</summary>
            public int FirstVisiblePosition { get; protected set; }

            public virtual bool CanScrollHorizontally() => false;

            public virtual bool CanScrollVertically() => false;

            public virtual void ScrollToPosition(int position)
            {
                int count = Recycler?.GetAdapter()?.ItemCount ?? 0;
                if (position >= 0 && position < count)
                    FirstVisiblePosition = position;
            }

            /// <summary>
            /// Records the target position at once, with no animation and no snap preference,
            /// unlike the real smooth scroll.
            /// </summary>
            public virtual void StartSmoothScroll(SmoothScroller smoothScroller) => ScrollToPosition(smoothScroller.TargetPosition);
        }

        [Register("android/support/v7/widget/RecyclerView$SmoothScroller", DoNotGenerateAcw = true)]
        public abstract class SmoothScroller : Java.Lang.Object
        {
            protected SmoothScroller() { }

            protected SmoothScroller(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public int TargetPosition { get; set; } = NoPosition;
        }
    }

    [Register("android/support/v7/widget/LinearLayoutManager", DoNotGenerateAcw = true)]
    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public LinearLayoutManager(Context context) : this(context, Vertical, false) { }

        public LinearLayoutManager(Context context, int orientation, bool reverseLayout)
        {
            Orientation = orientation;
            ReverseLayout = reverseLayout;
        }

        public LinearLayoutManager(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context) { }

        protected LinearLayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int Orientation { get; set; }
        public bool ReverseLayout { get; set; }

        public override bool CanScrollHorizontally() => Orientation == Horizontal;

        public override bool CanScrollVertically() => Orientation == Vertical;

        /// <summary>
        /// Reports the last recorded scroll position rather than measuring which child is fully
        /// shown, as the real manager does.
        /// </summary>
        public int FindFirstCompletelyVisibleItemPosition() =>
            (Recycler?.GetAdapter()?.ItemCount ?? 0) > 0 ? FirstVisiblePosition : RecyclerView.NoPosition;

    }

    [Register("android/support/v7/widget/LinearSmoothScroller", DoNotGenerateAcw = true)]
    public class LinearSmoothScroller : RecyclerView.SmoothScroller
    {
        public const int SnapToStart = -1;
        public const int SnapToAny = 0;

        public LinearSmoothScroller(Context context) { }

        protected LinearSmoothScroller(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// No code in these stubs reads the snap preferences.
        /// </summary>
        protected virtual int HorizontalSnapPreference => SnapToAny;

        protected virtual int VerticalSnapPreference => SnapToAny;
    }

    [Register("android/support/v7/widget/SnapHelper", DoNotGenerateAcw = true)]
    public abstract class SnapHelper : Java.Lang.Object
    {
        protected RecyclerView RecyclerView { get; private set; }

        public void AttachToRecyclerView(RecyclerView recyclerView) => RecyclerView = recyclerView;

        public abstract int FindTargetSnapPosition(RecyclerView.LayoutManager layoutManager, int velocityX, int velocityY);

        public abstract View FindSnapView(RecyclerView.LayoutManager layoutManager);
    }

    /// <summary>Snaps the item nearest the centre; with nothing scrolled that is the first item in view.</summary>
    [Register("android/support/v7/widget/LinearSnapHelper", DoNotGenerateAcw = true)]
    public class LinearSnapHelper : SnapHelper
    {
        /// <summary>
        /// Ignores both velocities; the real LinearSnapHelper uses them to estimate how far a fling
        /// travels.
        /// </summary>
        public override int FindTargetSnapPosition(RecyclerView.LayoutManager layoutManager, int velocityX, int velocityY) =>
            (RecyclerView?.GetAdapter()?.ItemCount ?? 0) > 0 ? layoutManager.FirstVisiblePosition : RecyclerView.NoPosition;

        public override View FindSnapView(RecyclerView.LayoutManager layoutManager)
        {
            int position = FindTargetSnapPosition(layoutManager, 0, 0);
            var holders = RecyclerView?.Holders;
            return holders != null && position >= 0 && position < holders.Count ? holders[position].ItemView : null;
        }
    }
}

namespace Android.Support.V7.Widget.Helper
{
    [Register("android/support/v7/widget/helper/ItemTouchHelper", DoNotGenerateAcw = true)]
    public class ItemTouchHelper : Java.Lang.Object
    {
    }
}

namespace Android.Support.Design.Widget
{
    [Register("android/support/design/widget/BottomNavigationView", DoNotGenerateAcw = true)]
    public class BottomNavigationView : FrameLayout
    {
        int selectedItemId;

        public BottomNavigationView(Context context) : base(context) { }

        public BottomNavigationView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        public ColorStateList ItemIconTintList { get; set; }

        /// <summary>The bar's items: checking one makes it the selected item, with no selection event.</summary>
        public IMenu Menu => new ItemMenu(this);

        public int SelectedItemId
        {
            get => selectedItemId;
            // Only stores the id. The real setter selects the menu item and calls the
            // item-selected listener.
            set => selectedItemId = value;
        }

        /// <summary>A tap on the item with this id, as the host delivers it; the item becomes selected when a handler
        /// accepts it (or when there is none).</summary>
        public bool PerformItemSelected(int itemId)
        {
            var args = new NavigationItemSelectedEventArgs(true, new Android.Support.Design.Internal.MenuItem(itemId));
            NavigationItemSelected?.Invoke(this, args);
            if (args.Handled)
                selectedItemId = itemId;
            return args.Handled;
        }

        sealed class ItemMenu : Java.Lang.Object, IMenu
        {
            readonly BottomNavigationView view;

            public ItemMenu(BottomNavigationView view)
            {
                this.view = view;
            }

            /// <summary>
            /// Finds an item only when a child view carries that id, whereas the real menu holds
            /// the items inflated from a menu resource. A new wrapper is made on each call.
            /// </summary>
            public IMenuItem FindItem(int id) =>
                view.FindViewById(id) == null ? null : new Android.Support.Design.Internal.MenuItem(id, () => view.selectedItemId = id);
        }

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(bool handled, IMenuItem item)
            {
                Handled = handled;
                Item = item;
            }

            public bool Handled { get; set; }
            public IMenuItem Item { get; }
        }
    }

    [Register("android/support/design/widget/FloatingActionButton", DoNotGenerateAcw = true)]
    public class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context context) : base(context) { }

        public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public void Show() => Visibility = ViewStates.Visible;

        public void Hide() => Visibility = ViewStates.Gone;
    }

    [Register("android/support/design/widget/TextInputEditText", DoNotGenerateAcw = true)]
    public class TextInputEditText : EditText
    {
        public TextInputEditText(Context context) : base(context) { }

        public TextInputEditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    [Register("android/support/design/widget/TextInputLayout", DoNotGenerateAcw = true)]
    public class TextInputLayout : LinearLayout
    {
        public TextInputLayout(Context context) : base(context) { }

        public TextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// Both values are only stored; nothing shows the error or the hint as the real layout
        /// does.
        /// </summary>
        public string Error { get; set; }
        public string Hint { get; set; }
        public int HintTextAppearance { get; private set; }

        /// <summary>The text field inside the layout.</summary>
        public EditText EditText
        {
            get {
                for (int i = 0; i < ChildCount; i++)
                    if (GetChildAt(i) is EditText editText)
                        return editText;
                return null;
            }
        }

        public void SetHintTextAppearance(int resId) => HintTextAppearance = resId;
    }
}

namespace Android.Support.Design.Internal
{
    /// <summary>An item of a bottom navigation menu.</summary>
    public sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        readonly Action onChecked;

        public MenuItem(int itemId, Action onChecked = null)
        {
            ItemId = itemId;
            this.onChecked = onChecked;
        }

        public int ItemId { get; }
        public bool IsChecked { get; set; }
        public int Icon { get; private set; }

        public IMenuItem SetIcon(int iconRes)
        {
            Icon = iconRes;
            return this;
        }

        public IMenuItem SetChecked(bool @checked)
        {
            IsChecked = @checked;
            if (@checked)
                onChecked?.Invoke();
            return this;
        }
    }

    [Register("android/support/design/internal/BottomNavigationMenuView", DoNotGenerateAcw = true)]
    public class BottomNavigationMenuView : ViewGroup
    {
        public BottomNavigationMenuView(Context context) : base(context) { }

        public BottomNavigationMenuView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// Empty here; the real method refreshes the item views from the menu.
        /// </summary>
        public void UpdateMenuView() { }

        protected override void OnLayout(bool changed, int l, int t, int r, int b) { }
    }

    [Register("android/support/design/internal/BottomNavigationItemView", DoNotGenerateAcw = true)]
    public class BottomNavigationItemView : FrameLayout
    {
        public BottomNavigationItemView(Context context) : base(context) { }

        public BottomNavigationItemView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        MenuItem itemData;

        public IMenuItem ItemData => itemData ?? (itemData = new MenuItem(Id));

        public bool ShiftingMode { get; private set; }

        public void SetShiftingMode(bool enabled) => ShiftingMode = enabled;

        public void SetChecked(bool @checked) => ((MenuItem) ItemData).IsChecked = @checked;

        public Android.Graphics.Drawables.Drawable Icon { get; private set; }

        public void SetIcon(Android.Graphics.Drawables.Drawable icon) => Icon = icon;

        /// <summary>A tap on the item selects it in the bottom navigation around it.</summary>
        public override bool PerformClick()
        {
            for (var parent = Parent; parent != null; parent = parent.Parent)
                if (parent is Android.Support.Design.Widget.BottomNavigationView navigation)
                    return navigation.PerformItemSelected(Id);
            return base.PerformClick();
        }
    }
}
