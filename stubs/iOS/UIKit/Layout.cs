// Stands in for Xamarin.iOS Auto Layout (NSLayoutConstraint, layout anchors, UILayoutGuide). A constraint keeps its
// items, attributes, relation, multiplier, constant and whether it is active; no layout engine solves them.
using System;
using System.Collections.Generic;
using System.Linq;
using Foundation;

namespace UIKit
{
    public enum NSLayoutAttribute : long
    {
        NoAttribute, Left, Right, Top, Bottom, Leading, Trailing, Width, Height, CenterX, CenterY, LastBaseline, Baseline = LastBaseline,
        FirstBaseline, LeftMargin, RightMargin, TopMargin, BottomMargin, LeadingMargin, TrailingMargin, CenterXWithinMargins, CenterYWithinMargins,
    }

    public enum NSLayoutRelation : long { LessThanOrEqual = -1, Equal, GreaterThanOrEqual }

    public enum UILayoutPriority
    {
        Required = 1000,
        DefaultHigh = 750,
        DefaultLow = 250,
        FittingSizeLevel = 50,
    }

    public partial class NSLayoutConstraint : NSObject
    {
        bool _active;

        public NSLayoutConstraint()
        {
        }

        public NSObject FirstItem { get; private set; }
        public NSLayoutAttribute FirstAttribute { get; private set; }
        public NSLayoutRelation Relation { get; private set; }
        public NSObject SecondItem { get; private set; }
        public NSLayoutAttribute SecondAttribute { get; private set; }
        public nfloat Multiplier { get; private set; } = 1;
        public virtual nfloat Constant { get; set; }
        public virtual float Priority { get; set; } = (float)UILayoutPriority.Required;
        public virtual string Identifier { get; set; }

        // An active constraint is held by the nearest common ancestor of its items, as the platform does.
        public virtual bool Active
        {
            get => _active;
            set
            {
                if (_active == value)
                    return;
                _active = value;
                var holder = CommonAncestor(FirstItem as UIView ?? (FirstItem as UILayoutGuide)?.OwningView,
                    SecondItem as UIView ?? (SecondItem as UILayoutGuide)?.OwningView);
                // A constraint whose items share no ancestor is still marked active here but held
                // by no view; UIKit instead throws when such a constraint is activated.
                if (holder == null)
                    return;
                if (value)
                    holder.AddConstraint(this);
                else
                    holder.RemoveConstraint(this);
            }
        }

        static UIView CommonAncestor(UIView a, UIView b)
        {
            if (a == null)
                return b;
            if (b == null)
                return a;
            for (var v = a; v != null; v = v.Superview)
                if (b.IsDescendantOfView(v))
                    return v;
            return null;
        }

        public static NSLayoutConstraint Create(NSObject view1, NSLayoutAttribute attribute1, NSLayoutRelation relation,
            NSObject view2, NSLayoutAttribute attribute2, nfloat multiplier, nfloat constant)
            => new NSLayoutConstraint
            {
                FirstItem = view1, FirstAttribute = attribute1, Relation = relation, SecondItem = view2,
                SecondAttribute = attribute2, Multiplier = multiplier, Constant = constant,
            };

        public static NSLayoutConstraint Create(NSObject view1, NSLayoutAttribute attribute1, NSLayoutRelation relation)
            => Create(view1, attribute1, relation, null, NSLayoutAttribute.NoAttribute, 1, 0);

        public static void ActivateConstraints(NSLayoutConstraint[] constraints)
        {
            foreach (var constraint in constraints)
                constraint.Active = true;
        }

        public static void DeactivateConstraints(NSLayoutConstraint[] constraints)
        {
            foreach (var constraint in constraints)
                constraint.Active = false;
        }
    }

    public partial class NSLayoutAnchor<AnchorType> : NSObject where AnchorType : NSObject
    {
        internal NSLayoutAnchor(NSObject item, NSLayoutAttribute attribute)
        {
            Item = item;
            Attribute = attribute;
        }

        internal NSObject Item { get; }
        internal NSLayoutAttribute Attribute { get; }

