// Stands in for Cirrious.FluentLayouts.Touch, the fluent Auto Layout helpers the app builds its constraints with:
// view.Attribute().Relation(constant).AttributeOf(other).Plus/Minus/WithMultiplier, the At*Of/Below/WithSame*
// shorthands (also chained on one view: view.AtTopOf(a).AtLeadingOf(b)), and UIView.AddConstraints/RemoveConstraints
// over them. Each FluentLayout becomes one NSLayoutConstraint; a chain gives one for each of its links.
using System;
using System.Collections.Generic;
using System.Linq;
using Foundation;
using UIKit;

namespace Cirrious.FluentLayouts.Touch
{
    public class UIViewAndLayoutAttribute
    {
        public UIViewAndLayoutAttribute(UIView view, NSLayoutAttribute attribute)
        {
            View = view;
            Attribute = attribute;
        }

        internal UIViewAndLayoutAttribute(FluentLayout previous, NSLayoutAttribute attribute) : this(previous.View, attribute)
        {
            Previous = previous;
        }

        public UIView View { get; }
        public NSLayoutAttribute Attribute { get; }
        internal FluentLayout Previous { get; }

        FluentLayout Make(NSLayoutRelation relation, double constant) => new FluentLayout(View, Attribute, relation, (nfloat)constant) { Previous = Previous };

        public FluentLayout EqualTo(double constant = 0) => Make(NSLayoutRelation.Equal, constant);
        public FluentLayout GreaterThanOrEqualTo(double constant = 0) => Make(NSLayoutRelation.GreaterThanOrEqual, constant);
        public FluentLayout LessThanOrEqualTo(double constant = 0) => Make(NSLayoutRelation.LessThanOrEqual, constant);
    }

    public class FluentLayout
    {
        NSLayoutConstraint _constraint;
        nfloat _constant;
        float _priority = (float)UILayoutPriority.Required;
        bool _active = true;

        public FluentLayout(UIView view, NSLayoutAttribute attribute, NSLayoutRelation relation, nfloat constant)
        {
            View = view;
            Attribute = attribute;
            Relation = relation;
            _constant = constant;
            Multiplier = 1;
            SecondAttribute = NSLayoutAttribute.NoAttribute;
        }

        public UIView View { get; }
        public NSLayoutAttribute Attribute { get; }
        public NSLayoutRelation Relation { get; }

        // The layouts chained before this one on the same view.
        internal FluentLayout Previous { get; set; }
        public NSObject SecondItem { get; private set; }
        public NSLayoutAttribute SecondAttribute { get; private set; }
        public nfloat Multiplier { get; private set; }

        public nfloat Constant
        {
            get => _constant;
            set
            {
                _constant = value;
                if (_constraint != null)
                    _constraint.Constant = value;
            }
        }

        public bool Active
        {
            get => _active;
            set
            {
                _active = value;
                if (_constraint != null)
                    _constraint.Active = value;
            }
        }

        public float Priority => _priority;

        public FluentLayout Plus(double constant)
        {
            Constant += (nfloat)constant;
            return this;
        }

        public FluentLayout Minus(double constant)
        {
            Constant -= (nfloat)constant;
            return this;
        }

        public FluentLayout WithMultiplier(double multiplier)
        {
            Multiplier = (nfloat)multiplier;
            return this;
        }

        public FluentLayout SetPriority(float priority)
        {
            _priority = priority;
            if (_constraint != null)
                _constraint.Priority = priority;
            return this;
        }

        public FluentLayout SetPriority(UILayoutPriority priority) => SetPriority((float)priority);

        internal FluentLayout Of(NSObject item, NSLayoutAttribute attribute)
        {
            SecondItem = item;
            SecondAttribute = attribute;
            return this;
        }

