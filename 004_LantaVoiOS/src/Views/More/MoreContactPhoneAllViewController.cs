/*
 * Lists the phone contacts for every contact country in one full-screen table. ViewDidLoad
 * attaches a ContactPhoneAllTableViewSource built from the view model. ViewWillAppear then either
 * starts the init command or hands the countries already loaded to that source. Later changes to
 * ContactCountries feed the source again and reload the table.
 */
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.More;
using LantaVo.Portable.Utilities;
using System.Linq;
using UIKit;
using LantaVo.iOS.Views.More.Contact;
using CoreGraphics;
using LantaVo.iOS.Utilities.Extensions;
using System.ComponentModel;

namespace LantaVo.iOS.Views.More
{
	public class MoreContactPhoneAllViewController : ViewControllerBase<MoreContactPhonePresentationViewModel>
	{
        private UITableView _tableView;
        private ContactPhoneAllTableViewSource _source;

		protected override void CreateLayout()
		{
			Title = ResourceService.GetString("MoreContactsPhoneAllLabelTitle");

			// An empty frame is enough because the table opts out of autoresizing masks and is
			// pinned to the view in CreateLayoutConstraints.
			_tableView = new UITableView(new CGRect(), UITableViewStyle.Plain);
			_tableView.TranslatesAutoresizingMaskIntoConstraints = false;
			View.AddSubview(_tableView);

			// Rows size themselves from their content; the 76-point estimate is only used for
			// scroll calculations before a row is measured.
			_tableView.RowHeight = UITableView.AutomaticDimension;
			_tableView.EstimatedRowHeight = 76;
			_tableView.AllowsSelection = true;
			_tableView.AllowsMultipleSelection = false;
			_tableView.SeparatorStyle = UITableViewCellSeparatorStyle.SingleLine;
			_tableView.CellLayoutMarginsFollowReadableWidth = true;

			base.CreateLayout();
		}

		protected override bool RunInitializationOnViewDidLoad()
		{
			// Returning false keeps the base class from running initialization at load, so the
			// init command is started from ViewWillAppear instead.
			return false;
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			AssignNewSource();
		}

		public override void ViewWillAppear(bool animated)
		{
			base.ViewWillAppear(animated);

			// Runs the init command on each appearance until at least one country exists, so a
			// failed load is retried; countries the shared view model already holds are shown.
			if (ViewModel.ContactCountries == null || ViewModel.ContactCountries.Count() == 0)
			{
				ViewModel.InitCommand.ExecuteAndTrack();
			}
			else
			{
				// When countries already exist, each appearance pushes them into the source again
				// and redraws.
				_source.SetContacts(ViewModel.ContactCountries.ToArray());
				_tableView.ReloadData();
			}
		}

		void AssignNewSource()
		{
			// The source is kept in a field as well as on the table so later updates can call
			// SetContacts on it.
			_tableView.Source = _source = new ContactPhoneAllTableViewSource(this.ResourceService, ViewModel);
		}

		protected override void CreateLayoutConstraints()
		{
			_tableView.StretchWith(View);

			base.CreateLayoutConstraints();
		}

		protected override void ConfigureNavigationBar()
		{
			NavigationItem.SetLeftBarButtonItem(BackButton, true);

			base.ConfigureNavigationBar();
		}

		protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(ViewModel.ContactCountries))
			{
				// The change notification can arrive from any thread, and UIKit must only be
				// touched on the main thread.
				InvokeOnMainThread(() =>
				{
					// The source can still be null if the notification arrives before ViewDidLoad
					// has created it.
					if (_source == null)
					{
						AssignNewSource();
					}

					// ToArray takes a snapshot, so later changes to the sequence don't reach the
					// table until the next notification.
					_source.SetContacts(ViewModel.ContactCountries.ToArray());
					_tableView.ReloadData();
				});
			}
			else
			{
				base.PresentationViewModel_PropertyChanged(sender, e);
			}
		}
	}
}
