using System.Collections.Generic;
using CommonServiceLocator;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Utilities.TableView;
using LantaVo.iOS.Views.More.Common;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.More.Contact
{
    /// <summary>
    /// Table source for the contact menu: mail, phone numbers and social media, plus WeChat when
    /// the app language is Chinese. Each row runs its view model command.
    /// </summary>
    public class MoreContactViewSource : UITableViewSource
    {
        private const string DefaultCellIdentifier = "DefaultCell";

        private readonly MoreContactViewController _tableViewController;
        private readonly IResourceService _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
        private readonly IList<Section> _sections;

        public MoreContactViewSource(MoreContactViewController tableViewController)
        {
            _tableViewController = tableViewController;
            _sections = GetSections();
        }

        public override nint NumberOfSections(UITableView tableView)
        {
            return _sections.Count;
        }

        public override nint RowsInSection(UITableView tableview, nint section)
        {
            return _sections[(int)section].Rows.Length;
        }

        public override nfloat GetHeightForHeader(UITableView tableView, nint section)
        {
            return 60;
        }

        public override UIView GetViewForHeader(UITableView tableView, nint section)
        {
            var title = _resourceService.GetString(_sections[(int)section].TitleResourceName);

            return new MoreGenericSectionView(title, 60, false, true, UITextAlignment.Natural, 15, UIStackViewAlignment.Center);
        }

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            var row = _sections[(int)indexPath.Section].Rows[(int)indexPath.Row];
            var cell = tableView.DequeueReusableCell(DefaultCellIdentifier);

            if (cell == null)
            {
                cell = new UITableViewCell(UITableViewCellStyle.Default, DefaultCellIdentifier);
                cell.TextLabel.Font = FontTypes.Paragraph;
                cell.TextLabel.LineBreakMode = UILineBreakMode.TailTruncation;
                cell.TextLabel.Lines = 1;
            }

            cell.PreservesSuperviewLayoutMargins = false;
            cell.SeparatorInset = UIEdgeInsets.Zero;
            cell.LayoutMargins = UIEdgeInsets.Zero;
            cell.Accessory = row.Disclosure ? UITableViewCellAccessory.DisclosureIndicator : UITableViewCellAccessory.None;
            cell.TextLabel.Text = _resourceService.GetString(row.StringResourceName);
            cell.TextLabel.TextColor = row.FontColor;
            cell.TextLabel.ApplyAllTextAttributes(letterSpacing: -0.5);

            return cell;
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            var row = _sections[(int)indexPath.Section].Rows[(int)indexPath.Row];
            row.Command.Execute(row.CommandParameter);

            tableView.DeselectRow(indexPath, false);
        }

        private IList<Section> GetSections()
        {
            var viewModel = _tableViewController.ViewModel;

            return new FluentTableViewBuilder()
                .AddSection("MoreContactsHeaderLabelTitle", builder =>
                {
                    builder.AddRow("MoreContactsLabelButtonMail", viewModel.SendMailCommand);
                    builder.AddRow("MoreContactsLabelButtonPhone", viewModel.ShowPhoneNumbersCommand);
                    builder.AddRow("MoreContactsLabelButtonSocialMedia", viewModel.OpenSocialMediaWebsiteCommand, Colors.RainbowBlue);

                    if (_resourceService.CurrentLanguageCode == "zh")
                    {
                        builder.AddRow("MoreContactsLabelButtonWeChat", viewModel.OpenWeChatWebsiteCommand, Colors.RainbowBlue);
                    }
                })
                .Build();
        }
    }
}
