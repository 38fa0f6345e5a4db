// Stands in for the Xamarin.iOS UIKit controls the app builds its screens from: UIFont, UILabel, UIImageView,
// UIControl, UIButton, UISwitch, UITextField, UIActivityIndicatorView, UIPageControl, UIRefreshControl, UISearchBar,
// UIVisualEffectView, UIStackView, UIScrollView, UIPickerView, UIDatePicker. Each keeps what is set on it; a control
// raises its events when the stand-in host delivers the matching user action (SendActionForControlEvents).
using System;
using System.Collections.Generic;
using System.Linq;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit
{
    [Flags]
    public enum UIControlEvent : ulong
    {
        TouchDown = 1,
        TouchUpInside = 64,
        ValueChanged = 4096,
        PrimaryActionTriggered = 8192,
        EditingDidBegin = 65536,
        EditingChanged = 131072,
        EditingDidEnd = 262144,
        EditingDidEndOnExit = 524288,
    }

    public partial class UIFont : NSObject
    {
        UIFont(string name, nfloat pointSize, UIFontWeight weight)
        {
            Name = name;
            PointSize = pointSize;
            Weight = weight;
        }

        public string Name { get; }
        /// <summary>
        /// FamilyName simply repeats the font name here, while UIKit reports the font's family,
        /// which need not equal its name.
        /// </summary>
        public string FamilyName => Name;
        public nfloat PointSize { get; }
        public UIFontWeight Weight { get; }
        /// <summary>
        /// LineHeight is a fixed 1.2 times the point size here, so 17 points gives 20.4; UIKit
        /// takes it from the font's own metrics.
        /// </summary>
        public nfloat LineHeight => PointSize * 1.2f;

        public static UIFont SystemFontOfSize(nfloat size) => new UIFont(".SFUI-Regular", size, UIFontWeight.Regular);
        public static UIFont SystemFontOfSize(nfloat size, UIFontWeight weight) => new UIFont(".SFUI-" + weight, size, weight);
        public static UIFont BoldSystemFontOfSize(nfloat size) => new UIFont(".SFUI-Bold", size, UIFontWeight.Bold);
        /// <summary>
        /// Any non-empty name yields a font here, always of regular weight; UIKit's FromName gives
        /// null for a name it has no font for.
        /// </summary>
        public static UIFont FromName(string name, nfloat size) => string.IsNullOrEmpty(name) ? null : new UIFont(name, size, UIFontWeight.Regular);
        public UIFont WithSize(nfloat size) => new UIFont(Name, size, Weight);
    }

    public partial class UILabel : UIView
    {
        NSAttributedString _attributedText;
        string _text;

        public UILabel() { }
        public UILabel(CGRect frame) : base(frame) { }
        protected UILabel(NSObjectFlag t) : base(t) { }
        protected internal UILabel(NativeHandle handle) : base(handle) { }

        public virtual string Text
        {
            get => _text;
            set
            {
                _text = value;
                _attributedText = value == null ? null : new NSAttributedString(value);
            }
        }

        public virtual NSAttributedString AttributedText
        {
            get => _attributedText;
            set
            {
                _attributedText = value;
                _text = value?.Value;
            }
        }

        public virtual UIFont Font { get; set; } = UIFont.SystemFontOfSize(17);
        public virtual UIColor TextColor { get; set; } = UIColor.Black;
        public virtual UITextAlignment TextAlignment { get; set; } = UITextAlignment.Natural;
        public virtual UILineBreakMode LineBreakMode { get; set; } = UILineBreakMode.TailTruncation;
        public virtual nint Lines { get; set; } = 1;
        public virtual bool AdjustsFontSizeToFitWidth { get; set; }
        public virtual nfloat MinimumScaleFactor { get; set; }
        public virtual nfloat PreferredMaxLayoutWidth { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public virtual bool Highlighted { get; set; }

        /// <summary>
        /// Nothing is drawn or measured here: TextRectForBounds hands back the bounds unchanged,
        /// where UIKit fits the rectangle to the text and the line limit.
        /// </summary>
        public virtual void DrawText(CGRect rect) { }
        public virtual CGRect TextRectForBounds(CGRect bounds, nint numberOfLines) => bounds;
    }

    public partial class UIImageView : UIView
    {
        public UIImageView() { }
        public UIImageView(CGRect frame) : base(frame) { }
        public UIImageView(UIImage image) { Image = image; }
        protected UIImageView(NSObjectFlag t) : base(t) { }
        protected internal UIImageView(NativeHandle handle) : base(handle) { }

        public virtual UIImage Image { get; set; }
        public virtual UIImage HighlightedImage { get; set; }
        public virtual bool Highlighted { get; set; }
        public override CGSize IntrinsicContentSize => Image?.Size ?? CGSize.Empty;
    }

    public partial class UIControl : UIView
    {
        readonly List<(NSObject target, Selector sel, UIControlEvent events)> _targets = new List<(NSObject, Selector, UIControlEvent)>();

        public UIControl() { }
        public UIControl(CGRect frame) : base(frame) { }
        protected UIControl(NSObjectFlag t) : base(t) { }
        protected internal UIControl(NativeHandle handle) : base(handle) { }

        public virtual bool Enabled { get; set; } = true;
        public virtual bool Selected { get; set; }
        public virtual bool Highlighted { get; set; }
        public virtual UIControlContentHorizontalAlignment HorizontalAlignment { get; set; }
        public virtual UIControlContentVerticalAlignment VerticalAlignment { get; set; }

        public event EventHandler TouchUpInside;
        public event EventHandler TouchDown;
        public event EventHandler ValueChanged;
        public event EventHandler PrimaryActionTriggered;
        public event EventHandler EditingDidBegin;
        public event EventHandler EditingChanged;
        public event EventHandler EditingDidEnd;

        /// <summary>
        /// Only TouchUpInside, ValueChanged, EditingChanged and EditingDidEnd in the mask are
        /// wired; any other flag, such as TouchDown or PrimaryActionTriggered, is silently dropped,
        /// whereas Xamarin.iOS subscribes the handler for every event in the mask.
        /// </summary>
        public virtual void AddTarget(EventHandler notification, UIControlEvent events)
        {
            if (events.HasFlag(UIControlEvent.TouchUpInside)) TouchUpInside += notification;
            if (events.HasFlag(UIControlEvent.ValueChanged)) ValueChanged += notification;
            if (events.HasFlag(UIControlEvent.EditingChanged)) EditingChanged += notification;
            if (events.HasFlag(UIControlEvent.EditingDidEnd)) EditingDidEnd += notification;
        }

        public virtual void AddTarget(NSObject target, Selector sel, UIControlEvent events) => _targets.Add((target, sel, events));

        // Delivers a user action: the handlers of each event in the mask run, then the targets added for it.
        public virtual void SendActionForControlEvents(UIControlEvent events)
        {
            if (!Enabled)
                return;
            if (events.HasFlag(UIControlEvent.TouchDown)) TouchDown?.Invoke(this, EventArgs.Empty);
            if (events.HasFlag(UIControlEvent.TouchUpInside)) TouchUpInside?.Invoke(this, EventArgs.Empty);
            if (events.HasFlag(UIControlEvent.ValueChanged)) ValueChanged?.Invoke(this, EventArgs.Empty);
            if (events.HasFlag(UIControlEvent.PrimaryActionTriggered)) PrimaryActionTriggered?.Invoke(this, EventArgs.Empty);
            if (events.HasFlag(UIControlEvent.EditingDidBegin)) EditingDidBegin?.Invoke(this, EventArgs.Empty);
            if (events.HasFlag(UIControlEvent.EditingChanged)) EditingChanged?.Invoke(this, EventArgs.Empty);
            if (events.HasFlag(UIControlEvent.EditingDidEnd)) EditingDidEnd?.Invoke(this, EventArgs.Empty);
            foreach (var (target, sel, mask) in _targets.ToArray())
                if ((mask & events) != 0)
                    target?.PerformSelector(sel, this, 0);
        }
    }

    public partial class UIButton : UIControl
    {
        readonly Dictionary<UIControlState, string> _titles = new Dictionary<UIControlState, string>();
        readonly Dictionary<UIControlState, NSAttributedString> _attributedTitles = new Dictionary<UIControlState, NSAttributedString>();
        readonly Dictionary<UIControlState, UIColor> _titleColors = new Dictionary<UIControlState, UIColor>();
        readonly Dictionary<UIControlState, UIImage> _images = new Dictionary<UIControlState, UIImage>();
        readonly Dictionary<UIControlState, UIImage> _backgroundImages = new Dictionary<UIControlState, UIImage>();

        public UIButton() : this(UIButtonType.Custom) { }
        public UIButton(CGRect frame) : base(frame) { Init(UIButtonType.Custom); }
        public UIButton(UIButtonType type) { Init(type); }
        protected UIButton(NSObjectFlag t) : base(t) { Init(UIButtonType.Custom); }
        protected internal UIButton(NativeHandle handle) : base(handle) { Init(UIButtonType.Custom); }

        void Init(UIButtonType type)
        {
            ButtonType = type;
            TitleLabel = new UILabel();
            ImageView = new UIImageView();
            AddSubviews(TitleLabel, ImageView);
        }

        public static UIButton FromType(UIButtonType type) => new UIButton(type);

        public UIButtonType ButtonType { get; private set; }
        public virtual UILabel TitleLabel { get; private set; }
        public virtual UIImageView ImageView { get; private set; }
        public virtual UIEdgeInsets ImageEdgeInsets { get; set; }
        public virtual UIEdgeInsets TitleEdgeInsets { get; set; }
        public virtual UIEdgeInsets ContentEdgeInsets { get; set; }

        /// <summary>
        /// The state is read only when a Set call runs: changing Enabled, Selected or Highlighted
        /// later does not refresh TitleLabel or ImageView here, unlike UIKit, which shows the title
        /// and image of the button's new state.
        /// </summary>
        UIControlState State => !Enabled ? UIControlState.Disabled : Selected ? UIControlState.Selected : Highlighted ? UIControlState.Highlighted : UIControlState.Normal;

        static T ForState<T>(Dictionary<UIControlState, T> values, UIControlState state)
            => values.TryGetValue(state, out var value) ? value : values.TryGetValue(UIControlState.Normal, out var normal) ? normal : default;

        public virtual string CurrentTitle => ForState(_titles, State);
        public virtual UIImage CurrentImage => ForState(_images, State);

        public virtual string Title(UIControlState state) => ForState(_titles, state);
        public virtual UIColor TitleColor(UIControlState state) => ForState(_titleColors, state);
        public virtual UIImage ImageForState(UIControlState state) => ForState(_images, state);

        public virtual void SetTitle(string title, UIControlState forState)
        {
            _titles[forState] = title;
            TitleLabel.Text = CurrentTitle;
        }

        public virtual void SetAttributedTitle(NSAttributedString title, UIControlState state)
        {
            _attributedTitles[state] = title;
            _titles[state] = title?.Value;
            TitleLabel.AttributedText = ForState(_attributedTitles, State);
        }

        public virtual void SetTitleColor(UIColor color, UIControlState forState)
        {
            _titleColors[forState] = color;
            TitleLabel.TextColor = ForState(_titleColors, State);
        }

        public virtual void SetImage(UIImage image, UIControlState forState)
        {
            _images[forState] = image;
            ImageView.Image = CurrentImage;
        }

        public virtual void SetBackgroundImage(UIImage image, UIControlState forState) => _backgroundImages[forState] = image;
    }

    public partial class UISwitch : UIControl
    {
        public UISwitch() { }
        public UISwitch(CGRect frame) : base(frame) { }
        protected internal UISwitch(NativeHandle handle) : base(handle) { }

        public virtual bool On { get; set; }
        public virtual UIColor OnTintColor { get; set; }
        public virtual UIColor ThumbTintColor { get; set; }

        public virtual void SetState(bool newState, bool animated) => On = newState;
    }

    public partial class UIActivityIndicatorView : UIView
    {
        public UIActivityIndicatorView() : this(UIActivityIndicatorViewStyle.Medium) { }
        public UIActivityIndicatorView(UIActivityIndicatorViewStyle style) { ActivityIndicatorViewStyle = style; }
        public UIActivityIndicatorView(CGRect frame) : base(frame) { }

        public virtual UIActivityIndicatorViewStyle ActivityIndicatorViewStyle { get; set; }
        public virtual UIColor Color { get; set; }
        /// <summary>
        /// HidesWhenStopped is only stored: starting and stopping never touch Hidden here, while
        /// UIKit hides the view when it stops animating and the flag is set.
        /// </summary>
        public virtual bool HidesWhenStopped { get; set; } = true;
        public virtual bool IsAnimating { get; private set; }

        public virtual void StartAnimating() => IsAnimating = true;
        public virtual void StopAnimating() => IsAnimating = false;
    }

    public partial class UIPageControl : UIControl
    {
        public UIPageControl() { }
        public UIPageControl(CGRect frame) : base(frame) { }

        public virtual nint Pages { get; set; }
        public virtual nint CurrentPage { get; set; }
        public virtual UIColor PageIndicatorTintColor { get; set; }
        public virtual UIColor CurrentPageIndicatorTintColor { get; set; }
    }

    public partial class UIRefreshControl : UIControl
    {
        public UIRefreshControl() { }

        public virtual bool Refreshing { get; private set; }
        public virtual NSAttributedString AttributedTitle { get; set; }

        public virtual void BeginRefreshing() => Refreshing = true;
        public virtual void EndRefreshing() => Refreshing = false;
    }

    public partial class UIVisualEffect : NSObject
    {
    }

    public partial class UIBlurEffect : UIVisualEffect
    {
        public UIBlurEffectStyle Style { get; private set; }

        public static UIBlurEffect FromStyle(UIBlurEffectStyle style) => new UIBlurEffect { Style = style };
    }

    public partial class UIVisualEffectView : UIView
    {
        public UIVisualEffectView(UIVisualEffect effect)
        {
            Effect = effect;
            ContentView = new UIView();
            AddSubview(ContentView);
        }

        public virtual UIVisualEffect Effect { get; set; }
        public virtual UIView ContentView { get; }
    }

    public partial class UIStackView : UIView
    {
        readonly List<UIView> _arranged = new List<UIView>();

        public UIStackView() { }
        public UIStackView(CGRect frame) : base(frame) { }
        public UIStackView(params UIView[] views)
        {
            foreach (var view in views)
                AddArrangedSubview(view);
        }
        protected internal UIStackView(NativeHandle handle) : base(handle) { }

        public virtual UIView[] ArrangedSubviews => _arranged.ToArray();
        public virtual UILayoutConstraintAxis Axis { get; set; }
        public virtual UIStackViewAlignment Alignment { get; set; }
        public virtual UIStackViewDistribution Distribution { get; set; }
        public virtual nfloat Spacing { get; set; }
        public virtual bool BaselineRelativeArrangement { get; set; }
        public virtual bool LayoutMarginsRelativeArrangement { get; set; }

        /// <summary>
        /// Views are only listed and added as subviews; this class never sets their frames from
        /// axis, alignment, distribution or spacing, as UIKit's stack view does.
        /// </summary>
        public virtual void AddArrangedSubview(UIView view)
        {
            _arranged.Remove(view);
            _arranged.Add(view);
            AddSubview(view);
        }

        /// <summary>
        /// An index past the end is clamped here, so index 9 with 2 arranged views inserts at 2;
        /// UIKit throws for an index greater than the count.
        /// </summary>
        public virtual void InsertArrangedSubview(UIView view, nuint stackIndex)
        {
            _arranged.Remove(view);
            _arranged.Insert((int)Math.Min(stackIndex, (nuint)_arranged.Count), view);
            AddSubview(view);
        }

        public virtual void RemoveArrangedSubview(UIView view) => _arranged.Remove(view);

        public override void WillRemoveSubview(UIView uiview)
        {
            _arranged.Remove(uiview);
            base.WillRemoveSubview(uiview);
        }
    }

    public partial class UIScrollViewDelegate : NSObject
    {
        public UIScrollViewDelegate() { }

        public virtual void Scrolled(UIScrollView scrollView) { }
        public virtual void WillEndDragging(UIScrollView scrollView, CGPoint velocity, ref CGPoint targetContentOffset) { }
        public virtual void DecelerationEnded(UIScrollView scrollView) { }
        public virtual UIView ViewForZoomingInScrollView(UIScrollView scrollView) => null;
    }

    public partial class UIScrollView : UIView
    {
        CGPoint _contentOffset;

        public UIScrollView() { }
        public UIScrollView(CGRect frame) : base(frame) { }
        protected UIScrollView(NSObjectFlag t) : base(t) { }
        protected internal UIScrollView(NativeHandle handle) : base(handle) { }

        public virtual CGSize ContentSize { get; set; }
        public virtual UIEdgeInsets ContentInset { get; set; }
        public virtual UIEdgeInsets ScrollIndicatorInsets { get; set; }
        public virtual UIScrollViewContentInsetAdjustmentBehavior ContentInsetAdjustmentBehavior { get; set; }
        public virtual bool AlwaysBounceVertical { get; set; }
        public virtual bool AlwaysBounceHorizontal { get; set; }
        public virtual bool Bounces { get; set; } = true;
        public virtual bool DirectionalLockEnabled { get; set; }
        public virtual bool PagingEnabled { get; set; }
        public virtual bool ScrollEnabled { get; set; } = true;
        public virtual bool ShowsHorizontalScrollIndicator { get; set; } = true;
        public virtual bool ShowsVerticalScrollIndicator { get; set; } = true;
        public virtual nfloat MinimumZoomScale { get; set; } = 1;
        public virtual nfloat MaximumZoomScale { get; set; } = 1;
        /// <summary>
        /// ZoomScale takes any value here; UIKit clamps it between MinimumZoomScale and
        /// MaximumZoomScale, so with both at 1 a set to 2 stays 1.
        /// </summary>
        public virtual nfloat ZoomScale { get; set; } = 1;
        public virtual UIRefreshControl RefreshControl { get; set; }
        public virtual NSObject WeakDelegate { get; set; }

        public virtual UIScrollViewDelegate Delegate
        {
            get => WeakDelegate as UIScrollViewDelegate;
            set => WeakDelegate = value;
        }

        public virtual CGPoint ContentOffset
        {
            get => _contentOffset;
            set
            {
                _contentOffset = value;
                OnScrolled();
            }
        }

        public event EventHandler Scrolled;

        protected virtual void OnScrolled()
        {
            Delegate?.Scrolled(this);
            Scrolled?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// animated is ignored: the offset jumps and Scrolled fires once, where UIKit animates and
        /// reports scrolling along the way.
        /// </summary>
        public virtual void SetContentOffset(CGPoint contentOffset, bool animated) => ContentOffset = contentOffset;

        /// <summary>
        /// Does nothing here; UIKit changes ContentOffset so that the rectangle becomes visible.
        /// </summary>
        public virtual void ScrollRectToVisible(CGRect rect, bool animated)
        {
        }
    }

    public partial class UIPickerViewModel : NSObject
    {
        public UIPickerViewModel() { }

        public virtual nint GetComponentCount(UIPickerView pickerView) => 1;
        public virtual nint GetRowsInComponent(UIPickerView pickerView, nint component) => 0;
        public virtual string GetTitle(UIPickerView pickerView, nint row, nint component) => null;
        public virtual void Selected(UIPickerView pickerView, nint row, nint component) { }
    }

    public partial class UIPickerView : UIView
    {
        readonly Dictionary<nint, nint> _selected = new Dictionary<nint, nint>();

        public UIPickerView() { }
        public UIPickerView(CGRect frame) : base(frame) { }

        public virtual UIPickerViewModel Model { get; set; }
        public virtual bool ShowSelectionIndicator { get; set; }

        public virtual void Select(nint row, nint component, bool animated) => _selected[component] = row;

        public virtual nint SelectedRowInComponent(nint component) => _selected.TryGetValue(component, out var row) ? row : 0;

        public virtual void ReloadAllComponents() { }
    }

    public partial class UIDatePicker : UIControl
    {
        public UIDatePicker() { }
        public UIDatePicker(CGRect frame) : base(frame) { }

        public virtual UIDatePickerMode Mode { get; set; } = UIDatePickerMode.DateAndTime;
        public virtual NSDate Date { get; set; } = NSDate.Now;
        public virtual NSDate MinimumDate { get; set; }
        public virtual NSDate MaximumDate { get; set; }
        public virtual NSLocale Locale { get; set; }

        public virtual void SetDate(NSDate date, bool animated) => Date = date;
    }
}
