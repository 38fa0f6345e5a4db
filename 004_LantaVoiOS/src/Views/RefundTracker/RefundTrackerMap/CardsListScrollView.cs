/*
 * Shows a horizontal strip of white cards along the bottom of a parent controller's view, one card
 * per map annotation, and keeps the strip in step with the map. The constructor builds a paging
 * scroll view when there are several annotations, a single centred card that does not scroll when
 * there is one, and adds nothing when the list is empty. AnnotationSelectedFromMap scrolls the
 * strip to a pin chosen on the map. AnnotationSelectedFromList recentres the map on the annotation
 * at a card position and selects it. Both record that position in _currPosition, so a position
 * already shown is not acted on again, and tapping a card passes its index to the supplied
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CoreGraphics;
using Foundation;
using MapKit;
using UIKit;

using Cirrious.FluentLayouts.Touch;

using LantaVo.Portable.Resources;
using LantaVo.iOS.Statics;
using LantaVo.Portable.Utilities;
using LantaVo.iOS.Views.Common.Controls;
using LantaVo.iOS.Views.Common.Controls.Labels;


namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerMap
{
	public class CardsListScrollView : UIView
	{
		public UIScrollView ScrollView { get; private set; }
		/// <summary>
		/// One page of the strip: a card width of 280 plus padding of 10 gives 290, which is both
		/// the paging scroll view's width and the offset step per card.
		/// </summary>
		public nfloat CardWithIncludingPadding { get { return _cardWidth + _cardHorizontalPadding; } }

		readonly IResourceService _resourceService;

		readonly nfloat _cardHeight = 121;
		readonly nfloat _cardWidth = 280;
		readonly nfloat _cardHorizontalPadding = 10;
		readonly nfloat _scrollViewBottomPadding = 15;
		readonly UIImage _iconLocationImage;

		readonly UIViewController _parentViewController;
		readonly List<IMKAnnotation> _allAnnotations;
		readonly MKMapView _map;
		readonly Action<int> _cardTapHandler;
		/// <summary>
		/// Set only while the SetContentOffset call in AnnotationSelectedFromMap runs;
		/// AnnotationSelectedFromList does nothing while it is set.
		/// </summary>
		bool _isAutomaticScrolling;
		int _currPosition;

		public CardsListScrollView(UIViewController parentViewController, List<IMKAnnotation> allAnnotations, MKMapView map, Action<int> cardTapHandler)
		{
			_resourceService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IResourceService>();

			_parentViewController = parentViewController;
			_allAnnotations = allAnnotations;
			_map = map;
			_cardTapHandler = cardTapHandler;

			_iconLocationImage = UIImage.FromBundle("icon-distance");

			// Sits 15 points above the parent's bottom edge; a parent 812 high puts the top at 812
			// - 121 - 15 = 676.
			Frame = new CGRect(
				0,
				_parentViewController.View.Bounds.Height - _cardHeight - _scrollViewBottomPadding,
				_parentViewController.View.Frame.Width,
				_cardHeight);

			BackgroundColor = UIColor.Clear;
			// The scroll view below does not clip, so neighbouring cards draw outside its 290-wide
			// frame; this outer view trims them to the screen-wide strip.
			ClipsToBounds = true;

			if (_allAnnotations.Count > 0)
			{
				//Multiple annotations
				if (_allAnnotations.Count > 1)
				{
					// Paging steps by the scroll view's own width, so the 290-wide frame moves
					// exactly one card per page. Content for 3 cards is 290 * 3 + 10 = 880, which
					// leaves padding after the last card.
					ScrollView = new UIScrollView()
					{
						PagingEnabled = true,
						ClipsToBounds = false,
						Frame = new CGRect(0, 0, CardWithIncludingPadding, _cardHeight),
						ContentSize = new CGSize(CardWithIncludingPadding * _allAnnotations.Count + _cardHorizontalPadding, _cardHeight),
						BackgroundColor = UIColor.Clear,
						ShowsHorizontalScrollIndicator = false,
						Delegate = new CardsListDelegate(this)
					};

					for (var i = 0; i < _allAnnotations.Count; ++i)
					{
						ScrollView.AddSubview(CreateMultipleCardView(i, (PointLocationAnnotation)_allAnnotations[i]));
					}
				}
				//Single annotation
				else if (_allAnnotations.Count == 1)
				{
					// Centres the one card; a parent 375 wide gives (375 - 280) / 2 = 47.5.
					nfloat pointX = (_parentViewController.View.Bounds.Width - _cardWidth) / 2;
					ScrollView = new UIScrollView()
					{
						ClipsToBounds = false,
						Frame = new CGRect(0, 0, _parentViewController.View.Bounds.Width, _cardHeight),
						ContentSize = new CGSize(_parentViewController.View.Bounds.Width, _cardHeight),
						BackgroundColor = UIColor.Clear,
						ShowsHorizontalScrollIndicator = false,
						ScrollEnabled = false,
						Delegate = new CardsListDelegate(this)
					};
					ScrollView.AddSubview(CreateSingleCardView((PointLocationAnnotation)_allAnnotations[0], pointX));
				}

				AddSubview(ScrollView);
			}
		}

		/// <summary>
		/// Touches in the strip but outside the narrow scroll view frame would land on this view,
		/// so they go to the first subview, the scroll view, and swipes there still scroll. With no
		/// annotations there is no subview and the normal result is kept.
		/// </summary>
		public override UIView HitTest(CGPoint point, UIEvent uievent)
		{
			var view = base.HitTest(point, uievent);

			if (view == this && Subviews.Count() > 0)
				return Subviews[0];

			return view;
		}

		UIView CreateSingleCardView(PointLocationAnnotation currentAnnotation, nfloat pointX)
		{
			var cardView = new UIView(new CGRect(pointX, 0, _cardWidth, _cardHeight));
			return CreateCardView(0, cardView, currentAnnotation);
		}

		UIView CreateMultipleCardView(int indexOfCard, PointLocationAnnotation currentAnnotation)
		{
			// Card i starts at 10 * (i + 1) + 280 * i, giving 10, 300 and 590 for i = 0, 1 and 2,
			// so each card sits 10 points in from its page's left edge.
			var cardView = new UIView(new CGRect(_cardHorizontalPadding * (indexOfCard + 1) + indexOfCard * _cardWidth, 0, _cardWidth, _cardHeight));
			return CreateCardView(indexOfCard, cardView, currentAnnotation);
		}

		UIView CreateCardView(int indexOfCard, UIView cardView, PointLocationAnnotation currentAnnotation)
		{
			// The index is stored as text so CardTap can read it back; the single-card layout
			// always stores 0.
			cardView.AccessibilityIdentifier = indexOfCard.ToString();
			cardView.BackgroundColor = UIColor.White;
			cardView.Layer.CornerRadius = 2;

			var typeLabel = new SubHeadLabel()
			{
				TextColor = currentAnnotation.IsRefundPoint ? Colors.Orange : Colors.RainbowBlue,
				Text = _resourceService.GetString(currentAnnotation.IsRefundPoint ? "RefundTrackerPointMapCardTypeLabelRefundPoint" : "RefundTrackerPointMapCardTypeLabelCustoms")
			};

			var titleLabel = new GenericLabel(Fonts.Bold_18)
			{
				Lines = 2,
				TextColor = UIColor.Black,
				Text = currentAnnotation.Title,
				LineBreakMode = UILineBreakMode.TailTruncation
			};

			var subtitleLabel = new FootnoteLabel()
			{
				TextColor = UIColor.Black,
				Text = currentAnnotation.Subtitle,
				LineBreakMode = UILineBreakMode.TailTruncation
			};
			subtitleLabel.Layer.Opacity = 0.54f;

			var distanceLabel = new FootnoteLabel()
			{
				TextColor = Colors.LightBlue,
				// With no distance known the card shows none, as the list does, instead of the unit alone.
				Hidden = !currentAnnotation.Point.DistanceToOwnLocation.HasValue,
				Text = currentAnnotation.Point.DistanceToOwnLocation.MeterToKm() + " " + _resourceService.GetString("RefundTrackerPointListLabelKilometer")
			};

			var distanceIcon = new UIImageView(_iconLocationImage) { TranslatesAutoresizingMaskIntoConstraints = false };

			cardView.AddSubviews(typeLabel, titleLabel, subtitleLabel, distanceLabel, distanceIcon);
			cardView.AddConstraints(
				typeLabel.AtTopOf(cardView, 20),
				typeLabel.AtLeftOf(cardView, 20),

				titleLabel.Below(typeLabel, 10),
				titleLabel.AtLeftOf(cardView, 20),
				titleLabel.WithSameWidth(cardView).Minus(40f), //margins

				subtitleLabel.Below(titleLabel, 10),
				subtitleLabel.AtLeftOf(cardView, 20),
				subtitleLabel.WithSameWidth(cardView).Minus(40f), //margins

				distanceLabel.AtTopOf(cardView, 20),
				distanceLabel.AtRightOf(cardView, 20),

				distanceIcon.WithSameCenterY(distanceLabel),
				distanceIcon.ToLeftOf(distanceLabel, 6)
				);

			cardView.UserInteractionEnabled = true;
			cardView.AddGestureRecognizer(new UITapGestureRecognizer(CardTap));

			return cardView;
		}

		void CardTap(UITapGestureRecognizer gesture)
		{
			_cardTapHandler?.Invoke(Convert.ToInt32(gesture.View.AccessibilityIdentifier));
		}

		public void AnnotationSelectedFromMap(PointLocationAnnotation annotation)
		{
			// An annotation that is not in the list gives -1 and leaves the strip untouched.
			var position = _allAnnotations.IndexOf(annotation);

			if (position >= 0)
			{
				//to avoid moving the map when this function goes off.
				_currPosition = position;

				// Moves the page for this position to the scroll view's left edge; position 2
				// gives 2 * 290 = 580, which shows the card at 590 with its 10-point gap.
				nfloat contentOffset = position * CardWithIncludingPadding;

				try
				{
					_isAutomaticScrolling = true;
					ScrollView.SetContentOffset(new CGPoint(contentOffset, 0), true);
				}
				finally
				{
					_isAutomaticScrolling = false;
				}
			}
		}

		public void AnnotationSelectedFromList(int annotationPosition)
		{
			// Positions outside the list and the position already shown are ignored, so repeated
			// calls for the same card do not move the map again.
			if (!_isAutomaticScrolling
				&& annotationPosition >= 0
				&& annotationPosition < _allAnnotations.Count
				&& annotationPosition != _currPosition)
			{
				_currPosition = annotationPosition;

				var annotation = _allAnnotations[annotationPosition];
				// Keeps the map's current zoom span and only moves the centre onto the annotation.
				var region = new MKCoordinateRegion(annotation.Coordinate, _map.Region.Span);

				_map.SetRegion(region, true);
				_map.SelectAnnotation(annotation, false);
			}
		}
	}
}
