// Stands in for the Xamarin.iOS UIKit pieces the user acts on: UITextField (and its delegate and UITextInput
// positions), UISearchBar, UIGestureRecognizer and UITapGestureRecognizer, UIAlertController and UIAlertAction,
// UIActivityViewController and UIActivityItemSource, UIImagePickerController, view animations and UIBezierPath.
// A user action reaches them through the members the stand-in host calls (e.g. InsertText, Tap, Select).
using System;
using System.Collections.Generic;
using System.Linq;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit
{
    /// <summary>
    /// Imitates the UIKit types that the user acts on: text fields with their delegate and text
    /// positions, search bars, gesture recognizers, alerts, the share sheet, the image picker, view
    /// animations and bezier paths. User actions arrive through members the host screen calls, such
    /// as InsertText, Recognize, Choose, Type and Pick, and each runs the app's delegates, handlers
    /// and control events synchronously, in the same call. Before a text field starts editing or
    /// changes its text, it asks the matching property first, then a UITextFieldDelegate subclass,
    /// and otherwise assumes yes; after the change it sends the control event. Animations apply
    /// their changes and run their completion at once.
    /// </summary>
    public interface IUIAccessibilityIdentification : INativeObject
    {
        string AccessibilityIdentifier { get; set; }
    }

    public interface IUIAlertViewDelegate : INativeObject { }

    public interface IUITextFieldDelegate : INativeObject { }

    public partial class UIView : IUIAccessibilityIdentification
    {
        public static void Animate(double duration, Action animation) => Animate(duration, 0, 0, animation, null);

        public static void Animate(double duration, Action animation, Action completion) => Animate(duration, 0, 0, animation, completion);

        // No frames are drawn: the changes take effect at once, then the completion runs.
        public static void Animate(double duration, double delay, UIViewAnimationOptions options, Action animation, Action completion)
        {
            animation?.Invoke();
            completion?.Invoke();
        }

        /// <summary>
        /// As with Animate, the completion runs at once and is always told that the animation
        /// finished.
        /// </summary>
        public static void AnimateNotify(double duration, double delay, UIViewAnimationOptions options, Action animation, Action<bool> completion)
        {
            animation?.Invoke();
            completion?.Invoke(true);
        }

        /// <summary>
        /// These calls do nothing in this stub, so changes made between BeginAnimations and
        /// CommitAnimations take effect at once, where UIKit would animate them.
        /// </summary>
        public static void BeginAnimations(string animationID) { }
        public static void CommitAnimations() { }
        public static void SetAnimationDuration(double duration) { }
        public static void SetAnimationCurve(UIViewAnimationCurve curve) { }
        public static void SetAnimationBeginsFromCurrentState(bool fromCurrentState) { }
    }

    public partial class UITextPosition : NSObject
    {
        internal UITextPosition(nint offset) { Offset = offset; }
        internal nint Offset { get; }
    }

    public partial class UITextRange : NSObject
    {
        internal UITextRange(UITextPosition start, UITextPosition end) { Start = start; End = end; }
        public UITextPosition Start { get; }
        public UITextPosition End { get; }
        public bool IsEmpty => Start.Offset == End.Offset;
    }

    public delegate bool UITextFieldCondition(UITextField textField);

    public delegate bool UITextFieldChange(UITextField textField, NSRange range, string replacementString);

    public partial class UITextFieldDelegate : NSObject, IUITextFieldDelegate
    {
        public UITextFieldDelegate() { }

        public virtual bool ShouldBeginEditing(UITextField textField) => true;
        public virtual void EditingStarted(UITextField textField) { }
        public virtual bool ShouldEndEditing(UITextField textField) => true;
        public virtual void EditingEnded(UITextField textField) { }
        public virtual bool ShouldChangeCharacters(UITextField textField, NSRange range, string replacementString) => true;
        public virtual bool ShouldClear(UITextField textField) => true;
        public virtual bool ShouldReturn(UITextField textField) => true;
    }

    public partial class UITextField : UIControl
    {
        string _text = string.Empty;

        public UITextField() { }
        public UITextField(CGRect frame) : base(frame) { }
        protected UITextField(NSObjectFlag t) : base(t) { }
        protected internal UITextField(NativeHandle handle) : base(handle) { }

        public virtual string Text
        {
            get => _text;
            set => _text = value ?? string.Empty;
        }

        public virtual NSAttributedString AttributedText { get => new NSAttributedString(Text); set => Text = value?.Value; }
        public virtual string Placeholder { get; set; }
        public virtual NSAttributedString AttributedPlaceholder { get; set; }
        public virtual UIFont Font { get; set; } = UIFont.SystemFontOfSize(17);
        public virtual UIColor TextColor { get; set; } = UIColor.Black;
        public virtual UITextAlignment TextAlignment { get; set; } = UITextAlignment.Natural;
        public virtual UITextBorderStyle BorderStyle { get; set; }
        public virtual UITextFieldViewMode ClearButtonMode { get; set; }
        public virtual UIView LeftView { get; set; }
        public virtual UITextFieldViewMode LeftViewMode { get; set; }
        public virtual UIView RightView { get; set; }
        public virtual UITextFieldViewMode RightViewMode { get; set; }
        public override UIView InputView { get; set; }
        public virtual UIView InputAccessoryView { get; set; }
        public virtual bool Editing => IsFirstResponder;
        public virtual UIKeyboardType KeyboardType { get; set; }
        public virtual UIReturnKeyType ReturnKeyType { get; set; }
        public virtual UITextAutocapitalizationType AutocapitalizationType { get; set; } = UITextAutocapitalizationType.Sentences;
        public virtual UITextAutocorrectionType AutocorrectionType { get; set; }
        public virtual bool SecureTextEntry { get; set; }
        public virtual NSObject WeakDelegate { get; set; }
        public virtual IUITextFieldDelegate Delegate { get => WeakDelegate as IUITextFieldDelegate; set => WeakDelegate = value as NSObject; }

        public UITextFieldCondition ShouldBeginEditing { get; set; }
        public UITextFieldCondition ShouldEndEditing { get; set; }
        public UITextFieldCondition ShouldReturn { get; set; }
        public UITextFieldCondition ShouldClear { get; set; }
        public UITextFieldChange ShouldChangeCharacters { get; set; }

        public event EventHandler Started;
        public event EventHandler Ended;

        /// <summary>
        /// Only a delegate derived from UITextFieldDelegate is asked here. An object that only
        /// implements IUITextFieldDelegate is never called, unlike UIKit, which calls any delegate
        /// that answers the protocol's methods.
        /// </summary>
        UITextFieldDelegate ModelDelegate => WeakDelegate as UITextFieldDelegate;

        public override bool BecomeFirstResponder()
        {
            if (IsFirstResponder)
                return true;
            if (!(ShouldBeginEditing?.Invoke(this) ?? ModelDelegate?.ShouldBeginEditing(this) ?? true))
                return false;
            base.BecomeFirstResponder();
            ModelDelegate?.EditingStarted(this);
            Started?.Invoke(this, EventArgs.Empty);
            SendActionForControlEvents(UIControlEvent.EditingDidBegin);
            return true;
        }

        public override bool ResignFirstResponder()
        {
            if (!IsFirstResponder)
                return true;
            if (!(ShouldEndEditing?.Invoke(this) ?? ModelDelegate?.ShouldEndEditing(this) ?? true))
                return false;
            base.ResignFirstResponder();
            ModelDelegate?.EditingEnded(this);
            Ended?.Invoke(this, EventArgs.Empty);
            SendActionForControlEvents(UIControlEvent.EditingDidEnd);
            return true;
        }

        // Typing, as the stand-in host delivers it: the field starts editing, the change is offered to
        // ShouldChangeCharacters, and if accepted the text changes and EditingChanged fires.
        public virtual void InsertText(string text)
        {
            if (!IsFirstResponder && !BecomeFirstResponder())
                return;
            var range = new NSRange(Text.Length, 0);
            if (!(ShouldChangeCharacters?.Invoke(this, range, text) ?? ModelDelegate?.ShouldChangeCharacters(this, range, text) ?? true))
                return;
            Text += text;
            SendActionForControlEvents(UIControlEvent.EditingChanged);
        }

        // The return key: ShouldReturn decides what happens.
        public virtual bool PressReturn() => ShouldReturn?.Invoke(this) ?? ModelDelegate?.ShouldReturn(this) ?? true;

        public virtual CGRect TextRect(CGRect forBounds) => forBounds;
        public virtual CGRect EditingRect(CGRect forBounds) => TextRect(forBounds);
        public virtual CGRect PlaceholderRect(CGRect forBounds) => TextRect(forBounds);
        public virtual CGRect ClearButtonRect(CGRect forBounds) => new CGRect(forBounds.Right - 19, (forBounds.Height - 19) / 2, 19, 19);
        public virtual CGRect RightViewRect(CGRect forBounds)
        {
            var size = RightView?.Frame.Size ?? CGSize.Empty;
            return new CGRect(forBounds.Right - size.Width, (forBounds.Height - size.Height) / 2, size.Width, size.Height);
        }
        public virtual CGRect LeftViewRect(CGRect forBounds)
        {
            var size = LeftView?.Frame.Size ?? CGSize.Empty;
            return new CGRect(0, (forBounds.Height - size.Height) / 2, size.Width, size.Height);
        }

        UITextRange _selected;

        public virtual UITextPosition BeginningOfDocument => new UITextPosition(0);
        public virtual UITextPosition EndOfDocument => new UITextPosition(Text.Length);

        public virtual UITextRange SelectedTextRange
        {
            get => _selected ?? new UITextRange(EndOfDocument, EndOfDocument);
            set => _selected = value;
        }

        public virtual UITextPosition GetPosition(UITextPosition fromPosition, nint offset)
        {
            var position = fromPosition.Offset + offset;
            return position < 0 || position > Text.Length ? null : new UITextPosition(position);
        }

        public virtual UITextRange GetTextRange(UITextPosition fromPosition, UITextPosition toPosition)
            => fromPosition == null || toPosition == null ? null : new UITextRange(fromPosition, toPosition);

        public virtual nint GetOffsetFromPosition(UITextPosition from, UITextPosition toPosition) => toPosition.Offset - from.Offset;

        public virtual void ReplaceText(UITextRange range, string text)
        {
            var start = (int)Math.Min(range.Start.Offset, range.End.Offset);
            var end = (int)Math.Max(range.Start.Offset, range.End.Offset);
            Text = Text.Substring(0, start) + text + Text.Substring(end);
            _selected = null;
        }
    }

    public class UISearchBarTextChangedEventArgs : EventArgs
    {
        public UISearchBarTextChangedEventArgs(string searchText) { SearchText = searchText; }
        public string SearchText { get; set; }
    }

    public partial class UISearchBarDelegate : NSObject
    {
        public virtual void TextChanged(UISearchBar searchBar, string searchText) { }
        public virtual void SearchButtonClicked(UISearchBar searchBar) { }
        public virtual void CancelButtonClicked(UISearchBar searchBar) { }
    }

    public partial class UISearchBar : UIView
    {
        readonly Dictionary<UISearchBarIcon, UIImage> _icons = new Dictionary<UISearchBarIcon, UIImage>();
        string _text = string.Empty;

        public UISearchBar() { AddSubview(SearchTextField); }
        public UISearchBar(CGRect frame) : base(frame) { AddSubview(SearchTextField); }
        protected internal UISearchBar(NativeHandle handle) : base(handle) { AddSubview(SearchTextField); }

        public virtual UITextField SearchTextField { get; } = new UITextField();
        public virtual string Placeholder { get; set; }
        public virtual UIColor BarTintColor { get; set; }
        public virtual UISearchBarStyle SearchBarStyle { get; set; }
        public virtual UIOffset SearchTextPositionAdjustment { get; set; }
        public virtual UIImage SearchFieldBackgroundImage { get; private set; }
        public virtual bool ShowsCancelButton { get; set; }
        public virtual UISearchBarDelegate Delegate { get; set; }

        public event EventHandler<UISearchBarTextChangedEventArgs> TextChanged;
        public event EventHandler SearchButtonClicked;

        /// <summary>
        /// This text is kept apart from SearchTextField.Text, so setting one leaves the other
        /// unchanged, unlike UIKit, where the bar's text is the text of its search field.
        /// </summary>
        public virtual string Text
        {
            get => _text;
            set => _text = value ?? string.Empty;
        }

        public override NSObject ValueForKey(NSString key) => key?.ToString() == "searchField" ? SearchTextField : base.ValueForKey(key);

        /// <summary>
        /// The state is ignored, so a later call for another state replaces the image, while UIKit
        /// keeps one image per state.
        /// </summary>
        public virtual void SetImageforSearchBarIcon(UIImage iconImage, UISearchBarIcon icon, UIControlState state) => _icons[icon] = iconImage;

        public virtual void SetSearchFieldBackgroundImage(UIImage backgroundImage, UIControlState state) => SearchFieldBackgroundImage = backgroundImage;

        // Typing in the bar, as the stand-in host delivers it.
        public virtual void Type(string text)
        {
            Text = text;
            Delegate?.TextChanged(this, Text);
            TextChanged?.Invoke(this, new UISearchBarTextChangedEventArgs(Text));
        }

        public virtual void Search()
        {
            Delegate?.SearchButtonClicked(this);
            SearchButtonClicked?.Invoke(this, EventArgs.Empty);
        }
    }

    public partial class UIGestureRecognizer : NSObject
    {
        readonly List<Action> _actions = new List<Action>();

        public UIGestureRecognizer() { }
        public UIGestureRecognizer(Action action) { AddTarget(action); }

        public virtual UIView View { get; internal set; }
        public virtual bool Enabled { get; set; } = true;
        public virtual bool CancelsTouchesInView { get; set; } = true;
        public virtual UIGestureRecognizerState State { get; private set; }
        internal CGPoint Location { get; set; }

        public virtual NSObject AddTarget(Action action)
        {
            _actions.Add(action);
            return new NSObject();
        }

        public virtual CGPoint LocationInView(UIView view) => Location;

        // The gesture, as the stand-in host delivers it: each target runs.
        public virtual void Recognize(CGPoint location)
        {
            if (!Enabled)
                return;
            Location = location;
            State = UIGestureRecognizerState.Recognized;
            foreach (var action in _actions.ToArray())
                action();
            State = UIGestureRecognizerState.Possible;
        }
    }

    public partial class UITapGestureRecognizer : UIGestureRecognizer
    {
        public UITapGestureRecognizer() { }
        public UITapGestureRecognizer(Action action) : base(action) { }
        public UITapGestureRecognizer(Action<UITapGestureRecognizer> action) { AddTarget(() => action(this)); }

        public virtual nuint NumberOfTapsRequired { get; set; } = 1;
        public virtual nuint NumberOfTouchesRequired { get; set; } = 1;
    }

    public partial class UIView
    {
        readonly List<UIGestureRecognizer> _recognizers = new List<UIGestureRecognizer>();

        public virtual UIGestureRecognizer[] GestureRecognizers => _recognizers.ToArray();

        public virtual void AddGestureRecognizer(UIGestureRecognizer gestureRecognizer)
        {
            gestureRecognizer.View = this;
            _recognizers.Add(gestureRecognizer);
        }

        public virtual void RemoveGestureRecognizer(UIGestureRecognizer gestureRecognizer)
        {
            if (_recognizers.Remove(gestureRecognizer))
                gestureRecognizer.View = null;
        }
    }

    public partial class UIAlertAction : NSObject
    {
        UIAlertAction(string title, UIAlertActionStyle style, Action<UIAlertAction> handler)
        {
            Title = title;
            Style = style;
            Handler = handler;
        }

        public virtual string Title { get; }
        public virtual UIAlertActionStyle Style { get; }
        public virtual bool Enabled { get; set; } = true;
        internal Action<UIAlertAction> Handler { get; }

        public static UIAlertAction Create(string title, UIAlertActionStyle style, Action<UIAlertAction> handler) => new UIAlertAction(title, style, handler);
    }

    public partial class UIAlertController : UIViewController
    {
        readonly List<UIAlertAction> _actions = new List<UIAlertAction>();

        public virtual string Message { get; set; }
        public virtual UIAlertControllerStyle PreferredStyle { get; private set; }
        public virtual UIAlertAction[] Actions => _actions.ToArray();
        public virtual UIAlertAction PreferredAction { get; set; }

        public static UIAlertController Create(string title, string message, UIAlertControllerStyle preferredStyle)
            => new UIAlertController { Title = title, Message = message, PreferredStyle = preferredStyle };

        public virtual void AddAction(UIAlertAction action) => _actions.Add(action);

        // A tap on one of the actions, as the stand-in host delivers it: the alert goes away and the action runs.
        public virtual void Choose(UIAlertAction action)
        {
            if (!action.Enabled)
                return;
            DismissViewController(true, null);
            action.Handler?.Invoke(action);
        }
    }

    public partial class UIActivityItemSource : NSObject
    {
        public virtual NSObject GetPlaceholderData(UIActivityViewController activityViewController) => null;
        public virtual NSObject GetItemForActivity(UIActivityViewController activityViewController, NSString activityType) => null;
        public virtual string GetSubjectForActivity(UIActivityViewController activityViewController, NSString activityType) => null;
        public virtual LinkPresentation.LPLinkMetadata GetLinkMetadata(UIActivityViewController activityViewController) => null;
    }

    public partial class UIActivity : NSObject
    {
    }

    public partial class UIActivityViewController : UIViewController
    {
        public UIActivityViewController(NSObject[] activityItems, UIActivity[] applicationActivities)
        {
            ActivityItems = activityItems ?? Array.Empty<NSObject>();
            ApplicationActivities = applicationActivities;
        }

        public NSObject[] ActivityItems { get; }
        public UIActivity[] ApplicationActivities { get; }
        public virtual NSString[] ExcludedActivityTypes { get; set; }
    }

    public class UIImagePickerMediaPickedEventArgs : EventArgs
    {
        public UIImagePickerMediaPickedEventArgs(NSDictionary info) { Info = info; }
        public NSDictionary Info { get; }
        public UIImage OriginalImage => Info?["UIImagePickerControllerOriginalImage"] as UIImage;
        public UIImage EditedImage => Info?["UIImagePickerControllerEditedImage"] as UIImage;
        public NSUrl ImageUrl => Info?["UIImagePickerControllerImageURL"] as NSUrl;
    }

    public partial class UIImagePickerController : UINavigationController
    {
        public UIImagePickerController() { }

        public virtual UIImagePickerControllerSourceType SourceType { get; set; }
        public virtual UIImagePickerControllerCameraDevice CameraDevice { get; set; }
        public virtual UIImagePickerControllerCameraCaptureMode CameraCaptureMode { get; set; }
        public virtual bool AllowsEditing { get; set; }
        public virtual string[] MediaTypes { get; set; }

        /// <summary>
        /// Always false in this stub, while UIKit reports true for a source the device offers, such
        /// as the photo library.
        /// </summary>
        public static bool IsSourceTypeAvailable(UIImagePickerControllerSourceType sourceType) => false;

        public event EventHandler<UIImagePickerMediaPickedEventArgs> FinishedPickingMedia;
        public event EventHandler Canceled;

        // The user's choice, as the stand-in host delivers it (no camera opens here).
        public virtual void Pick(UIImage image)
            => FinishedPickingMedia?.Invoke(this, new UIImagePickerMediaPickedEventArgs(new NSDictionary(new NSString("UIImagePickerControllerOriginalImage"), image)));

        public virtual void Cancel() => Canceled?.Invoke(this, EventArgs.Empty);
    }

    public partial class UIBezierPath : NSObject
    {
        public virtual CGPath CGPath { get; private set; }

        /// <summary>
        /// The corner radius is ignored and the path only records the rectangle as its bounding
        /// box, where UIKit builds a rounded outline.
        /// </summary>
        public static UIBezierPath FromRoundedRect(CGRect rect, nfloat cornerRadius) => new UIBezierPath { CGPath = new CGPath { BoundingBox = rect } };

        public static UIBezierPath FromRect(CGRect rect) => new UIBezierPath { CGPath = new CGPath { BoundingBox = rect } };

        public virtual void Fill() => UIGraphics.GetCurrentContext()?.FillRect(CGPath.BoundingBox);

        /// <summary>
        /// Draws nothing in this stub, where UIKit strokes the path's outline in the current
        /// context.
        /// </summary>
        public virtual void Stroke() { }
    }
}

namespace LinkPresentation
{
    public partial class LPLinkMetadata : Foundation.NSObject
    {
        public string Title { get; set; }
        public Foundation.NSUrl OriginalUrl { get; set; }
        public Foundation.NSUrl Url { get; set; }
        public Foundation.NSItemProvider IconProvider { get; set; }
        public Foundation.NSItemProvider ImageProvider { get; set; }
    }
}
