using System.Collections.Generic;
using CommonServiceLocator;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.More.Contact
{
    /// <summary>
    /// Section 0 lists the international call centre and, once known, the local number; tapping
    /// one dials it. Section 1 is the single row that opens the worldwide numbers.
    /// </summary>
    public class MoreContactPhoneViewSource : UITableViewSource
    {
        private const int ContactsSection = 0;
        private const string ContactCellIdentifier = "ContactPhoneCell";
        private const string WorldwideCellIdentifier = "WorldwideCell";

        private readonly MoreContactPhoneViewController _parentController;
        private readonly IResourceService _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();

        public MoreContactPhoneViewSource(MoreContactPhoneViewController parentController)
        {
            _parentController = parentController;
        }

        private List<ContactCountry> Contacts
        {
            get
            {
                var viewModel = _parentController.ViewModel;
                var contacts = new List<ContactCountry>();

                if (viewModel.InternationalContact != null)
                {
                    contacts.Add(viewModel.InternationalContact);
                }

                if (viewModel.LocalContact != null)
                {
                    contacts.Add(viewModel.LocalContact);
                }

                return contacts;
            }
        }

        public override nint NumberOfSections(UITableView tableView)
        {
            return 2;
        }

        public override nint RowsInSection(UITableView tableview, nint section)
        {
            return section == ContactsSection ? Contacts.Count : 1;
        }

        public override nfloat GetHeightForHeader(UITableView tableView, nint section)
        {
            return section == ContactsSection ? 0 : 20;
        }

        public override UIView GetViewForHeader(UITableView tableView, nint section)
        {
            return new UIView { BackgroundColor = Colors.Background };
        }

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            if (indexPath.Section == ContactsSection)
            {
                var contact = Contacts[(int)indexPath.Row];
                var cell = tableView.DequeueReusableCell(ContactCellIdentifier)
                           ?? new UITableViewCell(UITableViewCellStyle.Subtitle, ContactCellIdentifier);

                cell.TextLabel.Font = FontTypes.Paragraph;
                cell.TextLabel.Text = contact.Country;
                cell.DetailTextLabel.Text = contact.Phone;
                cell.DetailTextLabel.TextColor = Colors.RainbowBlue;

                return cell;
            }

            var worldwideCell = tableView.DequeueReusableCell(WorldwideCellIdentifier)
                                ?? new UITableViewCell(UITableViewCellStyle.Subtitle, WorldwideCellIdentifier);

            worldwideCell.TextLabel.Font = FontTypes.Paragraph;
            worldwideCell.TextLabel.Text = _resourceService.GetString("MoreContactsPhoneLabelWorldwideTop");
            worldwideCell.DetailTextLabel.Text = _resourceService.GetString("MoreContactsPhoneLabelWorldwideBottom");
            worldwideCell.Accessory = UITableViewCellAccessory.DisclosureIndicator;

            return worldwideCell;
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            var viewModel = _parentController.ViewModel;

            if (indexPath.Section == ContactsSection)
            {
                viewModel.DialCommand.ExecuteAndTrack(Contacts[(int)indexPath.Row]);
            }
            else
            {
                viewModel.ShowWorldwideNumbersCommand.ExecuteAndTrack();
            }

            tableView.DeselectRow(indexPath, false);
        }
    }
}
