// Stands in for Xamarin.iOS attributed text: NSRange, NSAttributedString, NSMutableAttributedString and NSTextStorage.
// The text is a managed string; each attribute is kept with the range it was added for.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Foundation
{
    public enum NSUnderlineStyle : long
    {
        None = 0,
        Single = 1,
        Thick = 2,
        Double = 9,
    }

    public struct NSRange : IEquatable<NSRange>
    {
        public nint Location;
        public nint Length;

        public NSRange(nint start, nint len)
        {
            Location = start;
            Length = len;
        }

        public bool Equals(NSRange other) => Location == other.Location && Length == other.Length;
        public override bool Equals(object obj) => obj is NSRange other && Equals(other);
        public override int GetHashCode() => HashCode.Combine(Location, Length);
        public override string ToString() => $"[{Location}, {Length}]";
    }

    public class NSAttributedString : NSObject
    {
        internal string Text;
        internal readonly List<(NSString key, NSObject value, NSRange range)> Attributes = new List<(NSString, NSObject, NSRange)>();

        public NSAttributedString(string str)
        {
            Text = str ?? throw new ArgumentNullException(nameof(str));
        }

        public NSAttributedString(string str, UIKit.UIStringAttributes attributes) : this(str)
        {
            if (attributes != null)
                foreach (var pair in attributes.Dictionary)
                    Attributes.Add(((NSString)pair.Key, pair.Value, new NSRange(0, str.Length)));
        }

        public NSAttributedString(NSAttributedString other)
        {
            Text = other.Text;
            Attributes.AddRange(other.Attributes);
        }

        public string Value => Text;

        public nint Length => Text.Length;

        public NSAttributedString Substring(nint start, nint len)
        {
            var sub = new NSAttributedString(Text.Substring((int)start, (int)len));
            foreach (var (key, value, range) in Attributes)
            {
                var from = Math.Max(range.Location, start);
                var to = Math.Min(range.Location + range.Length, start + len);
                if (to > from)
                    sub.Attributes.Add((key, value, new NSRange(from - start, to - from)));
            }
            return sub;
        }

        /// <summary>
        /// An index outside the string gives null here, while Foundation raises a range exception.
        /// </summary>
        public NSObject GetAttribute(NSString key, nint location)
            => Attributes.LastOrDefault(a => a.key == key && location >= a.range.Location && location < a.range.Location + a.range.Length).value;

        public override string Description => Text;

        public override string ToString() => Text;
    }

    public class NSMutableAttributedString : NSAttributedString
    {
        public NSMutableAttributedString() : base(string.Empty) { }
        public NSMutableAttributedString(string str) : base(str) { }
        public NSMutableAttributedString(string str, UIKit.UIStringAttributes attributes) : base(str, attributes) { }
        public NSMutableAttributedString(NSAttributedString other) : base(other) { }

        public void AddAttribute(NSString attributeName, NSObject value, NSRange range) => Attributes.Add((attributeName, value, range));

        public void AddAttributes(UIKit.UIStringAttributes attrs, NSRange range)
        {
            foreach (var pair in attrs.Dictionary)
                Attributes.Add(((NSString)pair.Key, pair.Value, range));
        }

        public void Append(NSAttributedString attrString)
        {
            var offset = Text.Length;
            Text += attrString.Text;
            foreach (var (key, value, range) in attrString.Attributes)
                Attributes.Add((key, value, new NSRange(range.Location + offset, range.Length)));
        }

        public void Insert(NSAttributedString attrString, nint location)
        {
            Text = Text.Insert((int)location, attrString.Text);
            for (var i = 0; i < Attributes.Count; i++)
            {
                var (key, value, range) = Attributes[i];
                if (range.Location >= location)
                    Attributes[i] = (key, value, new NSRange(range.Location + attrString.Length, range.Length));
                else if (range.Location + range.Length > location)
                    Attributes[i] = (key, value, new NSRange(range.Location, range.Length + attrString.Length));
            }
            foreach (var (key, value, range) in attrString.Attributes)
                Attributes.Add((key, value, new NSRange(range.Location + location, range.Length)));
        }

        /// <summary>
        /// Only the text changes here: attribute ranges stay where they were, while Foundation
        /// shifts and resizes them to follow the new characters.
        /// </summary>
        public void Replace(NSRange range, string newValue)
        {
            Text = Text.Remove((int)range.Location, (int)range.Length).Insert((int)range.Location, newValue);
        }
    }
}
