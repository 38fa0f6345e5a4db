using System;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.More;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.More.Contact
{
    /// <summary>
    /// One section: a header row, a row for each country with its support number, and a footer
    /// row. Tapping a country row dials its number.
    /// </summary>
    public class ContactPhoneAllTableViewSource : UITableViewSource
    {
        private const string ContactCellIdentifier = "ContactPhoneCell";

        private readonly IResourceService _resourceService;
        private readonly MoreContactPhonePresentationViewModel _viewModel;
        private ContactCountry[] _contacts = Array.Empty<ContactCountry>();
        private ContactPhoneAllFooterViewCell _footerCell;

        public ContactPhoneAllTableViewSource(IResourceService resourceService, MoreContactPhonePresentationViewModel viewModel)
        {
            _resourceService = resourceService;
            _viewModel = viewModel;
        }

        /// <summary>
        /// Reload the table after setting the contacts.
        /// </summary>
        public void SetContacts(ContactCountry[] contacts)
        {
            _contacts = contacts ?? Array.Empty<ContactCountry>();
        }

        public override nint RowsInSection(UITableView tableview, nint section)
        {
            return _contacts.Length + 2;
        }

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            var row = (int)indexPath.Row;

            if (row == 0)
            {
                return new ContactPhoneAllHeaderViewCell(_resourceService);
            }

            if (row > _contacts.Length)
            {
                if (_footerCell == null)
                {
                    _footerCell = new ContactPhoneAllFooterViewCell(_resourceService, _viewModel);
                    _footerCell.SubscribeEvents();
                }

                return _footerCell;
            }

            var contact = _contacts[row - 1];
            var cell = tableView.DequeueReusableCell(ContactCellIdentifier)
                       ?? new UITableViewCell(UITableViewCellStyle.Subtitle, ContactCellIdentifier);

            cell.TextLabel.Font = FontTypes.Paragraph;
            cell.TextLabel.Text = contact.Country;
            cell.DetailTextLabel.Text = contact.Phone;
            cell.DetailTextLabel.TextColor = Colors.RainbowBlue;

            return cell;
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            var row = (int)indexPath.Row;

            if (row > 0 && row <= _contacts.Length)
            {
                _viewModel.DialCommand.ExecuteAndTrack(_contacts[row - 1]);
            }

            tableView.DeselectRow(indexPath, false);
        }
    }
}
