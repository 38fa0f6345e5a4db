using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.Portable.Common;
using UIKit;

namespace LantaVo.iOS.Views.Common.ViewControllers
{
    /// <summary>
    /// Controller whose content sits in a scroll view, so fields hidden by the keyboard can still
    /// be scrolled into sight.
    /// </summary>
    public abstract class AutoScrollViewControllerBase<T> : ViewControllerBase<T> where T : ViewModelBase
    {
        #region Controls

        // We're using a scrollview as our main view. This is needed for the keyboard resize functionality, but it also allows scrolling.
        protected UIScrollView ScrollView { get; private set; }
        // Any view embedded to the "scrollview" has to be assigned to an UIView container, and add it to our scrollview.
        // Don't put directly any view inside the scroll view, or you'll get a layout error.
        protected UIView ContainerView { get; private set; }
        #endregion

        #region Initializer
        protected AutoScrollViewControllerBase() { }
        #endregion

        #region UIViewController
        public override void ViewDidLoad()
        {
            base.View.BackgroundColor = Colors.Background;

            ScrollView = new UIScrollView { TranslatesAutoresizingMaskIntoConstraints = false };
            ContainerView = new UIView { TranslatesAutoresizingMaskIntoConstraints = false };

            // The scroll view and container are built before base.ViewDidLoad so subclasses
            // already have ContainerView when their own setup runs.
            base.View.EmbedSubviews(ScrollView.EmbedSubviews(ContainerView));

            base.View.AddConstraints(
                ScrollView.WithSameWidth(base.View),
                ScrollView.WithSameHeight(base.View),
                ScrollView.AtTopOf(base.View, 0),
                ScrollView.AtBottomOf(base.View, 0),
                ScrollView.AtLeadingOf(base.View, 0),
                ScrollView.AtTrailingOf(base.View, 0),

                ContainerView.AtTopOf(ScrollView, 0),
                ContainerView.AtBottomOf(ScrollView, 0),
                ContainerView.AtLeadingOf(ScrollView, 0),
                ContainerView.AtTrailingOf(ScrollView, 0),
                ContainerView.WithSameWidth(ScrollView),
                ContainerView.WithSameHeight(ScrollView).SetPriority(250)
            );

            base.ViewDidLoad();
        }
        #endregion

        protected override void OnKeyboardChanged(bool isShowing)
        {
            if (isShowing)
            {
                KeyboardWasShown();
            }
            else
            {
                KeyboardWillBeHidden();
            }
        }

        private void KeyboardWasShown()
        {
            // Height of the screen not covered by the header or the scroll view; that much of the
            // keyboard overlaps nothing, so it is taken off the inset.
            var heightToRemove = UIScreen.MainScreen.Bounds.Height - GetViewHeaderHeight() - ScrollView.Frame.Height;

            // Example: screen 800, header 100, scroll view 600 gives 100 to remove, so a 300
            // keyboard makes a 200 bottom inset.
            var inserts = new UIEdgeInsets(0.0f, 0.0f, CurrentKeyboardHeight - heightToRemove, 0.0f);

            ScrollView.ContentInset = inserts;

            ScrollView.ScrollIndicatorInsets = inserts;
        }

        private void KeyboardWillBeHidden()
        {
            var inserts = UIEdgeInsets.Zero;

            ScrollView.ContentInset = inserts;

            ScrollView.ScrollIndicatorInsets = inserts;
        }
    }
}
