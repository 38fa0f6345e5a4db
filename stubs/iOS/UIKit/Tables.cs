// Stands in for Xamarin.iOS UIKit tables: UITableView, UITableViewSource, UITableViewCell,
// UITableViewHeaderFooterView, UITableViewController. A table keeps its source and settings; a cell is made by the
// source when the host asks the table for it (CellAt), and so is a section's header or footer, which goes into the
// table (SectionViewAt); a registered cell class is made on dequeue.
using System;
using System.Collections.Generic;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit
{
    public interface IUITableViewDataSource : INativeObject { }

    public interface IUITableViewDelegate : INativeObject { }

    public partial class UITableViewSource : NSObject, IUITableViewDataSource, IUITableViewDelegate
    {
        public UITableViewSource() { }
        protected UITableViewSource(NSObjectFlag t) : base(t) { }
        protected internal UITableViewSource(NativeHandle handle) : base(handle) { }

        public virtual nint NumberOfSections(UITableView tableView) => 1;
        public virtual nint RowsInSection(UITableView tableview, nint section) => 0;
        public virtual UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath) => null;
        public virtual nfloat GetHeightForRow(UITableView tableView, NSIndexPath indexPath) => tableView.RowHeight;
        public virtual nfloat GetHeightForHeader(UITableView tableView, nint section) => tableView.SectionHeaderHeight;
        public virtual nfloat GetHeightForFooter(UITableView tableView, nint section) => tableView.SectionFooterHeight;
        public virtual UIView GetViewForHeader(UITableView tableView, nint section) => null;
        public virtual UIView GetViewForFooter(UITableView tableView, nint section) => null;
        public virtual string TitleForHeader(UITableView tableView, nint section) => null;
        public virtual void RowSelected(UITableView tableView, NSIndexPath indexPath) { }
        public virtual void RowDeselected(UITableView tableView, NSIndexPath indexPath) { }
        public virtual bool ShouldHighlightRow(UITableView tableView, NSIndexPath rowIndexPath) => true;
        public virtual void WillDisplay(UITableView tableView, UITableViewCell cell, NSIndexPath indexPath) { }
        public virtual void CellDisplayingEnded(UITableView tableView, UITableViewCell cell, NSIndexPath indexPath) { }
        public virtual void Scrolled(UIScrollView scrollView) { }
        public virtual void WillEndDragging(UIScrollView scrollView, CGPoint velocity, ref CGPoint targetContentOffset) { }
    }

    public partial class UITableView : UIScrollView
    {
        public static readonly nfloat AutomaticDimension = -1;

        readonly Dictionary<string, Type> _cellClasses = new Dictionary<string, Type>();
        readonly Dictionary<string, Type> _headerFooterClasses = new Dictionary<string, Type>();
        readonly HashSet<NSIndexPath> _selected = new HashSet<NSIndexPath>();
        readonly Dictionary<(nint section, bool footer), UIView> _sectionViews = new Dictionary<(nint, bool), UIView>();
        UITableViewSource _source;

        public UITableView() : this(CGRect.Empty, UITableViewStyle.Plain) { }
        public UITableView(CGRect frame) : this(frame, UITableViewStyle.Plain) { }
        public UITableView(CGRect frame, UITableViewStyle style) : base(frame) { Style = style; }
        protected UITableView(NSObjectFlag t) : base(t) { }
        protected internal UITableView(NativeHandle handle) : base(handle) { }

        public UITableViewStyle Style { get; }

        public virtual UITableViewSource Source
        {
            get => _source;
            set
            {
                _source = value;
                ReloadData();
            }
        }

        public virtual NSObject WeakDataSource { get; set; }
        public new virtual NSObject WeakDelegate { get; set; }
        public virtual bool AllowsSelection { get; set; } = true;
        public virtual bool AllowsMultipleSelection { get; set; }
        public virtual nfloat RowHeight { get; set; } = AutomaticDimension;
        public virtual nfloat EstimatedRowHeight { get; set; } = AutomaticDimension;
        public virtual nfloat SectionHeaderHeight { get; set; } = AutomaticDimension;
        public virtual nfloat SectionFooterHeight { get; set; } = AutomaticDimension;
        public virtual nfloat EstimatedSectionHeaderHeight { get; set; } = AutomaticDimension;
        public virtual nfloat EstimatedSectionFooterHeight { get; set; } = AutomaticDimension;
        public virtual nfloat SectionHeaderTopPadding { get; set; } = AutomaticDimension;
        public virtual UIColor SeparatorColor { get; set; }
        public virtual UIEdgeInsets SeparatorInset { get; set; }
        public virtual UITableViewCellSeparatorStyle SeparatorStyle { get; set; } = UITableViewCellSeparatorStyle.SingleLine;
        public virtual bool CellLayoutMarginsFollowReadableWidth { get; set; }
        public virtual UIView TableHeaderView { get; set; }
        public virtual UIView TableFooterView { get; set; }
        public virtual UIView BackgroundView { get; set; }

        public virtual NSIndexPath IndexPathForSelectedRow
        {
            get
            {
                foreach (var indexPath in _selected)
                    return indexPath;
                return null;
            }
        }

        public virtual NSIndexPath[] IndexPathsForSelectedRows => new List<NSIndexPath>(_selected).ToArray();

        /// <summary>
        /// UIKit's ReloadData asks the source again for sections, rows and visible cells, but this
        /// stub's body is empty, so the reload the Source setter triggers does nothing, and cells
        /// are only made when the host calls CellAt.
        /// </summary>
        public virtual void ReloadData()
        {
        }

        public virtual nint NumberOfSections() => _source?.NumberOfSections(this) ?? 0;

        public virtual nint NumberOfRowsInSection(nint section) => _source?.RowsInSection(this, section) ?? 0;

        // The cell the source makes for the row, as the platform asks for it when the row comes on screen.
        public virtual UITableViewCell CellAt(NSIndexPath ns)
        {
            var cell = _source?.GetCell(this, ns);
            if (cell != null)
                _source.WillDisplay(this, cell, ns);
            return cell;
        }

        // The header (or footer) the source makes for the section, as the platform asks for it when the section comes on
        // screen and the source gives it a height (above 0, or automatic): it goes into the table, in place of the one
        // made for the section before.
        internal UIView SectionViewAt(nint section, bool footer)
        {
            var height = (footer ? _source?.GetHeightForFooter(this, section) : _source?.GetHeightForHeader(this, section)) ?? 0;
            var view = !(height > 0 || height == AutomaticDimension) ? null
                : footer ? _source?.GetViewForFooter(this, section) : _source?.GetViewForHeader(this, section);
            if (_sectionViews.TryGetValue((section, footer), out var old) && old != view)
                old?.RemoveFromSuperview();
            _sectionViews[(section, footer)] = view;
            if (view != null && view.Superview != this)
                AddSubview(view);
            return view;
        }

        public virtual void RegisterClassForCellReuse(Type cellType, NSString reuseIdentifier) => _cellClasses[reuseIdentifier.ToString()] = cellType;

        public virtual void RegisterClassForCellReuse(Type cellType, string reuseIdentifier) => _cellClasses[reuseIdentifier] = cellType;

        public virtual void RegisterClassForHeaderFooterViewReuse(Type viewType, NSString reuseIdentifier) => _headerFooterClasses[reuseIdentifier.ToString()] = viewType;

        public virtual void RegisterClassForHeaderFooterViewReuse(Type viewType, string reuseIdentifier) => _headerFooterClasses[reuseIdentifier] = viewType;

        static T Make<T>(Dictionary<string, Type> classes, string identifier) where T : class
        {
            if (identifier == null || !classes.TryGetValue(identifier, out var type))
                return null;
            foreach (var arg in new object[] { NativeHandle.Zero, IntPtr.Zero, new NSString(identifier) })
            {
                var ctor = type.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
                    new[] { arg.GetType() });
                if (ctor != null)
                    return ctor.Invoke(new[] { arg }) as T;
            }
            return Activator.CreateInstance(type) as T;
        }

        /// <summary>
        /// Each call builds a new instance of the registered class rather than handing back a cell
        /// that has left the screen, so PrepareForReuse is never called on it. An identifier with
        /// no registered class gives null, as UIKit gives nil.
        /// </summary>
        public virtual UITableViewCell DequeueReusableCell(string identifier) => Make<UITableViewCell>(_cellClasses, identifier);

        public virtual UITableViewCell DequeueReusableCell(NSString identifier) => DequeueReusableCell(identifier?.ToString());

        /// <summary>
        /// The index path is ignored here. UIKit throws when no class or nib is registered for the
        /// identifier, but this stub returns null like the plain overload.
        /// </summary>
        public virtual UITableViewCell DequeueReusableCell(string reuseIdentifier, NSIndexPath indexPath) => DequeueReusableCell(reuseIdentifier);

        public virtual UITableViewHeaderFooterView DequeueReusableHeaderFooterView(string reuseIdentifier)
            => Make<UITableViewHeaderFooterView>(_headerFooterClasses, reuseIdentifier);

        public virtual UITableViewHeaderFooterView DequeueReusableHeaderFooterView(NSString reuseIdentifier)
            => DequeueReusableHeaderFooterView(reuseIdentifier?.ToString());

        // Selects the row as a tap does: the source hears RowSelected.
        public virtual void SelectRow(NSIndexPath indexPath, bool animated, UITableViewScrollPosition scrollPosition)
        {
            // The animated and scrollPosition arguments are ignored, and AllowsSelection is not
            // checked. UIKit scrolls the selected row to the given position unless it is None.
            if (!AllowsMultipleSelection)
                _selected.Clear();
            _selected.Add(indexPath);
        }

        public virtual void DeselectRow(NSIndexPath indexPath, bool animated) => _selected.Remove(indexPath);

        /// <summary>
        /// Does nothing in this stub; UIKit changes the content offset so the row sits at the given
        /// position.
        /// </summary>
        public virtual void ScrollToRow(NSIndexPath indexPath, UITableViewScrollPosition atScrollPosition, bool animated)
        {
        }

        /// <summary>
        /// Empty here; in UIKit the calls between BeginUpdates and EndUpdates are animated
        /// together, and EndUpdates asks the source again for row heights.
        /// </summary>
        public virtual void BeginUpdates()
        {
        }

        public virtual void EndUpdates()
        {
        }

        /// <summary>
        /// Empty in this stub, so the source is not asked again; UIKit asks for new cells for these
        /// rows and replaces the old ones.
        /// </summary>
        public virtual void ReloadRows(NSIndexPath[] atIndexPaths, UITableViewRowAnimation withRowAnimation)
        {
        }

        /// <summary>
        /// Empty in this stub, so the source is not asked again; UIKit asks the source again for
        /// the rows of these sections.
        /// </summary>
        public virtual void ReloadSections(NSIndexSet sections, UITableViewRowAnimation withRowAnimation)
        {
        }
    }

    public partial class UITableViewCell : UIView
    {
        public UITableViewCell() : this(UITableViewCellStyle.Default, (string)null) { }
        public UITableViewCell(CGRect frame) : base(frame) { Init(UITableViewCellStyle.Default, null); }
        public UITableViewCell(UITableViewCellStyle style, string reuseIdentifier) { Init(style, reuseIdentifier); }
        public UITableViewCell(UITableViewCellStyle style, NSString reuseIdentifier) { Init(style, reuseIdentifier?.ToString()); }
        protected UITableViewCell(NSObjectFlag t) : base(t) { Init(UITableViewCellStyle.Default, null); }
        protected internal UITableViewCell(NativeHandle handle) : base(handle) { Init(UITableViewCellStyle.Default, null); }

        void Init(UITableViewCellStyle style, string reuseIdentifier)
        {
            Style = style;
            ReuseIdentifier = reuseIdentifier == null ? null : new NSString(reuseIdentifier);
            ContentView = new UIView();
            AddSubview(ContentView);
        }

        public UITableViewCellStyle Style { get; private set; }
        public virtual NSString ReuseIdentifier { get; private set; }
        public virtual UIView ContentView { get; private set; }

        UILabel _textLabel, _detailTextLabel;
        UIImageView _imageView;

        public virtual UILabel TextLabel => _textLabel ??= AddToContent(new UILabel());
        public virtual UILabel DetailTextLabel => _detailTextLabel ??= AddToContent(new UILabel());
        public virtual UIImageView ImageView => _imageView ??= AddToContent(new UIImageView());

        T AddToContent<T>(T view) where T : UIView
        {
            ContentView.AddSubview(view);
            return view;
        }

        public virtual UITableViewCellAccessory Accessory { get; set; }
        public virtual UIView AccessoryView { get; set; }
        public virtual UITableViewCellSelectionStyle SelectionStyle { get; set; } = UITableViewCellSelectionStyle.Default;
        public virtual UIEdgeInsets SeparatorInset { get; set; }
        public virtual UIView SelectedBackgroundView { get; set; }
        public virtual UIView BackgroundView { get; set; }
        public virtual bool Selected { get; set; }
        public virtual bool Highlighted { get; set; }

        public virtual void SetSelected(bool selected, bool animated) => Selected = selected;

        public virtual void PrepareForReuse()
        {
        }
    }

    public partial class UITableViewHeaderFooterView : UIView
    {
        public UITableViewHeaderFooterView() : this((NSString)null) { }
        public UITableViewHeaderFooterView(CGRect frame) : base(frame) { Init(null); }
        public UITableViewHeaderFooterView(NSString reuseIdentifier) { Init(reuseIdentifier); }
        protected internal UITableViewHeaderFooterView(NativeHandle handle) : base(handle) { Init(null); }

        void Init(NSString reuseIdentifier)
        {
            ReuseIdentifier = reuseIdentifier;
            ContentView = new UIView();
            AddSubview(ContentView);
        }

        public virtual NSString ReuseIdentifier { get; private set; }
        public virtual UIView ContentView { get; private set; }
        public virtual UILabel TextLabel { get; } = new UILabel();
        public virtual UIView BackgroundView { get; set; }

        public virtual void PrepareForReuse()
        {
        }
    }

    public partial class UITableViewController : UIViewController
    {
        UITableView _tableView;

        public UITableViewController() : this(UITableViewStyle.Plain) { }
        public UITableViewController(UITableViewStyle withStyle) { Style = withStyle; }
        protected UITableViewController(NSObjectFlag t) : base(t) { }
        protected internal UITableViewController(NativeHandle handle) : base(handle) { }

        public UITableViewStyle Style { get; }

        // The table asks the controller for its rows unless it is given another source.
        public virtual UITableView TableView
        {
            get => _tableView ??= new UITableView(UIScreen.MainScreen.Bounds, Style) { Source = new ControllerSource(this) };
            set => _tableView = value;
        }

        public virtual nint NumberOfSections(UITableView tableView) => 1;
        public virtual nint RowsInSection(UITableView tableView, nint section) => 0;
        public virtual UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath) => null;
        public virtual nfloat GetHeightForRow(UITableView tableView, NSIndexPath indexPath) => tableView.RowHeight;
        public virtual nfloat GetHeightForHeader(UITableView tableView, nint section) => tableView.SectionHeaderHeight;
        public virtual nfloat GetHeightForFooter(UITableView tableView, nint section) => tableView.SectionFooterHeight;
        public virtual UIView GetViewForHeader(UITableView tableView, nint section) => null;
        public virtual UIView GetViewForFooter(UITableView tableView, nint section) => null;
        public virtual string TitleForHeader(UITableView tableView, nint section) => null;
        public virtual void RowSelected(UITableView tableView, NSIndexPath indexPath) { }
        public virtual void WillDisplay(UITableView tableView, UITableViewCell cell, NSIndexPath indexPath) { }

        sealed class ControllerSource : UITableViewSource
        {
            readonly UITableViewController _controller;

            public ControllerSource(UITableViewController controller) { _controller = controller; }

            public override nint NumberOfSections(UITableView tableView) => _controller.NumberOfSections(tableView);
            public override nint RowsInSection(UITableView tableview, nint section) => _controller.RowsInSection(tableview, section);
            public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath) => _controller.GetCell(tableView, indexPath);
            public override nfloat GetHeightForRow(UITableView tableView, NSIndexPath indexPath) => _controller.GetHeightForRow(tableView, indexPath);
            public override nfloat GetHeightForHeader(UITableView tableView, nint section) => _controller.GetHeightForHeader(tableView, section);
            public override nfloat GetHeightForFooter(UITableView tableView, nint section) => _controller.GetHeightForFooter(tableView, section);
            public override UIView GetViewForHeader(UITableView tableView, nint section) => _controller.GetViewForHeader(tableView, section);
            public override UIView GetViewForFooter(UITableView tableView, nint section) => _controller.GetViewForFooter(tableView, section);
            public override string TitleForHeader(UITableView tableView, nint section) => _controller.TitleForHeader(tableView, section);
            public override void RowSelected(UITableView tableView, NSIndexPath indexPath) => _controller.RowSelected(tableView, indexPath);
            public override void WillDisplay(UITableView tableView, UITableViewCell cell, NSIndexPath indexPath) => _controller.WillDisplay(tableView, cell, indexPath);
        }

        public virtual UIRefreshControl RefreshControl
        {
            get => TableView.RefreshControl;
            set => TableView.RefreshControl = value;
        }

        public override void LoadView() => View = TableView;
    }
}

namespace Foundation
{
    public partial class NSIndexSet : NSObject
    {
        readonly SortedSet<nuint> _indexes = new SortedSet<nuint>();

        public NSIndexSet(nuint index)
        {
            _indexes.Add(index);
        }

        public static NSIndexSet FromIndex(nint index) => new NSIndexSet((nuint)index);

        public nuint Count => (nuint)_indexes.Count;
    }
}