        public FluentLayout LeftOf(UIView view) => Of(view, NSLayoutAttribute.Left);
        public FluentLayout RightOf(UIView view) => Of(view, NSLayoutAttribute.Right);
        public FluentLayout TopOf(UIView view) => Of(view, NSLayoutAttribute.Top);
        public FluentLayout BottomOf(UIView view) => Of(view, NSLayoutAttribute.Bottom);
        public FluentLayout LeadingOf(UIView view) => Of(view, NSLayoutAttribute.Leading);
        public FluentLayout TrailingOf(UIView view) => Of(view, NSLayoutAttribute.Trailing);
        public FluentLayout WidthOf(UIView view) => Of(view, NSLayoutAttribute.Width);
        public FluentLayout HeightOf(UIView view) => Of(view, NSLayoutAttribute.Height);
        public FluentLayout CenterXOf(UIView view) => Of(view, NSLayoutAttribute.CenterX);
        public FluentLayout CenterYOf(UIView view) => Of(view, NSLayoutAttribute.CenterY);
        public FluentLayout TrailingMarginOf(UIView view) => Of(view, NSLayoutAttribute.TrailingMargin);
        public FluentLayout LeadingMarginOf(UIView view) => Of(view, NSLayoutAttribute.LeadingMargin);

        // The constraint this layout stands for, made once.
        public NSLayoutConstraint ToLayoutConstraint()
        {
            if (_constraint == null)
            {
                _constraint = NSLayoutConstraint.Create(View, Attribute, Relation, SecondItem, SecondAttribute, Multiplier, Constant);
                _constraint.Priority = _priority;
            }
            return _constraint;
        }

        // The constraints of the whole chain, first link first.
        public IEnumerable<NSLayoutConstraint> ToLayoutConstraints()
        {
            if (Previous != null)
                foreach (var constraint in Previous.ToLayoutConstraints())
                    yield return constraint;
            yield return ToLayoutConstraint();
        }
    }

    public static class FluentLayoutExtensions
    {
        public static void SubviewsDoNotTranslateAutoresizingMaskIntoConstraints(this UIView view)
        {
            foreach (var subview in view.Subviews)
                subview.TranslatesAutoresizingMaskIntoConstraints = false;
        }

        public static UIViewAndLayoutAttribute Left(this UIView view) => new UIViewAndLayoutAttribute(view, NSLayoutAttribute.Left);
        public static UIViewAndLayoutAttribute Right(this UIView view) => new UIViewAndLayoutAttribute(view, NSLayoutAttribute.Right);
        public static UIViewAndLayoutAttribute Top(this UIView view) => new UIViewAndLayoutAttribute(view, NSLayoutAttribute.Top);
        public static UIViewAndLayoutAttribute Bottom(this UIView view) => new UIViewAndLayoutAttribute(view, NSLayoutAttribute.Bottom);
        public static UIViewAndLayoutAttribute Leading(this UIView view) => new UIViewAndLayoutAttribute(view, NSLayoutAttribute.Leading);
        public static UIViewAndLayoutAttribute Trailing(this UIView view) => new UIViewAndLayoutAttribute(view, NSLayoutAttribute.Trailing);
        public static UIViewAndLayoutAttribute Width(this UIView view) => new UIViewAndLayoutAttribute(view, NSLayoutAttribute.Width);
        public static UIViewAndLayoutAttribute Height(this UIView view) => new UIViewAndLayoutAttribute(view, NSLayoutAttribute.Height);
        public static UIViewAndLayoutAttribute CenterX(this UIView view) => new UIViewAndLayoutAttribute(view, NSLayoutAttribute.CenterX);
        public static UIViewAndLayoutAttribute CenterY(this UIView view) => new UIViewAndLayoutAttribute(view, NSLayoutAttribute.CenterY);
        public static UIViewAndLayoutAttribute Baseline(this UIView view) => new UIViewAndLayoutAttribute(view, NSLayoutAttribute.Baseline);

