/*
 * Displays one merchant row in a list. An optional featured badge sits on top, then a first row
 * with the name and a distance readout, then two single-line footnotes for top brands and address.
 * The constructor builds all views and constraints once, using the resource service only for the
 * featured label's text. UpdateCell fills in the content and toggles visibility each time a row is
 * bound, and PrepareForReuse clears the texts between uses.
 */
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;
using Colors = LantaVo.iOS.Statics.Colors;

namespace LantaVo.iOS.Views.Discover.DiscoverMerchantList
{
    public class DiscoverMerchantListTableViewCell : UITableViewCell
    {
        private readonly IResourceService _resourceService;
        private ParagraphLabel _headingLabel;
        private FootnoteLabel _subheading1Label;
        private FootnoteLabel _subheading2Label;
        private FootnoteLabel _distanceLabel;
        private TabBarCaptionLabel _featuredLabel;
        private UIImageView _imageDistanceArrow;
        private UIImageView _featuredIcon;
        private UIView _firstRowView;
        private UIView _distanceView;
        private UIView _featuredView;

        /// <summary>
        /// The reuse identifier is the class name, so the table must dequeue with that same string.
        /// </summary>
        public DiscoverMerchantListTableViewCell(IResourceService resourceService)
            : base(UITableViewCellStyle.Default, nameof(DiscoverMerchantListTableViewCell))
        {
            _resourceService = resourceService;
            // Zero layout margins and separator inset, with superview margins not preserved, let
            // the separator run the full cell width.
            PreservesSuperviewLayoutMargins = false;
            SeparatorInset = UIEdgeInsets.Zero;
            LayoutMargins = UIEdgeInsets.Zero;
            SelectionStyle = UITableViewCellSelectionStyle.Default;

            _imageDistanceArrow = new UIImageView(UIImage.FromBundle("icon-distance"))
            {
                ContentMode = UIViewContentMode.Center
            };
            _featuredIcon = new UIImageView(UIImage.FromBundle("icon-featured-store"))
            {
                ContentMode = UIViewContentMode.Center
            };

            _headingLabel = new ParagraphLabel
            {
                BackgroundColor = UIColor.Clear,
                Lines = 2,
                LineBreakMode = UILineBreakMode.TailTruncation
            };

            _subheading1Label = new FootnoteLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.54f),
                Lines = 1,
                LineBreakMode = UILineBreakMode.TailTruncation,
                BackgroundColor = UIColor.Clear
            };

