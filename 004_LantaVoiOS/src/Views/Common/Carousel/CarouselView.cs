/*
 * Shows cards in a horizontally scrolling strip: a container that fills the view holds a
 * 260-point-high scroll view, which holds a horizontal stack view whose arranged subviews are the
 * cards in _cards. The list starts with five placeholder cards. TransitionViewToDisplayCards
 * rebuilds the stack from the list, first on the main thread during layout creation and again
 * after each AddItems. AddItems appends to the list, so placeholders stay unless Clear runs first.
 * Clear only empties the list and leaves the displayed cards until the next rebuild.
 */
using System.Collections.Generic;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.Portable.Common;
using UIKit;

using static Cirrious.FluentLayouts.Touch.AdvancedFluentLayoutExtensions;
using static Cirrious.FluentLayouts.Touch.FluentLayoutExtensions;

namespace LantaVo.iOS.Views.Common.Carousel
{
    public class CarouselView : ViewBase
    {
        private UIView _cardsContainerView;
        private UIScrollView _scrollView;
        private UIStackView _cardStackView;

        /// <summary>
        /// Five placeholders keep the strip filled before any items are added.
        /// </summary>
        private readonly List<CarouselCardView> _cards = new List<CarouselCardView>
        {
            new CarouselCardView(),
            new CarouselCardView(),
            new CarouselCardView(),
            new CarouselCardView(),
            new CarouselCardView()
        };

        public CarouselView() : base(false)
        {
            CreateLayout();
        }

        protected override void CreateLayout()
        {
            BackgroundColor = Colors.Transparent;

            this.WithAutoLayoutEnabled();

            _cardsContainerView = new UIView()
                .WithAutoLayoutEnabled()
                .WithBackground(Colors.Transparent)
                .WithBorder(UIColor.Clear, 0, 4);

            _scrollView = new UIScrollView()
                .WithAutoLayoutEnabled();

            _cardStackView = new UIStackView()
                .WithAutoLayoutEnabled()
                .WithHorizontalAxis();

            this.EmbedSubviews(
                _cardsContainerView.EmbedSubviews(
                    _scrollView.EmbedSubviews(
                        _cardStackView
                    )
                )
            );

            // Fills the stack with the initial placeholder cards on the main thread.
            InvokeOnMainThread(TransitionViewToDisplayCards);

            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            AddConstraints(_cardsContainerView.FullSizeOf(this));

            CreateLayoutConstraintsForPager();
        }

        private void CreateLayoutConstraintsForPager()
        {
            // Pinning the stack to all four scroll-view edges makes the stack's size the scroll
            // content size, and equal heights leave only the horizontal direction to scroll.
            AddConstraints(
                _scrollView.AtTopOf(_cardsContainerView),
                _scrollView.AtLeadingOf(_cardsContainerView),
                _scrollView.AtTrailingOf(_cardsContainerView),
                _scrollView.Height().EqualTo(260),
                _cardStackView.AtTopOf(_scrollView),
                _cardStackView.AtBottomOf(_scrollView),
                _cardStackView.AtLeadingOf(_scrollView),
                _cardStackView.AtTrailingOf(_scrollView),
                _cardStackView.WithSameHeight(_scrollView)
        );
        }

        private void TransitionViewToDisplayCards()
        {
            // Existing cards are detached first so a rebuild does not show any card twice;
            // removing an arranged subview from its superview also drops it from the stack's
            // arranged list.
            foreach (var subView in _cardStackView.ArrangedSubviews)
            {
                subView.RemoveFromSuperview();
            }

            _cards.ForEach(view =>
            {
                _cardStackView.AddArrangedSubview(view);
                // Each card is a fixed fraction of the screen width, e.g. 390 / 2.5 = 156 points,
                // so a full-width carousel shows about two and a half cards at a time.
                AddConstraints(view.Width().EqualTo(UIScreen.MainScreen.Bounds.Width / 2.5f));
            });
        }

        /// <summary>
        /// Centers the image in an inner view that is 90% of the container's width; the image keeps
        /// its aspect ratio and never exceeds the inner view's width or height.
        /// </summary>
        private UIView MakeImageView(UIImage image)
        {
            var container = new UIView().WithAutoLayoutEnabled();

            var innerContainer = new UIView().WithAutoLayoutEnabled();

            var imageView = CreateImageView(image);

            innerContainer.EmbedSubviews(
                imageView
            );

            innerContainer.AddConstraints(
                imageView.WithSameCenterX(innerContainer),
                imageView.WithSameCenterY(innerContainer),
                imageView.WithSameWidthOrLess(innerContainer),
                imageView.WithSameHeightOrLess(innerContainer),
                imageView.WithAspectRatio(image.Size.Width / image.Size.Height)
            );

            container.EmbedSubviews(innerContainer);
            container.AddConstraints(
                innerContainer.WithSameWidth(container).WithMultiplier(0.9f),
                innerContainer.WithSameHeight(container),
                innerContainer.WithSameCenterX(container),
                innerContainer.WithSameCenterY(container)
            );

            return container;
        }

        private UIImageView CreateImageView(UIImage image)
        {
            var result = new UIImageView()
                .WithImage(image)
                .WithClipToBounds()
                .WithAutoLayoutEnabled()
                .WithBorder(UIColor.Black, 2, 6)
                .WithContentMode(UIViewContentMode.ScaleAspectFit);

            return result;
        }

        /// <summary>
        /// Only the backing list is emptied; the stack keeps showing the old cards until AddItems
        /// triggers a rebuild.
        /// </summary>
        public void Clear()
        {
            _cards.Clear();
        }

        public void AddItems(IEnumerable<CarouselCardItem> cardItems)
        {
            foreach (var cardItem in cardItems)
            {
                // Rewinds each stream so the card reads the whole image even if the stream was
                // read before.
                cardItem.ImageStream.Position = 0;
                _cards.Add(new CarouselCardView(cardItem));
            }

            TransitionViewToDisplayCards();
        }
    }
}
