// Stands in for the Xamarin.iOS UIKit enumerations and small value types that the app names.
using System;
using CoreGraphics;

namespace UIKit
{
    public enum UIActivityIndicatorViewStyle : long { WhiteLarge = 0, White = 1, Gray = 2, Medium = 100, Large = 101 }
    public enum UIAlertActionStyle : long { Default, Cancel, Destructive }
    public enum UIAlertControllerStyle : long { ActionSheet, Alert }
    public enum UIBarButtonItemStyle : long { Plain, Bordered, Done }
    public enum UIBarButtonSystemItem : long { Done, Cancel, Edit, Save, Add, FlexibleSpace, FixedSpace }
    public enum UIBarMetrics : long { Default, Compact, DefaultPrompt = 101, CompactPrompt }
    public enum UIBlurEffectStyle : long { ExtraLight, Light, Dark }
    public enum UIButtonType : long { Custom, System, DetailDisclosure, InfoLight, InfoDark, ContactAdd, Close = 7 }
    public enum UIControlContentHorizontalAlignment : long { Center, Left, Right, Fill, Leading, Trailing }
    public enum UIControlContentVerticalAlignment : long { Center, Top, Bottom, Fill }
    [Flags] public enum UIControlState : ulong { Normal = 0, Highlighted = 1, Disabled = 2, Selected = 4, Focused = 8 }
    public enum UIDatePickerMode : long { Time, Date, DateAndTime, CountDownTimer }
    public enum UIImagePickerControllerCameraCaptureMode : long { Photo, Video }
    public enum UIImagePickerControllerCameraDevice : long { Rear, Front }
    public enum UIImagePickerControllerSourceType : long { PhotoLibrary, Camera, SavedPhotosAlbum }
    public enum UIInterfaceOrientation : long { Unknown, Portrait, PortraitUpsideDown, LandscapeRight, LandscapeLeft }
    public enum UIKeyboardType : long { Default, ASCIICapable, NumbersAndPunctuation, Url, NumberPad, PhonePad, NamePhonePad, EmailAddress, DecimalPad, Twitter, WebSearch, AsciiCapableNumberPad }
    public enum UILayoutConstraintAxis : long { Horizontal, Vertical }
    public enum UILineBreakMode : long { WordWrap, CharacterWrap, Clip, HeadTruncation, TailTruncation, MiddleTruncation }
    public enum UIModalPresentationStyle : long { FullScreen, PageSheet, FormSheet, CurrentContext, Custom, OverFullScreen, OverCurrentContext, Popover, None = -1, Automatic = -2 }
    public enum UIModalTransitionStyle : long { CoverVertical, FlipHorizontal, CrossDissolve, PartialCurl }
    public enum UINavigationControllerOperation : long { None, Push, Pop }
    [Flags] public enum UIPopoverArrowDirection : ulong { Up = 1, Down = 2, Left = 4, Right = 8, Any = 15, Unknown = ulong.MaxValue }
    public enum UIReturnKeyType : long { Default, Go, Google, Join, Next, Route, Search, Send, Yahoo, Done, EmergencyCall, Continue }
    public enum UIScrollViewContentInsetAdjustmentBehavior : long { Automatic, ScrollableAxes, Never, Always }
    public enum UISearchBarIcon : long { Search, Clear, Bookmark, ResultsList }
    public enum UISearchBarStyle : ulong { Default, Prominent, Minimal }
    public enum UISemanticContentAttribute : long { Unspecified, Playback, Spatial, ForceLeftToRight, ForceRightToLeft }
    public enum UIStackViewAlignment : long { Fill, Leading, Top = Leading, FirstBaseline, Center, Trailing, Bottom = Trailing, LastBaseline }
    public enum UIStackViewDistribution : long { Fill, FillEqually, FillProportionally, EqualSpacing, EqualCentering }
    public enum UIStatusBarStyle : long { Default, LightContent, BlackOpaque = 2, DarkContent = 3 }
    public enum UIStatusBarAnimation : long { None, Fade, Slide }
    public enum UITableViewCellAccessory : long { None, DisclosureIndicator, DetailDisclosureButton, Checkmark, DetailButton }
    public enum UITableViewCellSelectionStyle : long { None, Blue, Gray, Default }
    public enum UITableViewCellSeparatorStyle : long { None, SingleLine, SingleLineEtched }
    public enum UITableViewCellStyle : long { Default, Value1, Value2, Subtitle }
    public enum UITableViewScrollPosition : long { None, Top, Middle, Bottom }
    public enum UITableViewRowAnimation : long { Fade, Right, Left, Top, Bottom, None, Middle, Automatic = 100 }
    public enum UITableViewStyle : long { Plain, Grouped, InsetGrouped }
    public enum UITextAlignment : long { Left, Center, Right, Justified, Natural }
    public enum UITextAutocapitalizationType : long { None, Words, Sentences, AllCharacters }
    public enum UITextAutocorrectionType : long { Default, No, Yes }
    public enum UITextFieldViewMode : long { Never, WhileEditing, UnlessEditing, Always }
    public enum UITextBorderStyle : long { None, Line, Bezel, RoundedRect }
    public enum UIUserInterfaceLayoutDirection : long { LeftToRight, RightToLeft }
    public enum UIUserInterfaceIdiom : long { Unspecified = -1, Phone, Pad }
    public enum UIViewAnimationCurve : long { EaseInOut, EaseIn, EaseOut, Linear }
    [Flags] public enum UIViewAnimationOptions : ulong
    {
        LayoutSubviews = 1, AllowUserInteraction = 2, BeginFromCurrentState = 4, Repeat = 8, Autoreverse = 16,
        CurveEaseInOut = 0, CurveEaseIn = 65536, CurveEaseOut = 131072, CurveLinear = 196608,
        TransitionNone = 0, TransitionCrossDissolve = 5242880,
    }
    [Flags] public enum UIViewAutoresizing : ulong
    {
        None = 0, FlexibleLeftMargin = 1, FlexibleWidth = 2, FlexibleRightMargin = 4, FlexibleTopMargin = 8, FlexibleHeight = 16,
        FlexibleBottomMargin = 32, FlexibleMargins = 45, FlexibleDimensions = 18, All = 63,
    }
    public enum UIViewContentMode : long { ScaleToFill, ScaleAspectFit, ScaleAspectFill, Redraw, Center, Top, Bottom, Left, Right, TopLeft, TopRight, BottomLeft, BottomRight }
    public enum UIUnderlineStyle : long { None = 0, Single = 1, Thick = 2, Double = 9 }
    public enum UIGestureRecognizerState : long { Possible, Began, Changed, Ended, Cancelled, Failed, Recognized = 3 }
    public enum UIApplicationState : long { Active, Inactive, Background }

