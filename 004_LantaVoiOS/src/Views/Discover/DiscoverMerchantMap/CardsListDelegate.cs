/*
 * Turns the end of a user drag on the card strip into a card index and hands it to the strip,
 * which moves the map to that card's merchant. The index is the floor of the target offset over
 * the 290-point card step, so an offset of 580 gives card 2.
 */
using System;
using CoreGraphics;
using LantaVo.iOS.Statics;
using UIKit;

namespace LantaVo.iOS.Views.Discover.DiscoverMerchantMap
{
    public class CardsListDelegate : UIScrollViewDelegate
    {
		private readonly CardsListScrollView _parentView;

        public CardsListDelegate(CardsListScrollView parentView)
        {
            _parentView = parentView;
        }

        public override void WillEndDragging(UIScrollView scrollView, CGPoint velocity, ref CGPoint targetContentOffset)
        {
            nfloat cardWidthWithPadding = _parentView.CardWithIncludingPadding;
            int pageNumber = (int)Math.Floor(targetContentOffset.X / cardWidthWithPadding);
            _parentView.AnnotationSelectedFromList(pageNumber);
        }
	}
}
