using System;
using UIKit;

namespace LantaVo.iOS.Views.Common.Views
{
    /// <summary>
    /// Hands every scroll of a paging scroll view to an action, which works out the page shown.
    /// </summary>
    public class ScrollViewPagerDelegate : UIScrollViewDelegate
    {
        private readonly Action<UIScrollView> _scrolled;

        public ScrollViewPagerDelegate(Action<UIScrollView> scrolled)
        {
            _scrolled = scrolled ?? throw new ArgumentNullException(nameof(scrolled));
        }

        public override void Scrolled(UIScrollView scrollView)
        {
            _scrolled(scrollView);
        }
    }
}
