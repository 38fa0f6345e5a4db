/*
 * Builds a white table cell that shows one bundled icon for each payment method the merchant
 * accepts, laid out left to right in a horizontal stack with 20-point gaps.
 */
using System;
using UIKit;
using LantaVo.Portable.Common;
using LantaVo.Portable.Models.Discover;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.Discover.DiscoverMerchantDetails
{
    public class DiscoverMerchantDetailsPaymentsCell : UITableViewCell
    {
		#region Global Variables

		UIStackView _addressStackView;

		#endregion

		#region Constructors

        public DiscoverMerchantDetailsPaymentsCell(DiscoverMerchant merchant, String cellId) : base(UITableViewCellStyle.Default, cellId)
        {
			CreateLayout(merchant);
        }

		#endregion

		#region Layout

		private void CreateLayout(DiscoverMerchant merchant)
        {
			BackgroundColor = UIColor.White;
			
			_addressStackView = new UIStackView() 
			{ 
				Axis = UILayoutConstraintAxis.Horizontal,
				Spacing = 20,
				Distribution = UIStackViewDistribution.FillEqually,
				TranslatesAutoresizingMaskIntoConstraints = false
			};

			// Each entry selects the bundle image named "icon-pay-" plus its text. An empty list
			// leaves the stack with no arranged views.
			foreach (var payment in merchant.PaymentAcceptance)
			{
				var image = new UIImageView(UIImage.FromBundle("icon-pay-" + payment))
				{
					ContentMode = UIViewContentMode.ScaleAspectFit,
					TranslatesAutoresizingMaskIntoConstraints = false
				};

				_addressStackView.AddArrangedSubview(image);
			}

            ContentView.AddSubviews(new UIView[]
            {
				_addressStackView
            });

            // Only the top, left and bottom edges are pinned, so the row's width comes from the
            // icons themselves. With FillEqually, each icon gets the same width.
            ContentView.AddConstraints(new FluentLayout[]
			{
                _addressStackView.AtTopOf(ContentView, 15),
                _addressStackView.AtLeftOf(ContentView, 15),
                _addressStackView.AtBottomOf(ContentView, 15)
            });
        }

		#endregion
	}
}
