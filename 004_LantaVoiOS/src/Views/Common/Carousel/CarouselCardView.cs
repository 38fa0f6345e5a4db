using System;
using System.Drawing;
using CoreGraphics;
using Foundation;
using Microsoft.Maui.Graphics.Platform;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Common;
using UIKit;
using static Cirrious.FluentLayouts.Touch.AdvancedFluentLayoutExtensions;
using static Cirrious.FluentLayouts.Touch.FluentLayoutExtensions;

namespace LantaVo.iOS.Views.Common.Carousel
{
    internal sealed class CarouselCardView : UIView
    {
        private readonly ParagraphTitleLabel _title;
        private readonly UILabel _descriptionLabel;

        /// <summary>
        /// Placeholder card: the "." title selects the filled styling, and the bundled image is
        /// never displayed but still sets the image view's aspect ratio.
        /// </summary>
        public CarouselCardView() : this(UIImage.FromBundle("scan-passport"), ".", ".")
        {
        }

        /// <summary>
        /// The image is read from the item's stream at its current position, which is why
        /// CarouselView rewinds each stream before calling this.
        /// </summary>
        public CarouselCardView(CarouselCardItem carouselCardItem) : this(UIImage.LoadFromData(NSData.FromStream(carouselCardItem.ImageStream)), carouselCardItem.Title, carouselCardItem.Description, carouselCardItem.OnSelectionAction)
        {
        }

        private CarouselCardView(UIImage image, string title = ".", string description = ".", Action onTapAction = null)
        {
            this.WithAutoLayoutEnabled();
            BackgroundColor = Colors.Transparent;

            if (onTapAction != null)
            {
                // Tap handling is attached only when an action is given, so placeholder cards do
                // not respond to taps.
                this.WithTapAction(onTapAction);
            }

            var container = new UIView().WithAutoLayoutEnabled();

            var imageView = new UIImageView()
                .WithClipToBounds()
                .WithAutoLayoutEnabled()
                .WithBorder(UIColor.Black, 0, 8)
                .WithContentMode(UIViewContentMode.ScaleAspectFit);

            if (title.Equals("."))
            {
                imageView.WithBackground(Microsoft.Maui.Graphics.Color.FromArgb("#E7EAF0").AsUIColor());
            }
            else
            { 
                imageView.WithImage(image);
            }
            imageView.Layer.MasksToBounds = true;

            _title = _title = new ParagraphTitleLabel()
                .WithAutoLayoutEnabled()
                .WithText(title, UIColor.Black)
                .WithBorder(UIColor.Black, 0, 4);

            if (title.Equals("."))
            {
                // Using one color for both text and background hides the "." while the label still
                // has text to size itself by, so a placeholder takes up space like a real card.
                _title.WithText(title, Microsoft.Maui.Graphics.Color.FromArgb("#E7EAF0").AsUIColor());
                _title.WithBackground(Microsoft.Maui.Graphics.Color.FromArgb("#E7EAF0").AsUIColor());
            }

            _descriptionLabel = new UILabel()
                .WithAutoLayoutEnabled()
                .WithText(description, UIColor.Black)
                .WithMultiline(3, UITextAlignment.Natural)
                .WithFont(Fonts.Regular_16);
            // With three lines allowed, a longer description ends in an ellipsis on the third line
            // instead of growing the card.
            _descriptionLabel.LineBreakMode = UILineBreakMode.TailTruncation;



            if (title.Equals("."))
            {
                _descriptionLabel.WithText(description, Microsoft.Maui.Graphics.Color.FromArgb("#E7EAF0").AsUIColor());
                _descriptionLabel.WithBackground(Microsoft.Maui.Graphics.Color.FromArgb("#E7EAF0").AsUIColor());
            }

            container.EmbedSubviews(imageView, _title, _descriptionLabel);
            // The aspect ratio comes from the image size, so a 400×300 image gives 1.33 and the
            // image view's height follows its width, capped by the container height.
            container.AddConstraints(
                imageView.WithSameCenterX(container),
                imageView.WithSameTop(container),
                imageView.WithSameWidth(container),
                imageView.WithSameHeightOrLess(container),
                imageView.WithAspectRatio(image.Size.Width / image.Size.Height),
                _title.Below(imageView, 16),
                _title.WithSameLeft(imageView),
                _title.WithSameWidth(container),
                _descriptionLabel.Below(_title, 5),
                _descriptionLabel.WithSameLeft(imageView),
                _descriptionLabel.WithSameWidth(container)
            );

            this.EmbedSubviews(container);
            // At 90% width and centered, the container leaves 5% of the card empty on each side,
            // which spaces neighbouring cards apart in the carousel stack.
            this.AddConstraints(
                container.WithSameWidth(this)
                         .WithMultiplier(0.9f),
                container.WithSameHeight(this),
                container.WithSameCenterX(this),
                container.WithSameTop(this)
            );
        }
    }
}
