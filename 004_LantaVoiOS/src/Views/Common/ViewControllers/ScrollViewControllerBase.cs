/*
 * Swaps the controller's root view for a scroll view before base setup runs, then reacts to
 * keyboard changes. When the keyboard shows, it sets a bottom inset equal to the part of the
 * keyboard that overlaps the scroll view and scrolls FirstResponder into view. When the keyboard
 * hides, it clears the inset. The inherited CurrentKeyboardHeight and GetViewHeaderHeight drive
 * the arithmetic. Validation errors shown through SetErrorMessage also trigger the same scroll.
 */
using System;
using CoreGraphics;
using UIKit;
using LantaVo.iOS.Views.Common.Controls.TextField;
using LantaVo.Portable.Api;
using LantaVo.Portable.Common;
using LantaVo.iOS.Views.Common.Controls.Labels;

namespace LantaVo.iOS.Views.Common.ViewControllers
{
    public abstract class ScrollViewControllerBase<T> : ViewControllerBase<T> where T : ViewModelBase
    {
        public UIScrollView ScrollView { get; private set; }

        /// <summary>
        /// The view kept above the keyboard; when it is null, ScrollFirstResponderIfHidden does
        /// nothing.
        /// </summary>
        public UIView FirstResponder { get; set; }
        public bool IsKeyboardPresented { get; protected set; } = false;

        #region Constructor

        public ScrollViewControllerBase() : base()
        {
        }

        #endregion

        #region UIViewController Methods

        public override void ViewDidLoad()
        {
            // Content size starts equal to the frame, so scrolling comes only from the keyboard
            // inset added later.
            ScrollView = new UIScrollView(View.Bounds)
            {
                ContentSize = new CGSize(View.Frame.Width, View.Frame.Height)
            };
            // Assigned before base.ViewDidLoad so that whatever the base builds on View lands
            // inside the scroll view.
            View = ScrollView;

            base.ViewDidLoad();
        }

        #endregion

        #region Keyboard

        protected override void OnKeyboardChanged(bool isShowing)
        {
            if (isShowing)
                KeyboardWasShown();
            else
                KeyboardWillBeHidden();
        }

        protected virtual void KeyboardWasShown()
        {
            // This is the screen space below the scroll view. For example, screen 800 minus header
            // 100 minus frame 600 leaves 100. A 300-point keyboard then gives a bottom inset of
            // 200, which is only the part covering the scroll view.
            var scrollViewVisibleHeight = UIScreen.MainScreen.Bounds.Height - GetViewHeaderHeight() - ScrollView.Frame.Height;
            var newInset = new UIEdgeInsets(0, 0, CurrentKeyboardHeight - scrollViewVisibleHeight, 0);
            ScrollView.ContentInset = newInset;
            ScrollView.ScrollIndicatorInsets = newInset;

            ScrollFirstResponderIfHidden();
        }

        public virtual void ScrollFirstResponderIfHidden(bool scrollToTop = true)
        {
            if (FirstResponder != null && CurrentKeyboardHeight >= 0)
            {
                var viewHeight = UIScreen.MainScreen.Bounds.Height;
                // The visible area is in content coordinates: it starts at the current vertical
                // offset and is as tall as the screen minus the keyboard minus the view's top
                // origin.
                var visibleContentArea = new CGRect(View.Frame.X, ScrollView.ContentOffset.Y, View.Frame.Width, viewHeight - CurrentKeyboardHeight - View.Frame.Y);
                // Only the bottom-left corner is tested, so a field counts as hidden once its
                // bottom edge leaves the visible area.
                var firstResponderBottomLeft = new CGPoint(FirstResponder.Frame.Location.X, FirstResponder.Frame.Location.Y + FirstResponder.Frame.Height);

                if (!visibleContentArea.Contains(firstResponderBottomLeft))
                {
                    var scrollViewVisibleHeight = UIScreen.MainScreen.Bounds.Height - GetViewHeaderHeight() - ScrollView.Frame.Height;
                    // With the numbers above and frame Y 0, this is 600 - 0 - (300 - 100) = 400,
                    // the scroll view height left above the keyboard.
                    var scrollViewHiddenHeight = ScrollView.Frame.Height - ScrollView.Frame.Y - (CurrentKeyboardHeight - scrollViewVisibleHeight);
                    var scrollOffset = CGPoint.Empty;

                    if (scrollToTop)
                    {
                        // For example, with content height 600 this is 600 - 400 - 100 = 100. The
                        // responder's top is scrolled to the top of the view, but never past this
                        // limit.
                        var maxContentOffset = ScrollView.ContentSize.Height - scrollViewHiddenHeight - scrollViewVisibleHeight; // keep extra space at the very bottom
                        scrollOffset = new CGPoint(0, Math.Min((double)maxContentOffset, (double)FirstResponder.Frame.Location.Y));
                    }
                    else
                    {
                        // Here the view scrolls just enough to put the responder's top 20 points
                        // below the uncovered height, floored at zero. For example, Y 450 gives
                        // 450 - 400 + 20 = 70.
                        var contentOffsetToScrollTextFieldAboveKeyboard = Math.Max(0d, (double)(FirstResponder.Frame.Location.Y - scrollViewHiddenHeight + 20));
                        scrollOffset = new CGPoint(0, contentOffsetToScrollTextFieldAboveKeyboard);
                    }

                    ScrollView.SetContentOffset(scrollOffset, true);
                }
            }
        }

        protected virtual void KeyboardWillBeHidden()
        {
            // Only the insets are reset; the content offset stays wherever scrolling left it.
            var defaultInset = UIEdgeInsets.Zero;
            ScrollView.ContentInset = defaultInset;
            ScrollView.ScrollIndicatorInsets = defaultInset;
        }
        #endregion

        #region Errors

        protected override void SetErrorMessage(FloatLabeledTextField textField, ErrorFieldAndMessage validationProperty)
        {
            base.SetErrorMessage(textField, validationProperty);

            // A null validation property means no error is shown, so no scroll is needed.
            if (validationProperty != null)
                ScrollFirstResponderIfHidden();
        }

        protected override void SetErrorMessage(GenericLabelWithError label, ErrorFieldAndMessage validationProperty)
        {
            base.SetErrorMessage(label, validationProperty);

            if (validationProperty != null)
                ScrollFirstResponderIfHidden();
        }

        #endregion
    }
}
