// Stands in for Cirrious.FluentLayouts.Touch, the fluent Auto Layout helpers the app builds its constraints with:
// view.Attribute().Relation(constant).AttributeOf(other).Plus/Minus/WithMultiplier, the At*Of/Below/WithSame*
// shorthands, and UIView.AddConstraints/RemoveConstraints over them. Each FluentLayout becomes one NSLayoutConstraint.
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

        public UIView View { get; }
        public NSLayoutAttribute Attribute { get; }

        public FluentLayout EqualTo(nfloat constant = default) => new FluentLayout(View, Attribute, NSLayoutRelation.Equal, constant);
        public FluentLayout GreaterThanOrEqualTo(nfloat constant = default) => new FluentLayout(View, Attribute, NSLayoutRelation.GreaterThanOrEqual, constant);
        public FluentLayout LessThanOrEqualTo(nfloat constant = default) => new FluentLayout(View, Attribute, NSLayoutRelation.LessThanOrEqual, constant);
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

        public FluentLayout Plus(nfloat constant)
        {
            Constant += constant;
            return this;
        }

        public FluentLayout Minus(nfloat constant)
        {
            Constant -= constant;
            return this;
        }

        public FluentLayout WithMultiplier(nfloat multiplier)
        {
            Multiplier = multiplier;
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

        public IEnumerable<NSLayoutConstraint> ToLayoutConstraints()
        {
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

        public static void AddConstraints(this UIView view, params FluentLayout[] fluentLayouts)
            => view.AddConstraints(fluentLayouts.Where(l => l != null).Select(l => l.ToLayoutConstraint()).ToArray());

        public static void AddConstraints(this UIView view, IEnumerable<FluentLayout> fluentLayouts)
            => view.AddConstraints(fluentLayouts.ToArray());

        public static void AddConstraints(this UIView view, params IEnumerable<FluentLayout>[] fluentLayouts)
            => view.AddConstraints(fluentLayouts.Where(l => l != null).SelectMany(l => l).ToArray());

        public static void RemoveConstraints(this UIView view, params FluentLayout[] fluentLayouts)
            => view.RemoveConstraints(fluentLayouts.Where(l => l != null).Select(l => l.ToLayoutConstraint()).ToArray());

        public static void RemoveConstraints(this UIView view, IEnumerable<FluentLayout> fluentLayouts)
            => view.RemoveConstraints(fluentLayouts.ToArray());
    }

    public static class AdvancedFluentLayoutExtensions
    {
        public static FluentLayout AtTopOf(this UIView view, UIView parentView, nfloat padding = default)
            => view.Top().EqualTo(padding).TopOf(parentView);

        public static FluentLayout AtBottomOf(this UIView view, UIView parentView, nfloat padding = default)
            => view.Bottom().EqualTo(-padding).BottomOf(parentView);

        public static FluentLayout AtLeftOf(this UIView view, UIView parentView, nfloat padding = default)
            => view.Left().EqualTo(padding).LeftOf(parentView);

        public static FluentLayout AtRightOf(this UIView view, UIView parentView, nfloat padding = default)
            => view.Right().EqualTo(-padding).RightOf(parentView);

        public static FluentLayout AtLeadingOf(this UIView view, UIView parentView, nfloat padding = default)
            => view.Leading().EqualTo(padding).LeadingOf(parentView);

        public static FluentLayout AtTrailingOf(this UIView view, UIView parentView, nfloat padding = default)
            => view.Trailing().EqualTo(-padding).TrailingOf(parentView);

        public static FluentLayout Below(this UIView view, UIView previous, nfloat padding = default)
            => view.Top().EqualTo(padding).BottomOf(previous);

        public static FluentLayout Above(this UIView view, UIView next, nfloat padding = default)
            => view.Bottom().EqualTo(-padding).TopOf(next);

        public static FluentLayout ToRightOf(this UIView view, UIView previous, nfloat padding = default)
            => view.Left().EqualTo(padding).RightOf(previous);

        public static FluentLayout ToLeftOf(this UIView view, UIView next, nfloat padding = default)
            => view.Right().EqualTo(-padding).LeftOf(next);

        public static FluentLayout ToLeadingOf(this UIView view, UIView next, nfloat padding = default)
            => view.Trailing().EqualTo(-padding).LeadingOf(next);

        public static FluentLayout ToTrailingOf(this UIView view, UIView previous, nfloat padding = default)
            => view.Leading().EqualTo(padding).TrailingOf(previous);

        public static FluentLayout WithSameLeft(this UIView view, UIView other) => view.Left().EqualTo().LeftOf(other);
        public static FluentLayout WithSameRight(this UIView view, UIView other) => view.Right().EqualTo().RightOf(other);
        public static FluentLayout WithSameTop(this UIView view, UIView other) => view.Top().EqualTo().TopOf(other);
        public static FluentLayout WithSameBottom(this UIView view, UIView other) => view.Bottom().EqualTo().BottomOf(other);
        public static FluentLayout WithSameWidth(this UIView view, UIView other) => view.Width().EqualTo().WidthOf(other);
        public static FluentLayout WithSameHeight(this UIView view, UIView other) => view.Height().EqualTo().HeightOf(other);
        public static FluentLayout WithSameCenterX(this UIView view, UIView other) => view.CenterX().EqualTo().CenterXOf(other);
        public static FluentLayout WithSameCenterY(this UIView view, UIView other) => view.CenterY().EqualTo().CenterYOf(other);

        public static IEnumerable<FluentLayout> FullSizeOf(this UIView view, UIView parentView, nfloat padding = default)
        {
            return new[]
            {
                view.AtTopOf(parentView, padding),
                view.AtBottomOf(parentView, padding),
                view.AtLeftOf(parentView, padding),
                view.AtRightOf(parentView, padding),
            };
        }
    }

    public static class FluentLayoutAnchorExtensions
    {
        public static FluentLayout AtBottomOfSafeArea(this UIView view, UIView parentView, nfloat padding = default)
            => view.Bottom().EqualTo(-padding).Of(parentView.SafeAreaLayoutGuide, NSLayoutAttribute.Bottom);

        public static FluentLayout AtTopOfSafeArea(this UIView view, UIView parentView, nfloat padding = default)
            => view.Top().EqualTo(padding).Of(parentView.SafeAreaLayoutGuide, NSLayoutAttribute.Top);
    }
}
