/*
 * Turns the end of a horizontal swipe on the cards list into a card index and reports it to the
 * parent scroll view as the selected annotation. It predicts the card from where the scroll will
 * stop, not from where it is now.
 */
using System;
using CoreGraphics;
using UIKit;
using LantaVo.iOS.Statics;
using CommonServiceLocator;
using LantaVo.Portable.Models.RefundTracker;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerMap
{
    public class CardsListDelegate : UIScrollViewDelegate
    {
        readonly CardsListScrollView _parentView;

        public CardsListDelegate(CardsListScrollView parentView) : base()
        {
            _parentView = parentView;
        }

        public override void WillEndDragging(UIScrollView scrollView, CGPoint velocity, ref CGPoint targetContentOffset)
        {
            var realPadding = _parentView.CardWithIncludingPadding;
            // Uses the predicted resting offset, so the card is chosen before the deceleration
            // ends. For example, X 650 with 300 per card gives floor(2.17) = 2, the third card.
            var indexOfCard = (int)Math.Floor(targetContentOffset.X / realPadding);
            _parentView.AnnotationSelectedFromList(indexOfCard);
        }
    }
}
