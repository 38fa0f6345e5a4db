/*
 * Header view for the Discover home table: a hero image stretched to fill the whole view, with a
 * logo drawn over it 60 points below the top edge. Both views are placed with Auto Layout
 * constraints against the header itself, and the resource service is kept on a read-only property.
 */
namespace LantaVo.iOS.Views.Discover.DiscoverHome
{
    using System;
    using Cirrious.FluentLayouts.Touch;
    using Portable.Discover;
    using Portable.Resources;
    using Statics;
    using UIKit;

    public class DiscoverHomeGreetingsTableHeaderView : UIView
    {
        public DiscoverHomeGreetingsTableHeaderView(IResourceService resourceService, DiscoverHomePresentationViewModel viewModel) : base()
        {
            ResourceService = resourceService;

            var imageview = new UIImageView(UIImage.FromBundle("HeroArch"))
            {
                TranslatesAutoresizingMaskIntoConstraints = false,
                ContentMode = UIViewContentMode.ScaleToFill
            };
            AddSubview(imageview);

            // Template rendering makes the image use only its alpha channel, so the white
            // TintColor draws the logo white whatever its original colors.
            var logo = new UIImageView(UIImage.FromBundle("GBLogo").ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate))
            {
                TranslatesAutoresizingMaskIntoConstraints = false,
                ContentMode = UIViewContentMode.ScaleAspectFit,
                BackgroundColor = UIColor.Clear,
                TintColor = UIColor.White
            };
            AddSubview(logo);

            this.AddConstraints(
                imageview.WithSameTop(this),
                imageview.WithSameLeft(this),
                imageview.WithSameRight(this),
                imageview.WithSameBottom(this));

            // The logo has no bottom or height constraint, so its height comes from the image's
            // intrinsic size. ScaleAspectFit keeps the image's proportions across the full width.
            this.AddConstraints(
                logo.WithSameTop(this).Plus(Convert.ToInt32(60)),
                logo.WithSameLeft(this),
                logo.WithSameRight(this));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        public IResourceService ResourceService { get; }
    }
}