        public static UIViewAndLayoutAttribute Left(this FluentLayout layout) => new UIViewAndLayoutAttribute(layout, NSLayoutAttribute.Left);
        public static UIViewAndLayoutAttribute Right(this FluentLayout layout) => new UIViewAndLayoutAttribute(layout, NSLayoutAttribute.Right);
        public static UIViewAndLayoutAttribute Top(this FluentLayout layout) => new UIViewAndLayoutAttribute(layout, NSLayoutAttribute.Top);
        public static UIViewAndLayoutAttribute Bottom(this FluentLayout layout) => new UIViewAndLayoutAttribute(layout, NSLayoutAttribute.Bottom);
        public static UIViewAndLayoutAttribute Leading(this FluentLayout layout) => new UIViewAndLayoutAttribute(layout, NSLayoutAttribute.Leading);
        public static UIViewAndLayoutAttribute Trailing(this FluentLayout layout) => new UIViewAndLayoutAttribute(layout, NSLayoutAttribute.Trailing);
        public static UIViewAndLayoutAttribute Width(this FluentLayout layout) => new UIViewAndLayoutAttribute(layout, NSLayoutAttribute.Width);
        public static UIViewAndLayoutAttribute Height(this FluentLayout layout) => new UIViewAndLayoutAttribute(layout, NSLayoutAttribute.Height);
        public static UIViewAndLayoutAttribute CenterX(this FluentLayout layout) => new UIViewAndLayoutAttribute(layout, NSLayoutAttribute.CenterX);
        public static UIViewAndLayoutAttribute CenterY(this FluentLayout layout) => new UIViewAndLayoutAttribute(layout, NSLayoutAttribute.CenterY);

    }

    public static class AdvancedFluentLayoutExtensions
    {
        static nfloat P(double? padding) => (nfloat)(padding ?? 0);

        public static FluentLayout AtTopOf(this UIView view, UIView parentView, double? padding = null) => view.Top().EqualTo(P(padding)).TopOf(parentView);
        public static FluentLayout AtBottomOf(this UIView view, UIView parentView, double? padding = null) => view.Bottom().EqualTo(-P(padding)).BottomOf(parentView);
        public static FluentLayout AtLeftOf(this UIView view, UIView parentView, double? padding = null) => view.Left().EqualTo(P(padding)).LeftOf(parentView);
        public static FluentLayout AtRightOf(this UIView view, UIView parentView, double? padding = null) => view.Right().EqualTo(-P(padding)).RightOf(parentView);
        public static FluentLayout AtLeadingOf(this UIView view, UIView parentView, double? padding = null) => view.Leading().EqualTo(P(padding)).LeadingOf(parentView);
        public static FluentLayout AtTrailingOf(this UIView view, UIView parentView, double? padding = null) => view.Trailing().EqualTo(-P(padding)).TrailingOf(parentView);
        public static FluentLayout Below(this UIView view, UIView previous, double? padding = null) => view.Top().EqualTo(P(padding)).BottomOf(previous);
        public static FluentLayout Above(this UIView view, UIView next, double? padding = null) => view.Bottom().EqualTo(-P(padding)).TopOf(next);
        public static FluentLayout ToRightOf(this UIView view, UIView previous, double? padding = null) => view.Left().EqualTo(P(padding)).RightOf(previous);
        public static FluentLayout ToLeftOf(this UIView view, UIView next, double? padding = null) => view.Right().EqualTo(-P(padding)).LeftOf(next);
        public static FluentLayout ToLeadingOf(this UIView view, UIView next, double? padding = null) => view.Trailing().EqualTo(-P(padding)).LeadingOf(next);
        public static FluentLayout ToTrailingOf(this UIView view, UIView previous, double? padding = null) => view.Leading().EqualTo(P(padding)).TrailingOf(previous);
        public static FluentLayout WithSameLeft(this UIView view, UIView other) => view.Left().EqualTo().LeftOf(other);
        public static FluentLayout WithSameRight(this UIView view, UIView other) => view.Right().EqualTo().RightOf(other);
        public static FluentLayout WithSameTop(this UIView view, UIView other) => view.Top().EqualTo().TopOf(other);
        public static FluentLayout WithSameBottom(this UIView view, UIView other) => view.Bottom().EqualTo().BottomOf(other);
        public static FluentLayout WithSameWidth(this UIView view, UIView other) => view.Width().EqualTo().WidthOf(other);
        public static FluentLayout WithSameHeight(this UIView view, UIView other) => view.Height().EqualTo().HeightOf(other);
        public static FluentLayout WithSameCenterX(this UIView view, UIView other) => view.CenterX().EqualTo().CenterXOf(other);
        public static FluentLayout WithSameCenterY(this UIView view, UIView other) => view.CenterY().EqualTo().CenterYOf(other);