            _subheading2Label = new FootnoteLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.54f),
                Lines = 1,
                LineBreakMode = UILineBreakMode.TailTruncation,
                BackgroundColor = UIColor.Clear
            };

            _distanceLabel = new FootnoteLabel
            {
                TextAlignment = UITextAlignment.Right,
                TextColor = Colors.DistanceLabelBlue,
                BackgroundColor = UIColor.Clear
            };

            _featuredLabel = new TabBarCaptionLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.54f),
                BackgroundColor = UIColor.Clear,
                Text = _resourceService.GetString("DiscoverMerchantListLabelFeaturedStore")
            };
            _featuredLabel.ApplyAllTextAttributes(-0.2, 16);

            // Container views let each row be positioned as a unit. The distance view holds the
            // arrow and label, the first row holds the heading and distance view, and the featured
            // view holds the icon and label.
            _distanceView = new UIView();
            _distanceView.AddSubviews(_imageDistanceArrow, _distanceLabel);
            _firstRowView = new UIView();
            _firstRowView.AddSubviews(_headingLabel, _distanceView);
            _featuredView = new UIView();
            _featuredView.AddSubviews(_featuredIcon, _featuredLabel);

            // Every view placed with constraints must opt out of autoresizing masks, or UIKit adds
            // constraints from their frames that conflict with these.
            _firstRowView.TranslatesAutoresizingMaskIntoConstraints = false;
            _distanceView.TranslatesAutoresizingMaskIntoConstraints = false;
            _featuredView.TranslatesAutoresizingMaskIntoConstraints = false;
            _headingLabel.TranslatesAutoresizingMaskIntoConstraints = false;
            _subheading1Label.TranslatesAutoresizingMaskIntoConstraints = false;
            _subheading2Label.TranslatesAutoresizingMaskIntoConstraints = false;
            _imageDistanceArrow.TranslatesAutoresizingMaskIntoConstraints = false;
            _distanceLabel.TranslatesAutoresizingMaskIntoConstraints = false;
            _featuredIcon.TranslatesAutoresizingMaskIntoConstraints = false;
            _featuredLabel.TranslatesAutoresizingMaskIntoConstraints = false;
            

            ContentView.AddSubviews( _featuredView, _firstRowView, _subheading1Label, _subheading2Label);

            _featuredView.AddConstraints(
                _featuredIcon.WithSameLeft(_featuredView),
                _featuredIcon.WithSameTop(_featuredView),
                _featuredIcon.WithSameBottom(_featuredView),
                _featuredLabel.ToRightOf(_featuredIcon, 4),
                _featuredLabel.WithSameCenterY(_featuredIcon)
            );

            // The featured row is fixed at 16 high. Its icon fills that height, and the label is
            // centred on the icon, 4 points to its right.
            _featuredView.AddConstraints(
                _featuredView.Height().EqualTo(16)
            );

            // Distance is laid out right to left: the label is pinned to the right edge and the
            // arrow sits 6 points to its left, both spanning the full height.
            _distanceView.AddConstraints(
                _distanceLabel.WithSameRight(_distanceView),
                _distanceLabel.WithSameTop(_distanceView),
                _distanceLabel.WithSameBottom(_distanceView),

                _imageDistanceArrow.ToLeftOf(_distanceLabel, 6),
                _imageDistanceArrow.WithSameTop(_distanceView),
                _imageDistanceArrow.WithSameBottom(_distanceView)
            );
            
            // Fixed 80-point width. The heading takes the rest of the first row minus a 6-point
            // gap, and its up to two lines set the row's height.
            _distanceView.AddConstraints(
                _distanceView.Width().EqualTo(80)
            );

            _firstRowView.AddConstraints(
                _headingLabel.WithSameLeft(_firstRowView),
                _headingLabel.WithSameTop(_firstRowView),
                _headingLabel.WithSameBottom(_firstRowView),

                _distanceView.ToRightOf(_headingLabel, 6),
                _distanceView.WithSameTop(_firstRowView),
                _distanceView.WithSameBottom(_firstRowView),
                _distanceView.WithSameRight(_firstRowView)
            );

            _featuredView.StretchWidthWith(ContentView, 16);
            _firstRowView.StretchWidthWith(ContentView, 16);
            _subheading1Label.StretchWidthWith(ContentView, 16);
            _subheading2Label.StretchWidthWith(ContentView, 16);

            // Vertical order: featured view at top, then the first row 24 from the top whether or
            // not the badge is shown. The two subheadings follow with 6- and 8-point gaps, and 16
            // is left at the bottom. This chain sets the cell height.
            ContentView.AddConstraints(
                _featuredView.AtTopOf(ContentView, 0),
                _firstRowView.AtTopOf(ContentView, 24),
                _firstRowView.Above(_subheading1Label, 6),
                _subheading1Label.Above(_subheading2Label, 8),
                _subheading2Label.AtBottomOf(ContentView, 16)
            );
        }

        public void UpdateCell(string heading, string topBrands, string address, double? distance, string distanceUnit = "km", bool isFeatured = false)
        {
            // Background and badge visibility are set on every call, so a reused cell does not
            // keep a previous row's featured look.
            BackgroundColor = isFeatured ? Colors.FeaturedColor : UIColor.White;

            _featuredView.Hidden = !isFeatured;

            _headingLabel.Text = heading;
            _headingLabel.ApplyAllTextAttributes(-0.4, 24);

            _subheading1Label.Text = topBrands;
            _subheading1Label.ApplyAllTextAttributes(-0.1, 18);

            _subheading2Label.Text = address;
            _subheading2Label.ApplyAllTextAttributes(-0.1, 18);

            // Null, zero and negative distances all count as none. Null becomes 0, and 0 > 0 is
            // false, so both arrow and label are hidden. A distance of 2.5 shows its formatted
            // value followed by the unit.
            var hasDistance = (distance ?? 0) > 0; 

            // One chained assignment sets both Hidden flags to the same value.
            _distanceLabel.Hidden = _imageDistanceArrow.Hidden = !hasDistance;
            if (hasDistance)
            {
                // The unit is appended after a space exactly as passed, defaulting to km.
                _distanceLabel.Text = distance.FormatKm() + " " + distanceUnit;
                _distanceLabel.ApplyAllTextAttributes(-0.1, 18);
            }
        }

        /// <summary>
        /// Only the texts are cleared here; visibility and background are reset by the next
        /// UpdateCell.
        /// </summary>
        public override void PrepareForReuse()
        {
            _headingLabel.Text = string.Empty;
            _subheading1Label.Text = string.Empty;
            _subheading2Label.Text = string.Empty;
            _distanceLabel.Text = string.Empty;
        }

        public override void LayoutSubviews()
        {
            // Sets the default selection style on every layout pass before base layout runs, so it
            // stays Default even if it was changed elsewhere.
            SelectionStyle = UITableViewCellSelectionStyle.Default;
            base.LayoutSubviews();
        }
    }
}
