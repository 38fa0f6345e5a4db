// Stands in for Xamarin.iOS UIKit.UIResponder, UIView and UIAppearance. There is no screen: a view keeps its
// frame, subviews, constraints and the properties set on it; drawing does nothing. A view's layout (LayoutSubviews) runs
// when it is pending, from LayoutIfNeeded or the host's layout pass after each turn of the main thread.
using System;
using System.Collections.Generic;
using System.Linq;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit
{
    public partial class UIResponder : NSObject
    {
        public UIResponder()
        {
        }

        protected UIResponder(NSObjectFlag t) : base(t)
        {
        }

        protected internal UIResponder(NativeHandle handle) : base(handle)
        {
        }

        public virtual bool IsFirstResponder => UIApplication.FirstResponder == this;

        public virtual bool BecomeFirstResponder()
        {
            UIApplication.FirstResponder = this;
            return true;
        }

        public virtual bool ResignFirstResponder()
        {
            if (UIApplication.FirstResponder == this)
                UIApplication.FirstResponder = null;
            return true;
        }

        public virtual UIView InputView { get; set; }
    }

    public partial class UIAppearance : NSObject
    {
        protected internal UIAppearance(NativeHandle handle) : base(handle)
        {
        }

        public static IntPtr GetAppearance(IntPtr classHandle, params Type[] whenFoundIn) => Runtime.NewHandle();

        public static IntPtr GetAppearance(IntPtr classHandle, UITraitCollection traits) => Runtime.NewHandle();

        public static IntPtr GetAppearance(IntPtr classHandle, UITraitCollection traits, params Type[] whenFoundIn) => Runtime.NewHandle();
    }

    public partial class UITraitCollection : NSObject
    {
    }

    public partial class UIView : UIResponder
    {
        readonly List<UIView> _subviews = new List<UIView>();
        readonly List<NSLayoutConstraint> _constraints = new List<NSLayoutConstraint>();
        CGRect _frame;
        bool _needsLayout = true;

        public UIView()
        {
            Layer = new CALayer();
        }

        public UIView(CGRect frame) : this()
        {
            _frame = frame;
        }

        protected UIView(NSObjectFlag t) : base(t)
        {
            Layer = new CALayer();
        }

        protected internal UIView(NativeHandle handle) : base(handle)
        {
            Layer = new CALayer();
        }

        public virtual CGRect Frame
        {
            get => _frame;
            // Setting the frame does not mark the view for layout here, whereas UIKit lays a view
            // out again after its size changes.
            set
            {
                _frame = value;
                Layer.Frame = value;
            }
        }

        public virtual CGRect Bounds
        {
            get => new CGRect(CGPoint.Empty, _frame.Size);
            // Keeps the frame's origin, changes only its size and leaves Layer.Frame as it was; in
            // UIKit a new bounds size keeps the center fixed, and the new bounds origin is kept
            // too.
            set => _frame.Size = value.Size;
        }

        public virtual CGPoint Center
        {
            get => new CGPoint(_frame.X + _frame.Width / 2, _frame.Y + _frame.Height / 2);
            set => _frame.Location = new CGPoint(value.X - _frame.Width / 2, value.Y - _frame.Height / 2);
        }

        public virtual CALayer Layer { get; }

        public virtual UIView Superview { get; private set; }

        public virtual UIView[] Subviews => _subviews.ToArray();

        public virtual UIWindow Window => this as UIWindow ?? Superview?.Window;

        public virtual NSLayoutConstraint[] Constraints => _constraints.ToArray();

        public virtual UIColor BackgroundColor { get; set; }

        public virtual UIColor TintColor { get; set; }

        public virtual bool Hidden { get; set; }

        public virtual nfloat Alpha { get; set; } = 1;

        public virtual bool Opaque { get; set; }

        public virtual bool ClipsToBounds { get; set; }

        public virtual bool UserInteractionEnabled { get; set; } = true;

        public virtual bool MultipleTouchEnabled { get; set; }

        public virtual nint Tag { get; set; }

        public virtual UIViewContentMode ContentMode { get; set; }

        public virtual UIViewAutoresizing AutoresizingMask { get; set; }

        public virtual bool TranslatesAutoresizingMaskIntoConstraints { get; set; } = true;

        public virtual UIEdgeInsets LayoutMargins { get; set; } = new UIEdgeInsets(8, 8, 8, 8);

        public virtual bool PreservesSuperviewLayoutMargins { get; set; }

        public virtual UISemanticContentAttribute SemanticContentAttribute { get; set; }

        public virtual CGAffineTransform Transform { get; set; } = CGAffineTransform.MakeIdentity();

        /// <summary>
        /// Zero here; UIKit's base view returns -1 (UIViewNoIntrinsicMetric) for both width and
        /// height, meaning it has no intrinsic size.
        /// </summary>
        public virtual CGSize IntrinsicContentSize => CGSize.Empty;

        public virtual string AccessibilityIdentifier { get; set; }

        public virtual void AddSubview(UIView view)
        {
            InsertSubview(view, _subviews.Count);
        }

        public void AddSubviews(params UIView[] views)
        {
            foreach (var view in views)
                AddSubview(view);
        }

        public virtual void InsertSubview(UIView view, nint atIndex)
        {
            // Adding a view to itself is silently ignored here, where UIKit raises an exception.
            if (view == null || view == this)
                return;
            view.WillMoveToSuperview(this);
            view.Superview?.Detach(view);
            _subviews.Insert((int)Math.Min(atIndex, _subviews.Count), view);
            view.Superview = this;
            view.MovedToSuperview();
        }

        public virtual void InsertSubviewBelow(UIView view, UIView siblingSubview)
        {
            var index = _subviews.IndexOf(siblingSubview);
            InsertSubview(view, index < 0 ? 0 : index);
        }

        public virtual void InsertSubviewAbove(UIView view, UIView siblingSubview)
        {
            var index = _subviews.IndexOf(siblingSubview);
            InsertSubview(view, index < 0 ? _subviews.Count : index + 1);
        }

        public virtual void BringSubviewToFront(UIView view)
        {
            if (_subviews.Remove(view))
                _subviews.Add(view);
        }

        public virtual void SendSubviewToBack(UIView view)
        {
            if (_subviews.Remove(view))
                _subviews.Insert(0, view);
        }

        public virtual void RemoveFromSuperview()
        {
            if (Superview == null)
                return;
            WillMoveToSuperview(null);
            Superview.Detach(this);
            MovedToSuperview();
        }

        void Detach(UIView view)
        {
            WillRemoveSubview(view);
            _subviews.Remove(view);
            view.Superview = null;
        }

        public virtual UIView ViewWithTag(nint tag)
        {
            if (Tag == tag)
                return this;
            foreach (var view in _subviews)
            {
                var found = view.ViewWithTag(tag);
                if (found != null)
                    return found;
            }
            return null;
        }

        public virtual bool IsDescendantOfView(UIView view)
        {
            for (var v = this; v != null; v = v.Superview)
                if (v == view)
                    return true;
            return false;
        }

        public virtual void WillMoveToSuperview(UIView newsuper)
        {
        }

        public virtual void MovedToSuperview()
        {
        }

        public virtual void WillRemoveSubview(UIView uiview)
        {
        }

        public virtual void AddConstraint(NSLayoutConstraint constraint)
        {
            if (constraint != null && !_constraints.Contains(constraint))
                _constraints.Add(constraint);
        }

        public virtual void AddConstraints(params NSLayoutConstraint[] constraints)
        {
            foreach (var constraint in constraints)
                AddConstraint(constraint);
        }

        public virtual void RemoveConstraint(NSLayoutConstraint constraint) => _constraints.Remove(constraint);

        public virtual void RemoveConstraints(params NSLayoutConstraint[] constraints)
        {
            foreach (var constraint in constraints)
                _constraints.Remove(constraint);
        }

        public virtual void LayoutSubviews()
        {
        }

        // Lays out the view if a layout is pending, then its subviews: once, so a view that asks for its layout while
        // laying out waits for the next pass.
        public virtual void LayoutIfNeeded()
        {
            if (_needsLayout)
            {
                _needsLayout = false;
                LayoutSubviews();
            }
            foreach (var view in Subviews)
                view.LayoutIfNeeded();
        }

        public virtual void SetNeedsLayout() => _needsLayout = true;

        public virtual void SetNeedsDisplay()
        {
        }

        public virtual void Draw(CGRect rect)
        {
        }

        /// <summary>
        /// Returns IntrinsicContentSize, zero for a plain view; UIKit's default returns the view's
        /// current size.
        /// </summary>
        public virtual CGSize SizeThatFits(CGSize size) => IntrinsicContentSize;

        public virtual void SizeToFit()
        {
            _frame.Size = SizeThatFits(_frame.Size);
        }

        public virtual bool EndEditing(bool force)
        {
            if (UIApplication.FirstResponder is UIView view && view.IsDescendantOfView(this))
                view.ResignFirstResponder();
            return true;
        }

        public virtual bool PointInside(CGPoint point, UIEvent uievent) => Bounds.Contains(point);

        /// <summary>
        /// Never looks into subviews, so a touch inside always gives this view; UIKit returns the
        /// deepest subview that is hit and also skips views with alpha below 0.01.
        /// </summary>
        public virtual UIView HitTest(CGPoint point, UIEvent uievent)
            => Hidden || !UserInteractionEnabled || !PointInside(point, uievent) ? null : this;

        public class UIViewAppearance : UIAppearance
        {
            protected internal UIViewAppearance(NativeHandle handle) : base(handle)
            {
            }

            public virtual UIColor BackgroundColor { get; set; }

            public virtual UIColor TintColor { get; set; }
        }
    }

    public partial class UIEvent : NSObject
    {
    }

    public partial class UIWindow : UIView
    {
    }
}