        public static IEnumerable<FluentLayout> FullSizeOf(this UIView view, UIView parentView, double? padding = null)
            => new[] { view.AtTopOf(parentView, padding), view.AtBottomOf(parentView, padding), view.AtLeftOf(parentView, padding), view.AtRightOf(parentView, padding) };

        // The same shorthands chained after another layout of the same view.
        static FluentLayout Chain(FluentLayout previous, FluentLayout next)
        {
            next.Previous = previous;
            return next;
        }

        public static FluentLayout AtTopOf(this FluentLayout layout, UIView parentView, double? padding = null) => Chain(layout, layout.View.AtTopOf(parentView, padding));
        public static FluentLayout AtBottomOf(this FluentLayout layout, UIView parentView, double? padding = null) => Chain(layout, layout.View.AtBottomOf(parentView, padding));
        public static FluentLayout AtLeftOf(this FluentLayout layout, UIView parentView, double? padding = null) => Chain(layout, layout.View.AtLeftOf(parentView, padding));
        public static FluentLayout AtRightOf(this FluentLayout layout, UIView parentView, double? padding = null) => Chain(layout, layout.View.AtRightOf(parentView, padding));
        public static FluentLayout AtLeadingOf(this FluentLayout layout, UIView parentView, double? padding = null) => Chain(layout, layout.View.AtLeadingOf(parentView, padding));
        public static FluentLayout AtTrailingOf(this FluentLayout layout, UIView parentView, double? padding = null) => Chain(layout, layout.View.AtTrailingOf(parentView, padding));
        public static FluentLayout Below(this FluentLayout layout, UIView previous, double? padding = null) => Chain(layout, layout.View.Below(previous, padding));
        public static FluentLayout Above(this FluentLayout layout, UIView next, double? padding = null) => Chain(layout, layout.View.Above(next, padding));
        public static FluentLayout ToRightOf(this FluentLayout layout, UIView previous, double? padding = null) => Chain(layout, layout.View.ToRightOf(previous, padding));
        public static FluentLayout ToLeftOf(this FluentLayout layout, UIView next, double? padding = null) => Chain(layout, layout.View.ToLeftOf(next, padding));
        public static FluentLayout ToLeadingOf(this FluentLayout layout, UIView next, double? padding = null) => Chain(layout, layout.View.ToLeadingOf(next, padding));
        public static FluentLayout ToTrailingOf(this FluentLayout layout, UIView previous, double? padding = null) => Chain(layout, layout.View.ToTrailingOf(previous, padding));
        public static FluentLayout WithSameLeft(this FluentLayout layout, UIView other) => Chain(layout, layout.View.WithSameLeft(other));
        public static FluentLayout WithSameRight(this FluentLayout layout, UIView other) => Chain(layout, layout.View.WithSameRight(other));
        public static FluentLayout WithSameTop(this FluentLayout layout, UIView other) => Chain(layout, layout.View.WithSameTop(other));
        public static FluentLayout WithSameBottom(this FluentLayout layout, UIView other) => Chain(layout, layout.View.WithSameBottom(other));
        public static FluentLayout WithSameWidth(this FluentLayout layout, UIView other) => Chain(layout, layout.View.WithSameWidth(other));
        public static FluentLayout WithSameHeight(this FluentLayout layout, UIView other) => Chain(layout, layout.View.WithSameHeight(other));
        public static FluentLayout WithSameCenterX(this FluentLayout layout, UIView other) => Chain(layout, layout.View.WithSameCenterX(other));
        public static FluentLayout WithSameCenterY(this FluentLayout layout, UIView other) => Chain(layout, layout.View.WithSameCenterY(other));
    }

    public static class FluentLayoutAnchorExtensions
    {
        public static FluentLayout AtBottomOfSafeArea(this UIView view, UIView parentView, double? padding = null)
            => view.Bottom().EqualTo(-(padding ?? 0)).Of(parentView.SafeAreaLayoutGuide, NSLayoutAttribute.Bottom);

        public static FluentLayout AtTopOfSafeArea(this UIView view, UIView parentView, double? padding = null)
            => view.Top().EqualTo(padding ?? 0).Of(parentView.SafeAreaLayoutGuide, NSLayoutAttribute.Top);
    }
}
