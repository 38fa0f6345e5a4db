/*
 * Draws a strip of merchant cards along the bottom of a map screen and keeps it in step with the
 * map's selection. The constructor builds one card per annotation inside a paging scroll view.
 * With a single annotation it builds one centered card that does not scroll, and with none it
 * builds nothing. A drag that ends on a card calls AnnotationSelectedFromList, which recenters and
 * selects that annotation on the map. A map selection calls AnnotationSelectedFromMap, which
 * scrolls to the matching card. Both keep _currPosition, so a drag that ends on the current card
 * leaves the map alone, and a tap on a card reports its index to the handler passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.FluentLayouts.Touch;
using CommonServiceLocator;
using CoreGraphics;
using Foundation;
using MapKit;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Statics;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Discover.DiscoverMerchantMap
{
    public class CardsListScrollView : UIView
    {
        public UIScrollView ScrollView { get; private set; }

        private readonly nfloat _cardHeight = 95;
        private readonly nfloat _cardWidth = 280;
        private readonly nfloat _cardHorizontalPadding = 10;
        private readonly nfloat _scrollViewBottomPadding = 15;
        private readonly IResourceService _resourceService;
        private readonly UIImage _iconLocationImage;
        private readonly UIViewController _parentViewController;
        private readonly List<IMKAnnotation> _allAnnotations;
        private readonly MKMapView _map;
        private readonly Action<int> _cardTapHandler;

        /// <summary>
        /// Step between card origins and the width of one scroll page: 280 + 10 = 290 points. The
        /// delegate divides drag offsets by it, and AnnotationSelectedFromMap multiplies by it.
        /// </summary>
        public nfloat CardWithIncludingPadding { get { return _cardWidth + _cardHorizontalPadding; } }
        
        /// <summary>
        /// Set only while AnnotationSelectedFromMap calls SetContentOffset;
        /// AnnotationSelectedFromList ignores any call made while it is set.
        /// </summary>
        private bool _isAutomaticScrolling = false;
        /// <summary>
        /// Index of the card last shown or chosen; it starts at 0, the first card.
        /// </summary>
        private int _currPosition = 0;

        public CardsListScrollView(UIViewController parentViewController, List<IMKAnnotation> allAnnotations, MKMapView map, Action<int> cardTapHandler)
        {
            _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            _parentViewController = parentViewController;
            _allAnnotations = allAnnotations;
            _map = map;
            _cardTapHandler = cardTapHandler;
            _iconLocationImage = UIImage.FromBundle("icon-distance");

			// Spans the parent's full width with its bottom 15 points above the parent's bottom
			// edge; clipping confines the overflowing neighbour cards to this strip.
			Frame = new CGRect(0, _parentViewController.View.Bounds.Height - _cardHeight - _scrollViewBottomPadding, _parentViewController.View.Frame.Width, _cardHeight);
            BackgroundColor = UIColor.Clear;
            ClipsToBounds = true;

            if (_allAnnotations.Count > 0)
			{
				if (_allAnnotations.Count > 1)
                {
                    // Room for n cards, n paddings and one closing padding: three cards give 290 *
                    // 3 + 10 = 880 points.
                    CGSize contentSize = new CGSize(this.CardWithIncludingPadding * _allAnnotations.Count + _cardHorizontalPadding, _cardHeight);
                    // The scroll view is one page wide so paging snaps card by card; with its own
                    // clipping off, the neighbouring cards stay visible on either side.
                    ScrollView = new UIScrollView()
					{
						PagingEnabled = true,
						ClipsToBounds = false,
						Frame = new CGRect(0, 0, this.CardWithIncludingPadding, _cardHeight),
                        ContentSize = contentSize,
						BackgroundColor = UIColor.Clear,
						ShowsHorizontalScrollIndicator = false 
					};
                    ScrollView.Delegate = new CardsListDelegate(this);
                    
                    for (int i = 0; i < _allAnnotations.Count; i++)
                    {
                        // Each entry must be a MerchantLocationAnnotation, or the cast throws.
                        ScrollView.AddSubview(CreateMultipleCardView(i, (MerchantLocationAnnotation)_allAnnotations[i]));
                    }
                }
                else if (_allAnnotations.Count == 1)
                {
                    // Centers the lone card: on a 375-point parent the padding is (375 - 280) / 2
                    // = 47.5 points.
                    nfloat horizontalPadding = (_parentViewController.View.Bounds.Width - _cardWidth) / 2.0f;
					ScrollView = new UIScrollView()
					{
						ClipsToBounds = false,
						Frame = new CGRect(0, 0, _parentViewController.View.Bounds.Width, _cardHeight),
                        ContentSize = new CGSize(_parentViewController.View.Bounds.Width, _cardHeight),
						BackgroundColor = UIColor.Clear,
						ShowsHorizontalScrollIndicator = false,
						ScrollEnabled = false 
					};
                    ScrollView.Delegate = new CardsListDelegate(this);
                    ScrollView.AddSubview(CreateSingleCardView((MerchantLocationAnnotation)_allAnnotations[0], horizontalPadding));
                }

                // With no annotations ScrollView stays null and nothing is added.
                AddSubview(ScrollView);
            }
        }

        /// <summary>
        /// A touch inside the strip that hits no subview would land on this view. It is routed to
        /// the scroll view, the first subview, so touches beside the one-page-wide scroll view
        /// still reach it.
        /// </summary>
        public override UIView HitTest(CGPoint point, UIEvent uievent)
        {
			var res = base.HitTest(point, uievent);
			if (res == this && Subviews.Count() > 0)
			{
				return Subviews[0];
			}
			return res;
		}

        private UIView CreateSingleCardView(MerchantLocationAnnotation currentAnnotation, nfloat pointX)
        {
            var cardView = new UIView(new CGRect(pointX, 0, _cardWidth, _cardHeight));
            return CreateCardView(0, cardView, currentAnnotation);
        }

        private UIView CreateMultipleCardView(int indexOfCard, MerchantLocationAnnotation currentAnnotation)
        {
            // Card i starts at 10 * (i + 1) + 280 * i = 10 + 290i, so at page offset 290i it sits
            // 10 points in from the left; card 2 starts at 590.
            var cardView = new UIView(new CGRect(_cardHorizontalPadding * (indexOfCard+1) + indexOfCard * _cardWidth, 0, _cardWidth, _cardHeight));
            return CreateCardView(indexOfCard, cardView, currentAnnotation);
        }

        private UIView CreateCardView(int indexOfCard, UIView cardView, MerchantLocationAnnotation currentAnnotation)
        {
            // The index is stored as the identifier text so that CardTap can read it back from the
            // tapped view.
            cardView.AccessibilityIdentifier = indexOfCard.ToString();
            cardView.BackgroundColor = UIColor.White;
			cardView.Layer.CornerRadius = 2.0f;

			var titleLabel = new GenericLabel(Fonts.Bold_18)
			{
                Lines = 1,
				TextColor = UIColor.Black,
				Text = currentAnnotation.Title,
                LineBreakMode = UILineBreakMode.TailTruncation
			};

			var addressLabel = new FootnoteLabel()
			{
				TextColor = UIColor.Black,
                Text = currentAnnotation.Subtitle,
				LineBreakMode = UILineBreakMode.TailTruncation
			};
			addressLabel.Layer.Opacity = 0.54f;
            
            var distanceLabel = new FootnoteLabel()
            {
                TextColor = Colors.LightBlue,
                // With no distance known the card shows none, as the list does, instead of the unit alone.
                Hidden = !currentAnnotation.Merchant.DistanceToOwnLocation.HasValue,
                Text = currentAnnotation.Merchant.DistanceToOwnLocation.FormatKm() + " " + _resourceService.GetString("RefundTrackerPointListLabelKilometer")
            };

            var iconLocationImageView = new UIImageView(_iconLocationImage) { TranslatesAutoresizingMaskIntoConstraints = false };

			cardView.AddSubviews(titleLabel, addressLabel, distanceLabel, iconLocationImageView);
			// The title's right edge stays at least 20 points left of the distance icon, so long
			// names truncate before reaching it.
			cardView.AddConstraints(
				titleLabel.AtTopOf(cardView, 20f),
				titleLabel.AtLeftOf(cardView, 20f),

				addressLabel.Below(titleLabel, 10f),
				addressLabel.AtLeftOf(cardView, 20f),
				addressLabel.WithSameWidth(cardView).Minus(40),

				distanceLabel.AtTopOf(cardView, 20f),
                distanceLabel.AtRightOf(cardView, 20f),

                iconLocationImageView.WithSameCenterY(distanceLabel),
                iconLocationImageView.ToLeftOf(distanceLabel, 6f),
                titleLabel.Right().LessThanOrEqualTo(-20).LeftOf(iconLocationImageView)
              );
            
			cardView.UserInteractionEnabled = true;
			cardView.AddGestureRecognizer(new UITapGestureRecognizer(CardTap));

            return cardView;
        }

        private void CardTap(UITapGestureRecognizer gesture)
        {
			// Parses the identifier back into the card index; the handler may be null.
			_cardTapHandler?.Invoke(Convert.ToInt32(gesture.View.AccessibilityIdentifier));
        }

		public void AnnotationSelectedFromMap(MerchantLocationAnnotation annotation)
		{
			// An annotation not in the list gives -1 and is ignored, which also covers the empty
			// strip where ScrollView is null.
			int pointPosition = _allAnnotations.IndexOf(annotation);
            if (pointPosition >= 0)
            {
                // Recording the position first turns a later drag that ends on this card into a
                // no-op in AnnotationSelectedFromList.
                _currPosition = pointPosition;
                // Card 3 scrolls to 3 * 290 = 870 points.
                nfloat xCoor = pointPosition * CardWithIncludingPadding;
                try
                {
                    // The flag covers only the call itself; the finally block clears it even if
                    // the call throws.
                    _isAutomaticScrolling = true;
                    ScrollView.SetContentOffset(new CGPoint(xCoor, 0), true);
                }
                finally
                {
                    _isAutomaticScrolling = false;
                }
            }
		}

		public void AnnotationSelectedFromList(int annotationPosition)
		{
			// Skips programmatic scrolling, indexes outside the list and the card that is already
			// current.
			if (!_isAutomaticScrolling && annotationPosition >= 0 && annotationPosition < _allAnnotations.Count && annotationPosition != _currPosition)
			{
				_currPosition = annotationPosition;
				IMKAnnotation annotation = _allAnnotations[annotationPosition];
				// Recenters on the annotation but keeps the current span, so the zoom level does
				// not change.
				var newRegion = new MKCoordinateRegion(annotation.Coordinate, _map.Region.Span);
				_map.SetRegion(newRegion, true);
				_map.SelectAnnotation(annotation, false);
			}
		}
	}
}
