/*
 * A table cell that lays out a destination's image, title and any number of headline and text
 * pairs as one vertical chain of constraints. UpdateDestinationInfo tears down and rebuilds the
 * whole chain on every call. ImageDownloaded later sets the image height once the download
 * finishes, then raises ImageLoaded so the owning table can reload and pick up the new cell
 * height.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Models.More;
using UIKit;
using static Cirrious.FluentLayouts.Touch.AdvancedFluentLayoutExtensions;
using static Cirrious.FluentLayouts.Touch.FluentLayoutExtensions;

namespace LantaVo.iOS.Views.More.Destination
{
    public class MoreDestinationInfoDescriptionCell : UITableViewCell
    {
        /// <summary>
        /// Lists the views placed in the content view in top-to-bottom order. The last entry is
        /// what the next view is placed below, and what gets pinned to the bottom.
        /// </summary>
        private readonly List<UIView> _viewList = new List<UIView>();

        private UIImageView _topImage;
        private GenericLabel _topTitle;

        /// <summary>
        /// Starts at zero height and is resized once the image arrives. It is null while no
        /// destination is shown, so late downloads are ignored.
        /// </summary>
        private Cirrious.FluentLayouts.Touch.FluentLayout _topImageViewHeightConstraint;
        /// <summary>
        /// Tracks every constraint this cell adds, so the next update can remove exactly those.
        /// </summary>
        private readonly List<Cirrious.FluentLayouts.Touch.FluentLayout> _fluentLayoutConstraints = new List<Cirrious.FluentLayouts.Touch.FluentLayout>();

        public event EventHandler ImageLoaded;

        public MoreDestinationInfoDescriptionCell() : base(UITableViewCellStyle.Default, nameof(MoreDestinationInfoDescriptionCell))
        {
            CreateLayout();
        }

        /// <summary>
        /// Creates only the image view and title label, which are reused across updates. Their
        /// constraints are added in UpdateDestinationInfo.
        /// </summary>
        private void CreateLayout()
        {
            TranslatesAutoresizingMaskIntoConstraints = false;
            ContentView.BackgroundColor = UIColor.White;

            _topImage = new UIImageView
            {
                ContentMode = UIViewContentMode.ScaleAspectFit,
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            _topTitle = new GenericLabel(Fonts.Medium_25)
            {
                TextColor = Colors.RainbowBlue,
                Lines = 3,
                LineBreakMode = UILineBreakMode.TailTruncation
            };
        }

        public void UpdateDestinationInfo(DestinationInfo destinationInfo, string topTitle)
        {
            // Removes the tracked constraints, then clears any constraints left on the content
            // view, so the new chain starts from nothing.
            ContentView.RemoveConstraints(_fluentLayoutConstraints);
            _fluentLayoutConstraints.Clear();

            _topImageViewHeightConstraint = null;

            ContentView.RemoveConstraints(ContentView.Constraints);

            // Detaches the previous views. Headline and text labels are created anew on each
            // update, while the image and title are added back.
            _viewList.ForEach(v => v.RemoveFromSuperview());
            _viewList.Clear();

            // With a null destination the cell is left empty, and no image download starts.
            if (destinationInfo != null)
            {
                _topTitle.Text = topTitle;
                _topTitle.ApplyAllTextAttributes(-0.6, 30f, false);

                _viewList.Add(_topImage);
                _viewList.Add(_topTitle);

                _fluentLayoutConstraints.Add(_topImage.AtTopOf(ContentView));
                _fluentLayoutConstraints.Add(_topImage.Width().EqualTo().WidthOf(ContentView));

                // A height of zero keeps the title directly under the top edge until
                // ImageDownloaded sets the real height.
                _topImageViewHeightConstraint = _topImage.Height().EqualTo(0);
                _fluentLayoutConstraints.Add(_topImageViewHeightConstraint);

                _fluentLayoutConstraints.Add(_topTitle.Below(_topImage, 20));
                _fluentLayoutConstraints.Add(_topTitle.WithSameCenterX(ContentView));
                // Centred and 30 points narrower than the content view, which leaves 15 on each
                // side.
                _fluentLayoutConstraints.Add(_topTitle.Width().EqualTo().WidthOf(ContentView).Minus(30));

                if (destinationInfo.Informations != null)
                {
                    foreach (var i in destinationInfo.Informations)
                    {
                        var headlineLabel = new GenericLabel(Fonts.Medium_17)
                        {
                            TextColor = Colors.RainbowBlue.ColorWithAlpha(0.87f),
                            Text = i.Headline
                        };

                        headlineLabel.ApplyAllTextAttributes(-0.5, 24f, false);

                        // Each headline sits 20 points below whatever was added last, and each
                        // text sits 5 points below its headline. With two entries the chain is
                        // image, title, headline, text, headline, text.
                        _fluentLayoutConstraints.Add(headlineLabel.Below(_viewList.Last(), 20));
                        _fluentLayoutConstraints.Add(headlineLabel.WithSameCenterX(ContentView));
                        _fluentLayoutConstraints.Add(headlineLabel.Width().EqualTo().WidthOf(ContentView).Minus(30));

                        _viewList.Add(headlineLabel);

                        var textLabel = new ParagraphLabel
                        {
                            TextColor = UIColor.Black.ColorWithAlpha(0.87f),
                            Lines = 0,
                            LineBreakMode = UILineBreakMode.WordWrap,
                            Text = i.Text
                        };

                        textLabel.ApplyAllTextAttributes(-0.5, 24f, false);

                        _fluentLayoutConstraints.Add(textLabel.Below(_viewList.Last(), 5));
                        _fluentLayoutConstraints.Add(textLabel.WithSameCenterX(ContentView));
                        _fluentLayoutConstraints.Add(textLabel.Width().EqualTo().WidthOf(ContentView).Minus(30));

                        _viewList.Add(textLabel);
                    }
                }

                // Only the final view in the chain is tied to the bottom, 50 points up, and that
                // constraint sets the cell's height.
                _fluentLayoutConstraints.Add(_viewList.Last().AtBottomOf(ContentView, 50));

                ContentView.AddSubviews(_viewList.ToArray());
                ContentView.AddConstraints(_fluentLayoutConstraints);

                var imageUrlStr = destinationInfo.ImageUrl;

                var imageLoader = new ImageLoader();
                // The cell's current width is passed to the loader as an integer, and
                // ImageDownloaded is the callback.
                imageLoader.BeginDownload(imageUrlStr, ImageDownloaded, (int)Bounds.Width);
            }
        }

        private void ImageDownloaded(System.Threading.Tasks.Task<UIImage> task)
        {
            var image = task.Result;
            if (image == null || _topImageViewHeightConstraint == null)
            {
                return;
            }

            // Scales the image to the cell's width. For a 375-wide cell and a 750×500 image, the
            // scale is 0.5 and the height becomes 250.
            var scale = Bounds.Width / image.Size.Width;

            _topImageViewHeightConstraint.Constant = image.Size.Height * scale;

            _topImage.Image = image;

            _topImage.LayoutIfNeeded();
            // Forces layout so the new height applies before listeners react to ImageLoaded.
            LayoutIfNeeded();

            ImageLoaded?.Invoke(this, EventArgs.Empty);
        }
    }
}