        NSLayoutConstraint Make(NSLayoutRelation relation, NSLayoutAnchor<AnchorType> anchor, nfloat constant)
            => NSLayoutConstraint.Create(Item, Attribute, relation, anchor?.Item, anchor?.Attribute ?? NSLayoutAttribute.NoAttribute, 1, constant);

        public NSLayoutConstraint ConstraintEqualTo(NSLayoutAnchor<AnchorType> anchor) => Make(NSLayoutRelation.Equal, anchor, 0);
        public NSLayoutConstraint ConstraintEqualTo(NSLayoutAnchor<AnchorType> anchor, nfloat constant) => Make(NSLayoutRelation.Equal, anchor, constant);
        public NSLayoutConstraint ConstraintGreaterThanOrEqualTo(NSLayoutAnchor<AnchorType> anchor) => Make(NSLayoutRelation.GreaterThanOrEqual, anchor, 0);
        public NSLayoutConstraint ConstraintGreaterThanOrEqualTo(NSLayoutAnchor<AnchorType> anchor, nfloat constant) => Make(NSLayoutRelation.GreaterThanOrEqual, anchor, constant);
        public NSLayoutConstraint ConstraintLessThanOrEqualTo(NSLayoutAnchor<AnchorType> anchor) => Make(NSLayoutRelation.LessThanOrEqual, anchor, 0);
        public NSLayoutConstraint ConstraintLessThanOrEqualTo(NSLayoutAnchor<AnchorType> anchor, nfloat constant) => Make(NSLayoutRelation.LessThanOrEqual, anchor, constant);
    }

    public class NSLayoutXAxisAnchor : NSLayoutAnchor<NSLayoutXAxisAnchor>
    {
        internal NSLayoutXAxisAnchor(NSObject item, NSLayoutAttribute attribute) : base(item, attribute) { }
    }

    public class NSLayoutYAxisAnchor : NSLayoutAnchor<NSLayoutYAxisAnchor>
    {
        internal NSLayoutYAxisAnchor(NSObject item, NSLayoutAttribute attribute) : base(item, attribute) { }
    }

    public class NSLayoutDimension : NSLayoutAnchor<NSLayoutDimension>
    {
        internal NSLayoutDimension(NSObject item, NSLayoutAttribute attribute) : base(item, attribute) { }

        public NSLayoutConstraint ConstraintEqualTo(nfloat constant)
            => NSLayoutConstraint.Create(Item, Attribute, NSLayoutRelation.Equal, null, NSLayoutAttribute.NoAttribute, 1, constant);

        public NSLayoutConstraint ConstraintGreaterThanOrEqualTo(nfloat constant)
            => NSLayoutConstraint.Create(Item, Attribute, NSLayoutRelation.GreaterThanOrEqual, null, NSLayoutAttribute.NoAttribute, 1, constant);

        public NSLayoutConstraint ConstraintLessThanOrEqualTo(nfloat constant)
            => NSLayoutConstraint.Create(Item, Attribute, NSLayoutRelation.LessThanOrEqual, null, NSLayoutAttribute.NoAttribute, 1, constant);

        public NSLayoutConstraint ConstraintEqualTo(NSLayoutDimension anchor, nfloat multiplier)
            => NSLayoutConstraint.Create(Item, Attribute, NSLayoutRelation.Equal, anchor.Item, anchor.Attribute, multiplier, 0);
    }

    public partial class UILayoutGuide : NSObject
    {
        internal UILayoutGuide(UIView owningView)
        {
            OwningView = owningView;
        }

        public UIView OwningView { get; }
        public NSLayoutXAxisAnchor LeadingAnchor => new NSLayoutXAxisAnchor(this, NSLayoutAttribute.Leading);
        public NSLayoutXAxisAnchor TrailingAnchor => new NSLayoutXAxisAnchor(this, NSLayoutAttribute.Trailing);
        public NSLayoutXAxisAnchor LeftAnchor => new NSLayoutXAxisAnchor(this, NSLayoutAttribute.Left);
        public NSLayoutXAxisAnchor RightAnchor => new NSLayoutXAxisAnchor(this, NSLayoutAttribute.Right);
        public NSLayoutXAxisAnchor CenterXAnchor => new NSLayoutXAxisAnchor(this, NSLayoutAttribute.CenterX);
        public NSLayoutYAxisAnchor TopAnchor => new NSLayoutYAxisAnchor(this, NSLayoutAttribute.Top);
        public NSLayoutYAxisAnchor BottomAnchor => new NSLayoutYAxisAnchor(this, NSLayoutAttribute.Bottom);
        public NSLayoutYAxisAnchor CenterYAnchor => new NSLayoutYAxisAnchor(this, NSLayoutAttribute.CenterY);
        public NSLayoutDimension WidthAnchor => new NSLayoutDimension(this, NSLayoutAttribute.Width);
        public NSLayoutDimension HeightAnchor => new NSLayoutDimension(this, NSLayoutAttribute.Height);
    }

