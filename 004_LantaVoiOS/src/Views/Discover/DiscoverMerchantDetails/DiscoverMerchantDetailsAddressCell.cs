/*
 * Builds a fixed table cell that shows a location icon beside a merchant's address, with one label
 * per address line. The constructor resolves a resource service from the service locator and then
 * lays out all content once. The address is therefore fixed when the cell is created, and since
 * the cell has no update method, showing a different merchant means creating a new cell.
 */
using Cirrious.FluentLayouts.Touch;
using CommonServiceLocator;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.Discover.DiscoverMerchantDetails
{
    public class DiscoverMerchantDetailsAddressCell : UITableViewCell
    {
        private readonly IResourceService _resourceService;
        private UIImageView _imageLocation;
        private UIStackView _addressStackView;

        public DiscoverMerchantDetailsAddressCell(DiscoverMerchant merchant, string cellId)
            : base(UITableViewCellStyle.Default, cellId)
        {
            _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            CreateLayout(merchant);
        }

        private void CreateLayout(DiscoverMerchant merchant)
        {
            BackgroundColor = UIColor.White;

            _imageLocation = new UIImageView(UIImage.FromBundle("icon-search-blue"))
            {
                ContentMode = UIViewContentMode.ScaleAspectFit,
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            _addressStackView = new UIStackView
            {
                Axis = UILayoutConstraintAxis.Vertical,
                Spacing = 4,
                Distribution = UIStackViewDistribution.FillEqually,
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            // Address is enumerated directly, so it must not be null or the constructor throws.
            // Each entry becomes its own label, and FillEqually gives every line the same height,
            // with 4 points between lines.
            foreach (var line in merchant.Address)
            {
                var l = new ParagraphLabel
                {
                    BackgroundColor = UIColor.Clear,
                    TextColor = UIColor.Black.ColorWithAlpha(0.87f),
                    Text = line
                };
                _addressStackView.AddArrangedSubview(l);
            }

            ContentView.AddSubviews(_imageLocation, _addressStackView);

            // The stack's top and bottom insets of 15 set the cell's height from its content. The
            // icon has only top, left and width constraints: it sits 4 points lower than the
            // stack's top, 15 from the left edge and 18 wide. The stack starts 15 to the icon's
            // right and ends 15 before the cell's right edge.
            ContentView.AddConstraints(
                _addressStackView.AtTopOf(ContentView, 15),
                _addressStackView.ToRightOf(_imageLocation, 15),
                _addressStackView.AtRightOf(ContentView, 15),
                _addressStackView.AtBottomOf(ContentView, 15),
                _imageLocation.AtTopOf(ContentView, 19),
                _imageLocation.AtLeftOf(ContentView, 15),
                _imageLocation.Width().EqualTo(18)
            );
        }
    }
}
