// Stands in for Xamarin.iOS UIKit text attributes and TextKit: UIStringAttributeKey, UIStringAttributes,
// UITextAttributes, NSParagraphStyle, NSTextContainer, NSLayoutManager, NSTextStorage. Without a renderer, text is laid
// out as if every character were half the font size wide, in lines 1.2 times the font size high.
using System;
using System.Collections.Generic;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    public static class UIStringAttributeKey
    {
        public static readonly NSString Font = new NSString("NSFont");
        public static readonly NSString ForegroundColor = new NSString("NSColor");
        public static readonly NSString BackgroundColor = new NSString("NSBackgroundColor");
        public static readonly NSString KerningAdjustment = new NSString("NSKern");
        public static readonly NSString ParagraphStyle = new NSString("NSParagraphStyle");
        public static readonly NSString UnderlineStyle = new NSString("NSUnderline");
        public static readonly NSString Link = new NSString("NSLink");
    }

    public class UIStringAttributes
    {
        public UIStringAttributes()
        {
            Dictionary = new NSMutableDictionary();
        }

        public UIStringAttributes(NSDictionary dictionary)
        {
            Dictionary = dictionary ?? new NSMutableDictionary();
        }

        public NSDictionary Dictionary { get; }

        NSObject Get(NSString key) => Dictionary[key];

        void Set(NSString key, NSObject value) => Dictionary[key] = value;

        public UIFont Font { get => Get(UIStringAttributeKey.Font) as UIFont; set => Set(UIStringAttributeKey.Font, value); }
        public UIColor ForegroundColor { get => Get(UIStringAttributeKey.ForegroundColor) as UIColor; set => Set(UIStringAttributeKey.ForegroundColor, value); }
        public UIColor BackgroundColor { get => Get(UIStringAttributeKey.BackgroundColor) as UIColor; set => Set(UIStringAttributeKey.BackgroundColor, value); }
        public NSParagraphStyle ParagraphStyle { get => Get(UIStringAttributeKey.ParagraphStyle) as NSParagraphStyle; set => Set(UIStringAttributeKey.ParagraphStyle, value); }

        public float? KerningAdjustment
        {
            get => (Get(UIStringAttributeKey.KerningAdjustment) as NSNumber)?.FloatValue;
            set => Set(UIStringAttributeKey.KerningAdjustment, value.HasValue ? new NSNumber(value.Value) : null);
        }

        public NSUnderlineStyle? UnderlineStyle
        {
            get => Get(UIStringAttributeKey.UnderlineStyle) is NSNumber n ? (NSUnderlineStyle)n.Int64Value : null;
            set => Set(UIStringAttributeKey.UnderlineStyle, value.HasValue ? new NSNumber((long)value.Value) : null);
        }
    }

    public class UITextAttributes
    {
        public UIFont Font { get; set; }
        public UIColor TextColor { get; set; }
        public UIColor TextShadowColor { get; set; }
        public UIOffset TextShadowOffset { get; set; }
    }

    /// <summary>
    /// Every property can be set on NSParagraphStyle itself in this stub; in UIKit they are
    /// read-only there and can be set only on NSMutableParagraphStyle, which here adds nothing.
    /// </summary>
    public class NSParagraphStyle : NSObject
    {
        public virtual UITextAlignment Alignment { get; set; } = UITextAlignment.Natural;
        public virtual nfloat LineSpacing { get; set; }
        public virtual nfloat MinimumLineHeight { get; set; }
        public virtual nfloat MaximumLineHeight { get; set; }
        public virtual nfloat ParagraphSpacing { get; set; }
        public virtual UILineBreakMode LineBreakMode { get; set; }
    }

    public class NSMutableParagraphStyle : NSParagraphStyle
    {
    }

    public class NSTextContainer : NSObject
    {
        public NSTextContainer(CGSize size)
        {
            Size = size;
        }

        public virtual CGSize Size { get; set; }
        public virtual nfloat LineFragmentPadding { get; set; } = 5;
        public virtual UILineBreakMode LineBreakMode { get; set; }
        public virtual nuint MaximumNumberOfLines { get; set; }
    }

    public class NSLayoutManager : NSObject
    {
        const float FontSize = 17;
        const float CharWidth = FontSize / 2;
        const float LineHeight = FontSize * 1.2f;

        readonly List<NSTextContainer> _containers = new List<NSTextContainer>();

        internal NSTextStorage TextStorage { get; set; }

        public NSTextContainer[] TextContainers => _containers.ToArray();

        public virtual void AddTextContainer(NSTextContainer container) => _containers.Add(container);

        /// <summary>
        /// Lines break after a fixed count of characters, not at word boundaries or newlines, and
        /// the container's LineBreakMode is ignored, unlike UIKit.
        /// </summary>
        int CharsPerLine(NSTextContainer container)
        {
            var width = container.Size.Width - 2 * container.LineFragmentPadding;
            return width <= 0 ? int.MaxValue : Math.Max(1, (int)(width / CharWidth));
        }

        public virtual CGRect GetUsedRect(NSTextContainer container)
        {
            var length = TextStorage?.Length ?? 0;
            var perLine = CharsPerLine(container);
            var lines = length == 0 ? 0 : (int)((length + perLine - 1) / perLine);
            if (container.MaximumNumberOfLines > 0)
                lines = Math.Min(lines, (int)container.MaximumNumberOfLines);
            var width = perLine == int.MaxValue ? length * CharWidth : Math.Min(length, perLine) * CharWidth;
            return new CGRect(container.LineFragmentPadding, 0, width, lines * LineHeight);
        }

        public virtual nuint GetCharacterIndex(CGPoint point, NSTextContainer container)
        {
            var length = TextStorage?.Length ?? 0;
            if (length == 0)
                return 0;
            var perLine = CharsPerLine(container);
            var line = Math.Max(0, (int)(point.Y / LineHeight));
            var column = Math.Max(0, (int)((point.X - container.LineFragmentPadding) / CharWidth));
            var index = perLine == int.MaxValue ? column : (long)line * perLine + Math.Min(column, perLine - 1);
            return (nuint)Math.Min(index, length - 1);
        }
    }

    public class NSTextStorage : NSMutableAttributedString
    {
        readonly List<NSLayoutManager> _managers = new List<NSLayoutManager>();

        public NSTextStorage()
        {
        }

        public virtual void AddLayoutManager(NSLayoutManager manager)
        {
            _managers.Add(manager);
            manager.TextStorage = this;
        }
    }
}

