/*
 * Builds the table cell that shows a single "view on map" text button below a point's address.
 * Tapping the button runs the view model's map command, which is tracked under the handler's name.
 * The cell keeps the view model it was built with and removes its button handler when it is
 * disposed.
 */
using System;
using CommonServiceLocator;
using Cirrious.FluentLayouts.Touch;
using UIKit;
using LantaVo.iOS.Statics;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerPointDetails
{
    public class RefundTrackerPointDetailsAddressViewOnMapTableViewCell : UITableViewCell
    {
        UIButton _viewOnMapButton;
        readonly RefundTrackerPointDetailsPresentationViewModel _viewModel;

        IResourceService ResourceService { get; set; }

        public RefundTrackerPointDetailsAddressViewOnMapTableViewCell(RefundTrackerPointDetailsPresentationViewModel viewModel) : base (UITableViewCellStyle.Default, nameof(RefundTrackerPointDetailsAddressTableViewCell))
        {
            _viewModel = viewModel;

            ResourceService = ServiceLocator.Current.GetInstance<IResourceService>();

            // Zero margins and separator inset let the separator line run the full cell width
            // instead of starting at the system indent.
            PreservesSuperviewLayoutMargins = false;
            SeparatorInset = UIEdgeInsets.Zero;
            LayoutMargins = UIEdgeInsets.Zero;

            _viewOnMapButton = new UIButton();
            _viewOnMapButton.SetTitle(ResourceService.GetString("RefundTrackerPointDetailsLabelViewOnMap"), UIControlState.Normal);
            _viewOnMapButton.SetTitleColor(Colors.RainbowBlue, UIControlState.Normal);
            _viewOnMapButton.TitleLabel.Font = FontTypes.Paragraph;
            _viewOnMapButton.TouchUpInside += ViewOnMapButton_TouchUpInside;
            _viewOnMapButton.TranslatesAutoresizingMaskIntoConstraints = false;
            _viewOnMapButton.HorizontalAlignment = UIControlContentHorizontalAlignment.Left;

            ContentView.AddSubviews(_viewOnMapButton);

            // The 10 pt top and bottom padding pins the button to the content view, so with
            // automatic row heights the cell's height comes from the button plus 20 pt.
            ContentView.AddConstraints(new[]
            {
                _viewOnMapButton.WithSameTop(ContentView).Plus(10),
                _viewOnMapButton.WithSameBottom(ContentView).Minus(10),
                _viewOnMapButton.WithSameLeft(ContentView).Plus(15),
                _viewOnMapButton.WithSameRight(ContentView).Minus(15)
            });
        }

		protected override void Dispose(bool disposing)
		{
            // Detaching the handler here stops the button's event from keeping this cell, and its
            // view model, referenced after disposal.
            _viewOnMapButton.TouchUpInside -= ViewOnMapButton_TouchUpInside;
			base.Dispose(disposing);
		}

        void ViewOnMapButton_TouchUpInside(object sender, EventArgs e)
        {
            // Passes no command parameter; the string is the label the tracking extension records
            // for this tap.
            _viewModel.ViewOnMapCommand.ExecuteAndTrack(null, "ViewOnMapButton_TouchUpInside");
        }

        public override void LayoutSubviews()
        {
            base.LayoutSubviews();
        }
    }
}
