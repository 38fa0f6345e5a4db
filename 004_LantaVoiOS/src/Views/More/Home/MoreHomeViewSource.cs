/*
 * Builds the More tab menu once, at construction, with a fluent builder. Each section has a title
 * resource key, and each row has a text key, a command, and optionally a colour, an icon and an
 * accessibility identifier. GetCell and RowSelected both find the row by section and row index;
 * selecting a row runs its command with its parameter. Header and footer sizes compare section
 * indexes with Enums.MoreSections values, so those values are assumed to follow the order in which
 * GetSections adds the sections.
 */
using System.Collections.Generic;
using System.Linq;
using CommonServiceLocator;
using Foundation;
using UIKit;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Utilities.TableView;
using LantaVo.iOS.Views.More.Common;
using LantaVo.Portable.Resources;

namespace LantaVo.iOS.Views.More.Home
{
	public class MoreHomeViewSource : UITableViewSource
	{
		private readonly string DefaultCellIdentifier = "DefaultCell";
		private readonly MoreHomeViewController _tableViewController;
		private readonly IResourceService _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
		/// <summary>
		/// Built once in the constructor, so the language check for the WeChat row happens only
		/// when the source is created.
		/// </summary>
		private readonly IList<Section> _sections;

		public MoreHomeViewSource(MoreHomeViewController tableViewController)
		{
			_tableViewController = tableViewController;
			_sections = GetSections();
		}

		public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
		{
			var row = _sections[indexPath.Section].Rows[indexPath.Row];
			var cell = tableView.DequeueReusableCell(DefaultCellIdentifier);

			if (cell == null)
			{
				// Font, truncation and single-line settings are applied only to newly created
				// cells; reused cells already have them.
				cell = new UITableViewCell(UITableViewCellStyle.Default, DefaultCellIdentifier);
				cell.TextLabel.Font = FontTypes.Paragraph;
				cell.TextLabel.LineBreakMode = UILineBreakMode.TailTruncation;
				cell.TextLabel.Lines = 1;
			}
			cell.PreservesSuperviewLayoutMargins = false;
            cell.SeparatorInset = UIEdgeInsets.Zero;
            cell.LayoutMargins = UIEdgeInsets.Zero;
			
			cell.Accessory =  row.Disclosure ? UITableViewCellAccessory.DisclosureIndicator : UITableViewCellAccessory.None;
			cell.TextLabel.TextColor = UIColor.Black.ColorWithAlpha(0.87f);
			// The row stores a resource key, and the text is looked up each time the cell is
			// configured.
			cell.TextLabel.Text = _resourceService.GetString(row.StringResourceName);
			cell.TextLabel.TextColor = row.FontColor;
			cell.AccessibilityIdentifier = row.AccessibilityIdentifier;

			// The icon is set only when the row names a bundle image.
			if (!string.IsNullOrEmpty(row.BundleName)) {
				cell.ImageView.Image = UIImage.FromBundle(row.BundleName);
			}

			cell.TextLabel.ApplyAllTextAttributes(letterSpacing: -0.5);

			return cell;
		}

		public override nint NumberOfSections(UITableView tableView)
		{
			return _sections.Count;
		}

		public override nfloat GetHeightForHeader(UITableView tableView, nint section)
		{	
			// The three titled sections get 60-point headers; any other section gets 20.
			return section == (nint)Enums.MoreSections.LantaVoInformation || section == (nint)Enums.MoreSections.Support || section == (nint)Enums.MoreSections.Social ? 60 : 20;	
		}

		public override UIView GetViewForHeader(UITableView tableView, nint section)
		{	
			// Sections that exist get a titled header view; the third argument is true for every
			// section except the first.
			if (section < _sections.Count)
			{
				var title = _resourceService.GetString(_sections[(int)section].TitleResourceName);

				return new MoreGenericSectionView(title, 60, section > 0, true, UITextAlignment.Natural, 15, UIStackViewAlignment.Center);
			}

			// For indexes beyond the built sections, returns an untitled 20-point view.
			return new MoreGenericSectionView(null, 20, true, true, UITextAlignment.Natural, 15, UIStackViewAlignment.Center);
		}

		public override nfloat GetHeightForFooter(UITableView tableView, nint section)
		{	
			// Only the Version section gets a 20-point footer; every other section has none.
			return section == (int)Enums.MoreSections.Version ? 20 : 0;	
		}

		public override UIView GetViewForFooter(UITableView tableView, nint section)
		{
			return section == (int)Enums.MoreSections.Version ? new MoreGenericSectionView(null, 20, true, false, UITextAlignment.Natural, 15, UIStackViewAlignment.Center) : null;
		}

		public override nint RowsInSection(UITableView tableview, nint section)
		{
			// Out-of-range sections report zero rows.
			return section < _sections.Count ? _sections[(int) section].Rows.Length : 0;
		}

		public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
		{
			// The command runs only for an existing section; the row is deselected either way.
			if (indexPath.Section < _sections.Count)
			{
				var row = _sections[indexPath.Section].Rows[indexPath.Row];
				row.Command.Execute(row.CommandParameter);
			}
			
			tableView.DeselectRow (indexPath, false);	
		}

		/// <summary>
		/// Four sections in order: information, support, social, and an untitled last section
		/// holding the rate-app row.
		/// </summary>
		private IList<Section> GetSections()
		{
			return new FluentTableViewBuilder()

			.AddSection("MoreHomeLabelLantaVoInformation", builder =>
			{
				builder.AddRow("MoreHomeButtonDestinationInfo", _tableViewController.ViewModel.ShowDestinationInfoCommand, "icon-tipsandguides");
				builder.AddRow("MoreHomeButtonCustomsAndRefundPoints", _tableViewController.ViewModel.ShowCustomsAndRefundPointsCommand, "icon-customsrefunds");
			})

			.AddSection("MoreHomeLabelSupport", builder =>
			{
				builder.AddRow("MoreHomeButtonFaq", _tableViewController.ViewModel.ShowFaqCommand);
				builder.AddRow("MoreHomeButtonTerms", _tableViewController.ViewModel.ShowTermsAndConditionsCommand);
				builder.AddRow("MoreHomeButtonPrivacy", _tableViewController.ViewModel.ShowPrivacyPolicyCommand);
				builder.AddRow("MoreHomeButtonContact", _tableViewController.ViewModel.ShowContacUsCommand);
			})

			.AddSection("MoreHomeLabelSocial", builder =>
			{
				builder.AddRow("MoreHomeButtonInvite", _tableViewController.ViewModel.ShowInviteFriendsDialogCommand, Colors.RainbowBlue, "icon-invite", accessibilityIdentifier: "MoreHomeInviteFriendsLinkIos");
				// With language code "zh", the social section has two rows (invite and WeChat);
				// with any other language, it has only the invite row.
				if (_resourceService.CurrentLanguageCode == "zh")
				{
					builder.AddRow("MoreHomeButtonWeChat", _tableViewController.ViewModel.ShowOpenSocialCommand, Colors.RainbowBlue, "icon-social-wechat");
				}
			})

			.AddSection(null, builder =>
			{
				builder.AddRow("MoreHomeButtonRateApp", _tableViewController.ViewModel.ShowRateThisAppCommand, Colors.RainbowBlue);
			})

			.Build();
		}
	}
}
