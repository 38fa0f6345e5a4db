/*
 * Builds a white table cell that shows a clock icon beside two vertical columns: day names passed
 * in by the caller, and the merchant's opening-closing times for Monday through Sunday. The
 * constructor does all the work once. Both columns use FillEqually with 4-point spacing. Row N of
 * the days therefore lines up with row N of the hours only when the days array holds seven entries
 * in the same order.
 */
using System;

using UIKit;
using Cirrious.FluentLayouts.Touch;

using LantaVo.Portable.Common;
using LantaVo.Portable.Models.Discover;
using LantaVo.iOS.Views.Common.Controls.Labels;

namespace LantaVo.iOS.Views.Discover.DiscoverMerchantDetails
{
    public class DiscoverMerchantDetailsOpenHoursCell : UITableViewCell
    {
		#region Global Variables

		UIImageView _imageTime;

		UIStackView _daysStackView;
		UIStackView _hoursStackView;

		#endregion

		#region Constructors

        public DiscoverMerchantDetailsOpenHoursCell(DiscoverMerchant merchant, string[] days, String cellId) : base(UITableViewCellStyle.Default, cellId)
        {
			CreateLayout(merchant, days);
        }

		#endregion

		#region Layout

		private void CreateLayout(DiscoverMerchant merchant, string[] days)
        {
			BackgroundColor = UIColor.White;

			_imageTime = new UIImageView(UIImage.FromBundle("icon-time"))
			{
				ContentMode = UIViewContentMode.ScaleAspectFit,
				TranslatesAutoresizingMaskIntoConstraints = false
			};
			
			_daysStackView = new UIStackView() 
			{ 
				Axis = UILayoutConstraintAxis.Vertical,
				Spacing = 4,
				Distribution = UIStackViewDistribution.FillEqually,
				TranslatesAutoresizingMaskIntoConstraints = false
			};

			_hoursStackView = new UIStackView() 
			{ 
				Axis = UILayoutConstraintAxis.Vertical,
				Spacing = 4,
				Distribution = UIStackViewDistribution.FillEqually,
				TranslatesAutoresizingMaskIntoConstraints = false
			};

			// The stacks are filled before being added to ContentView. The constraints come after
			// AddSubviews because each one relates views that must already share ContentView as
			// their superview.
			BuildDaysStack(merchant, _daysStackView, days);
			BuildHoursStack(merchant, _hoursStackView);
			
            ContentView.AddSubviews(new UIView[]
            {
                _imageTime,

				_daysStackView,
				_hoursStackView
            });

            // The image sits 15 from the left and is 18 wide, and the days column starts 15
            // further right, at x = 48. Each column's width cap is half of the rest, taken from
            // the bounds read now. A 320-point content view gives each column at most 136 points.
            ContentView.AddConstraints(new FluentLayout[]
			{
                _daysStackView.AtTopOf(ContentView, 15),
                _daysStackView.ToRightOf(_imageTime, 15),
                _daysStackView.AtBottomOf(ContentView, 15),
                _daysStackView.Width().LessThanOrEqualTo((ContentView.Bounds.Width - 48) / 2),

                _hoursStackView.ToRightOf(_daysStackView, 25),
                _hoursStackView.AtTopOf(ContentView, 15),
                _hoursStackView.AtBottomOf(ContentView, 15),
                _hoursStackView.Width().LessThanOrEqualTo((ContentView.Bounds.Width - 48) / 2),
                
                _imageTime.AtTopOf(ContentView, 19),
                _imageTime.AtLeftOf(ContentView, 15),
                _imageTime.Width().EqualTo(18)
            });
        }

		private void AddHoursForDay(string dayOrTime, UIStackView stackView)
		{
			// Both callers append ':' or '-', so the strings they pass are never empty. A merchant
			// with no Monday times still yields a row reading '-', which keeps seven hour rows.
			if (string.IsNullOrEmpty(dayOrTime))
			{
				return;
			}

			var day = new ParagraphLabel()
			{
				BackgroundColor = UIColor.Clear,
				TextColor = UIColor.Black.ColorWithAlpha(0.87f),
				Text = dayOrTime,
				LineBreakMode = UILineBreakMode.TailTruncation,
				Lines = 1
			};

			stackView.AddArrangedSubview(day);
		}

		private void BuildDaysStack(DiscoverMerchant merchant, UIStackView stackView, string[] days) 
		{
			foreach (var day in days)
			{
				AddHoursForDay(day + ":", stackView);
			}
		}

		private void BuildHoursStack(DiscoverMerchant merchant, UIStackView stackView)
		{
			AddHoursForDay(merchant.OpeningMon + "-" + merchant.ClosingMon, stackView);
			AddHoursForDay(merchant.OpeningTue + "-" + merchant.ClosingTue, stackView);
			AddHoursForDay(merchant.OpeningWed + "-" + merchant.ClosingWed, stackView);
			AddHoursForDay(merchant.OpeningThu + "-" + merchant.ClosingThu, stackView);
			AddHoursForDay(merchant.OpeningFri + "-" + merchant.ClosingFri, stackView);
			AddHoursForDay(merchant.OpeningSat + "-" + merchant.ClosingSat, stackView);
			AddHoursForDay(merchant.OpeningSun + "-" + merchant.ClosingSun, stackView);
		}


		#endregion
	}
}