    public partial class UIView
    {
        // The app adds and removes its Cirrious fluent layouts through these (see Cirrious/FluentLayouts.cs).
        public void AddConstraints(params Cirrious.FluentLayouts.Touch.FluentLayout[] fluentLayouts)
            => AddConstraints(fluentLayouts.Where(l => l != null).SelectMany(l => l.ToLayoutConstraints()).ToArray());

        public void AddConstraints(IEnumerable<Cirrious.FluentLayouts.Touch.FluentLayout> fluentLayouts)
            => AddConstraints(fluentLayouts.ToArray());

        public void AddConstraints(params IEnumerable<Cirrious.FluentLayouts.Touch.FluentLayout>[] fluentLayouts)
            => AddConstraints(fluentLayouts.Where(l => l != null).SelectMany(l => l).ToArray());

        public void RemoveConstraints(params Cirrious.FluentLayouts.Touch.FluentLayout[] fluentLayouts)
            => RemoveConstraints(fluentLayouts.Where(l => l != null).SelectMany(l => l.ToLayoutConstraints()).ToArray());

        public void RemoveConstraints(IEnumerable<Cirrious.FluentLayouts.Touch.FluentLayout> fluentLayouts)
            => RemoveConstraints(fluentLayouts.ToArray());

        readonly Dictionary<UILayoutConstraintAxis, float> _contentHuggingPriorities = new Dictionary<UILayoutConstraintAxis, float>();

        public float ContentHuggingPriority(UILayoutConstraintAxis axis)
            => _contentHuggingPriorities.TryGetValue(axis, out var priority) ? priority : (float)UILayoutPriority.DefaultLow;

        public void SetContentHuggingPriority(float priority, UILayoutConstraintAxis axis) => _contentHuggingPriorities[axis] = priority;

        UILayoutGuide _safeArea;

        public UILayoutGuide SafeAreaLayoutGuide => _safeArea ??= new UILayoutGuide(this);
        /// <summary>
        /// Always zero in this stub; UIKit reports the insets of the device edges and of any bars
        /// covering the view once the view is in a window.
        /// </summary>
        public virtual UIEdgeInsets SafeAreaInsets => UIEdgeInsets.Zero;
        public NSLayoutXAxisAnchor LeadingAnchor => new NSLayoutXAxisAnchor(this, NSLayoutAttribute.Leading);
        public NSLayoutXAxisAnchor TrailingAnchor => new NSLayoutXAxisAnchor(this, NSLayoutAttribute.Trailing);
        public NSLayoutXAxisAnchor LeftAnchor => new NSLayoutXAxisAnchor(this, NSLayoutAttribute.Left);
        public NSLayoutXAxisAnchor RightAnchor => new NSLayoutXAxisAnchor(this, NSLayoutAttribute.Right);
        public NSLayoutXAxisAnchor CenterXAnchor => new NSLayoutXAxisAnchor(this, NSLayoutAttribute.CenterX);
        public NSLayoutYAxisAnchor TopAnchor => new NSLayoutYAxisAnchor(this, NSLayoutAttribute.Top);
        public NSLayoutYAxisAnchor BottomAnchor => new NSLayoutYAxisAnchor(this, NSLayoutAttribute.Bottom);
        public NSLayoutYAxisAnchor CenterYAnchor => new NSLayoutYAxisAnchor(this, NSLayoutAttribute.CenterY);
        public NSLayoutDimension WidthAnchor => new NSLayoutDimension(this, NSLayoutAttribute.Width);
        public NSLayoutDimension HeightAnchor => new NSLayoutDimension(this, NSLayoutAttribute.Height);
    }
}
