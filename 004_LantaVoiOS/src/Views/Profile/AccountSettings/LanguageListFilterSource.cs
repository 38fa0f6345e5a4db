/*
 * Feeds a single-section table of app languages and passes a row tap to the view model's
 * change-language command. The language list is built once from a fixed set. Each load marks as
 * selected the item whose code equals the view model's selected language, and falls back to the
 * first item when none is set. Each row shows the language name and, when selected, a tick image.
 */
using LantaVo.Portable.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using CommonServiceLocator;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Views.Profile.Common;
using LantaVo.Portable.Common;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.Profile.AccountSettings
{
	public class LanguageListFilterSource : UITableViewSource
	{
		/// <summary>
		/// Built on first load and reused; later loads only rewrite the Selected flags.
		/// </summary>
		private List<FilterItem> _filterItems;
		private readonly ChangeLanguagePresentationViewModel _viewModel;

		private IResourceService ResourceService { get; set; }

		/// <summary>
		/// Takes the view model from the parent controller, so the parent's ViewModel must already
		/// be set when the source is created.
		/// </summary>
		public LanguageListFilterSource(ChangeLanguageViewController parentController)
		{
			ResourceService = ServiceLocator.Current.GetInstance<IResourceService>();
			_viewModel = parentController.ViewModel;
			LoadFilterSections();
		}

		/// <summary>
		/// Can be called again after the selection changes. With SelectedLanguage "fr" only
		/// Français is ticked. With null or empty no code matches, so English, the first item, is
		/// ticked. With a code missing from the list, such as "de", nothing is ticked.
		/// </summary>
		public void LoadFilterSections()
		{
			if (_filterItems == null)
			{
				_filterItems = FilterItem.LoadSupportedFilterItems();
			}

			foreach (var item in _filterItems)
			{
				item.Selected = item.AppLanguageCode.Equals(_viewModel.SelectedLanguage);
			}

			// The |= keeps a match already found on the first item instead of clearing it.
			_filterItems.First().Selected |= string.IsNullOrEmpty(_viewModel.SelectedLanguage);
		}

		public override UIView GetViewForHeader(UITableView tableView, nint section)
		{
			return new ProfileGenericSectionView(ResourceService.GetString(Portable.Statics.Translation.ChangeLanguageTableSectionTitle), 20f, false, false);
		}

		public override nfloat GetHeightForHeader(UITableView tableView, nint section)
		{
			return 20;
		}

		public override nfloat GetHeightForFooter(UITableView tableView, nint section)
		{
			return 1;
		}

		public override nint NumberOfSections(UITableView tableView)
		{
			return 1;
		}

		public override nint RowsInSection(UITableView tableview, nint section)
		{
			return _filterItems.Count;
		}

		public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
		{
			try
			{
				// A fresh cell is built for each request instead of being dequeued, so a tick
				// never carries over to an unselected row.
				var cell = new UITableViewCell();
				var item = _filterItems[indexPath.Row];
				cell.TextLabel.Text = item.LanguageName;

				if (item.Selected)
				{
					cell.AccessoryView = new UIImageView(UIImage.FromBundle("icon-tick"))
					{
						Frame = new CGRect(0, 0, 17, 13),
						ContentMode = UIViewContentMode.ScaleAspectFit
					};
				}

				// Zero margins and insets make the separators run edge to edge.
				cell.PreservesSuperviewLayoutMargins = false;
				cell.SeparatorInset = UIEdgeInsets.Zero;
				cell.LayoutMargins = UIEdgeInsets.Zero;
				return cell;
			}
			catch (Exception)
			{
			}

			// If building the cell throws, an empty cell is returned instead.
			return new UITableViewCell();
		}

		public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
		{
			var filterItem = _filterItems[indexPath.Row];
			// Only issues the command; this source does not reload the table, so the tick moves
			// only after LoadFilterSections runs again and the table redraws.
			_viewModel.ChangeAppLanguageCommand.ExecuteAndTrack(filterItem.AppLanguageCode);
			tableView.DeselectRow(indexPath, false);
		}
	}

	internal sealed class FilterItem
	{
		public string LanguageName { get; set; }

		public string AppLanguageCode { get; set; }

		/// <summary>
		/// No item in the list below sets this, so it stays false for all of them.
		/// </summary>
		public bool RequiresSemanticChange { get; set; }

		public bool Selected { get; set; }

		/// <summary>
		/// Returns a new list on each call. English comes first, which makes it the fallback
		/// selection in LoadFilterSections.
		/// </summary>
		public static List<FilterItem> LoadSupportedFilterItems()
		{
			return new List<FilterItem>
			{
				new FilterItem
				{
					LanguageName = "English", AppLanguageCode = "en"
				},
				new FilterItem
				{
					LanguageName = "Français", AppLanguageCode = "fr"
				},
				new FilterItem
				{
					LanguageName = "русский", AppLanguageCode = "ru"
				},

				new FilterItem
				{
					LanguageName = "中文", AppLanguageCode = "zh"
				}
			};
		}
	}
}
