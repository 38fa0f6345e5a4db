// Stand-in for Android.Text, Android.Text.Method and Android.Text.Style (Mono.Android): spannable text (the text with
// its spans), editable text, input types, text-change event arguments, movement and password methods, and the
// clickable and colour spans.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
        ClassNumber = 2,
        ClassPhone = 3,
        TextVariationEmailAddress = 32,
        TextVariationPassword = 128,
        TextVariationVisiblePassword = 144,
        NumberFlagDecimal = 8192,
        TextFlagNoSuggestions = 524288,
    }

    public enum SpanTypes
    {
        ExclusiveExclusive = 33,
        InclusiveExclusive = 17,
        InclusiveInclusive = 18,
    }

    [Register("android/text/Spanned", "", "")]
    public interface ISpanned : Java.Lang.ICharSequence
    {
    }

    [Register("android/text/Spannable", "", "")]
    public interface ISpannable : ISpanned
    {
        void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags);
    }

    [Register("android/text/Editable", "", "")]
    public interface IEditable : ISpannable
    {
    }

    /// <summary>A text with spans on ranges of it.</summary>
    [Register("android/text/SpannableString", DoNotGenerateAcw = true)]
    public class SpannableString : Java.Lang.Object, ISpannable
    {
        readonly string text;
        readonly List<Span> spans = new List<Span>();

        public SpannableString(string source)
        {
            text = source ?? string.Empty;
        }

        public SpannableString(Java.Lang.ICharSequence source) : this(source?.ToString()) { }

        public int Length() => text.Length;

        public char CharAt(int index) => text[index];

        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            if (start < 0 || end > text.Length || start > end)
                throw new IndexOutOfRangeException($"setSpan ({start} ... {end}) ends beyond length {text.Length}");
            // The flags are not kept, and no method gives the spans back, unlike the real class's
            // getSpans.
            spans.Add(new Span(what, start, end));
        }

        public IEnumerator<char> GetEnumerator() => text.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        public override string ToString() => text;

        public sealed class Span
        {
            public Span(Java.Lang.Object what, int start, int end)
            {
                What = what;
                Start = start;
                End = end;
            }

            public Java.Lang.Object What { get; }
            public int Start { get; }
            public int End { get; }
        }
    }

    [Register("android/text/SpannableStringBuilder", DoNotGenerateAcw = true)]
    public class Editable : SpannableString, IEditable
    {
        /// <summary>
        /// Has no way to edit the text, unlike the real SpannableStringBuilder, which can append,
        /// insert, replace and delete.
        /// </summary>
        public Editable(string source) : base(source) { }
    }

    [Register("android/text/TextPaint", DoNotGenerateAcw = true)]
    public class TextPaint : Java.Lang.Object
    {
        public bool UnderlineText { get; set; }
        public int Color { get; set; }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after)
        {
            Text = text;
            Start = start;
            BeforeCount = before;
            AfterCount = after;
        }

        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable)
        {
            Editable = editable;
        }

        public IEditable Editable { get; }
    }
}

namespace Android.Text.Method
{
    [Register("android/text/method/MovementMethod", "", "")]
    public interface IMovementMethod : IJavaObject
    {
    }

    [Register("android/text/method/TransformationMethod", "", "")]
    public interface ITransformationMethod : IJavaObject
    {
        Java.Lang.ICharSequence GetTransformationFormatted(Java.Lang.ICharSequence source, View view);
    }

    [Register("android/text/method/LinkMovementMethod", DoNotGenerateAcw = true)]
    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public LinkMovementMethod() { }

        public static IMovementMethod Instance { get; } = new LinkMovementMethod();
    }

    /// <summary>Shows each character of a password as a dot.</summary>
    [Register("android/text/method/PasswordTransformationMethod", DoNotGenerateAcw = true)]
    public class PasswordTransformationMethod : Java.Lang.Object, ITransformationMethod
    {
        public PasswordTransformationMethod() { }

        public static PasswordTransformationMethod Instance { get; } = new PasswordTransformationMethod();

        public virtual Java.Lang.ICharSequence GetTransformationFormatted(Java.Lang.ICharSequence source, View view) =>
            new Java.Lang.String(new string('\u2022', source?.ToString().Length ?? 0));
    }
}

namespace Android.Text.Style
{
    [Register("android/text/style/CharacterStyle", DoNotGenerateAcw = true)]
    public abstract class CharacterStyle : Java.Lang.Object
    {
        public virtual void UpdateDrawState(TextPaint tp) { }
    }

    /// <summary>A span the user can tap; the host delivers a tap by calling OnClick.</summary>
    [Register("android/text/style/ClickableSpan", DoNotGenerateAcw = true)]
    public abstract class ClickableSpan : CharacterStyle
    {
        /// <summary>
        /// Inherits an empty UpdateDrawState, while the real ClickableSpan underlines its text and
        /// paints it in the link colour.
        /// </summary>
        protected ClickableSpan() { }

        public abstract void OnClick(View widget);
    }

    [Register("android/text/style/ForegroundColorSpan", DoNotGenerateAcw = true)]
    public class ForegroundColorSpan : CharacterStyle
    {
        public ForegroundColorSpan(Android.Graphics.Color color)
        {
            ForegroundColor = color;
        }

        public Android.Graphics.Color ForegroundColor { get; }
    }
}