    public struct UIEdgeInsets : IEquatable<UIEdgeInsets>
    {
        public static readonly UIEdgeInsets Zero = default;

        public nfloat Top, Left, Bottom, Right;

        public UIEdgeInsets(nfloat top, nfloat left, nfloat bottom, nfloat right)
        {
            Top = top;
            Left = left;
            Bottom = bottom;
            Right = right;
        }

        public CGRect InsetRect(CGRect rect) => new CGRect(rect.X + Left, rect.Y + Top, rect.Width - Left - Right, rect.Height - Top - Bottom);

        public static bool operator ==(UIEdgeInsets l, UIEdgeInsets r) => l.Equals(r);
        public static bool operator !=(UIEdgeInsets l, UIEdgeInsets r) => !l.Equals(r);
        public bool Equals(UIEdgeInsets other) => Top == other.Top && Left == other.Left && Bottom == other.Bottom && Right == other.Right;
        public override bool Equals(object obj) => obj is UIEdgeInsets other && Equals(other);
        public override int GetHashCode() => HashCode.Combine(Top, Left, Bottom, Right);
    }

    public struct UIOffset
    {
        public static readonly UIOffset Zero = default;

        public nfloat Horizontal, Vertical;

        public UIOffset(nfloat horizontal, nfloat vertical)
        {
            Horizontal = horizontal;
            Vertical = vertical;
        }
    }

    public enum UIFontWeight { UltraLight, Thin, Light, Regular, Medium, Semibold, Bold, Heavy, Black }
}
