/*
 * Table cell for a destination list that shows a country's flag at the left and its name beside
 * it. UpdateCellInfo refills both views from a DestinationInfo, so a reused cell only needs this
 * call.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using UIKit;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Common;
using LantaVo.Portable.Models.More;

namespace LantaVo.iOS.Views.More.Common.Dropdown
{
    public class DropdownTableViewCell : UITableViewCell
    {
        private readonly UIImageView _flagImage;
        private readonly ParagraphLabel _countryNameLabel;

        public DropdownTableViewCell (string cellId) : base(UITableViewCellStyle.Default, cellId)
        {
            _flagImage = new UIImageView()
            {
                TranslatesAutoresizingMaskIntoConstraints = false,
                ContentMode = UIViewContentMode.ScaleAspectFit
            };
            _countryNameLabel = new ParagraphLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.87f)
            };

            ContentView.AddSubviews(_flagImage, _countryNameLabel);
            // The label starts at 62 points, clearing the flag's 15 point inset and 32 point width
            // with 15 points to spare.
            ContentView.AddConstraints(
                _flagImage.AtLeftOf(ContentView, 15),
                _flagImage.WithSameCenterY(ContentView),
                _flagImage.Width().EqualTo(32),
                _countryNameLabel.AtLeftOf(ContentView, 62),
                _countryNameLabel.WithSameCenterY(ContentView)
            );
        }

        public void UpdateCellInfo(DestinationInfo info)
        {
            _countryNameLabel.Text = info.Country;
            // The country code is lowercased before the flag lookup, so it must not be null; the
            // placeholder image is passed along with the code.
            _flagImage.LoadCountryFlag("icon-flag-placeholder.png", info.CountryCode.ToLower(), this);
        }
    }
}
