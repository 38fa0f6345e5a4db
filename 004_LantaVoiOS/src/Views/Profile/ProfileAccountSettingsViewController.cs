/*
 * Builds a two-section settings list: general options such as password, language and notifications
 * on top, and account actions (clear cache, delete account, log out) below. CreateLayout fills
 * _rowData once, keyed by section. The table data-source overrides read it for the section count,
 * the row count, and each cell's accessory, text, color and accessibility identifier. RowSelected
 * maps a tapped section and row position to a view-model command, run through ExecuteAndTrack. The
 * table stores resource keys, and text is looked up through ResourceService only when a cell is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.FluentLayouts.Touch;
using CommonServiceLocator;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.Profile.Common;
using LantaVo.Portable.Common;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Profile
{
    public class ProfileAccountSettingsViewController : TableViewControllerBase<ProfileAccountSettingsPresentationViewModel>
    {
        /// <summary>
        /// Row positions in section 0. RowSelected compares these with indexPath.Row, so they must
        /// match the order in which entries are put into _rowData[0].
        /// </summary>
        private const int CHANGE_PASSWORD_ROW = 0;
        private const int CHANGE_LANGUAGE_ROW = 1;
        private const int BIOMETRY_ROW = 2;
        private const int NOTIFICATION_ROW = 3;

        /// <summary>
        /// Row positions in section 1 start again at 0 because each section counts its own rows.
        /// </summary>
        private const int CLEAR_CACHE_ROW = 0;
        private const int DELETE_ACCOUNT_ROW = 1;
        private const int LOGOUT_ROW = 2;

        private readonly string DefaultCellIdentifier = "DefaultCell";
        /// <summary>
        /// Maps a section index to its ordered rows. Each tuple holds a row constant, the
        /// accessory, a resource key that also serves as the accessibility identifier, and the text
        /// color.
        /// </summary>
        private readonly Dictionary<int, Tuple<int, UITableViewCellAccessory, string, UIColor>[]> _rowData = new Dictionary<int, Tuple<int, UITableViewCellAccessory, string, UIColor>[]>();

        public ProfileAccountSettingsViewController() : base(UITableViewStyle.Plain) { }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            Title = ResourceService.GetString("ProfileAccountSettingsLabelScreenTitle");
        }

        public override void ViewWillAppear(bool animated)
        {
            // Shows the bar again on every appearance, since the back button set in
            // ConfigureNavigationBar lives on it.
            NavigationController.NavigationBar.Hidden = false;
            base.ViewWillAppear(animated);
        }

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetHidesBackButton(false, false);
            NavigationItem.SetLeftBarButtonItem(BackButton, false);
        }

        protected override void CreateLayout()
        {
            View.BackgroundColor = Colors.Background;

            TableView.TableHeaderView = null;
            TableView.EstimatedRowHeight = 54;
            TableView.RowHeight = UITableView.AutomaticDimension;
            TableView.SeparatorStyle = UITableViewCellSeparatorStyle.SingleLine;
            TableView.TableFooterView = new UIView { BackgroundColor = Colors.Background };

            // SectionHeaderTopPadding exists only from iOS 15. On those systems plain tables add
            // space above each section header unless the padding is set to 0.
            if (UIDevice.CurrentDevice.CheckSystemVersion(15, 0))
            {
                TableView.SectionHeaderTopPadding = 0;
            }

            // The general rows use black at 87% opacity with a disclosure arrow. The section-1
            // actions below have no accessory and use RainbowBlue.
            var changePassword = Tuple.Create(CHANGE_PASSWORD_ROW, UITableViewCellAccessory.DisclosureIndicator, "ProfileAccountSettingsButtonChangePassword", UIColor.Black.ColorWithAlpha(0.87f));
            var changeLanguage = Tuple.Create(CHANGE_LANGUAGE_ROW, UITableViewCellAccessory.DisclosureIndicator, "ChangeLanguageLabelScreenTitle", UIColor.Black.ColorWithAlpha(0.87f));
            var biometryTouchId = Tuple.Create(BIOMETRY_ROW, UITableViewCellAccessory.DisclosureIndicator, "ProfileAccountSettingsButtonTouchId", UIColor.Black.ColorWithAlpha(0.87f));
            var biometryFaceId = Tuple.Create(BIOMETRY_ROW, UITableViewCellAccessory.DisclosureIndicator, "ProfileAccountSettingsButtonFaceId", UIColor.Black.ColorWithAlpha(0.87f));
            // This tuple stores the resource key, like the others. GetCell passes Item3
            // through GetString to get the translated text.
            var notification = Tuple.Create(NOTIFICATION_ROW, UITableViewCellAccessory.DisclosureIndicator, "NotificationSettingsPageTitle", UIColor.Black.ColorWithAlpha(0.87f));
            var clearCache = Tuple.Create(CLEAR_CACHE_ROW, UITableViewCellAccessory.None, "ProfileAccountSettingsButtonClearCache", Colors.RainbowBlue);
            var deleteAccount = Tuple.Create(DELETE_ACCOUNT_ROW, UITableViewCellAccessory.None, "ProfileDeleteAccount", Colors.RainbowBlue);
            var logout = Tuple.Create(LOGOUT_ROW, UITableViewCellAccessory.None, "ProfileAccountSettingsButtonLogout", Colors.RainbowBlue);

            var biometryType = BiometryUtils.GetSupportedBiometryType();
            // Entries are chained with Union, which drops tuples that are equal by value, so two
            // identical entries would become one row. RowSelected goes by position, not by Item1,
            // so any entry left out before another shifts every following row up by one.
            var generalOptionsMap = changePassword.Yield().Union(changeLanguage.Yield()).Union(biometryTouchId.YieldWhen(() => false)).Union(biometryFaceId.YieldWhen(() => false)).Union(notification.Yield()).ToArray();

            // Dictionary.Add throws on a key that is already present, so CreateLayout must run
            // only once per controller.
            _rowData.Add(0, generalOptionsMap.ToArray());
            _rowData.Add(1, new[] { clearCache, deleteAccount, logout });

            base.CreateLayout();
        }

        public override nint NumberOfSections(UITableView tableView)
        {
            return _rowData.Keys.Count;
        }

        public override nfloat GetHeightForHeader(UITableView tableView, nint section)
        {
            // Section 1 gets a 15-point header and every other section gets 20. GetViewForHeader
            // passes the same values, so the view and the reserved height agree.
            return section == 1 ? 15 : 20;
        }

        public override UIView GetViewForHeader(UITableView tableView, nint section)
        {
            return new ProfileGenericSectionView(text: null, height: section == 1 ? 15 : 20);
        }

        public override nint RowsInSection(UITableView tableView, nint section)
        {
            // A section that is not in _rowData reports zero rows instead of throwing.
            if (_rowData.ContainsKey((int)section))
            {
                return _rowData[(int)section].Length;
            }
            return 0;
        }

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            // Only newly created cells get the font, wrapping and zero insets. Reused cells keep
            // those settings and only receive the per-row values below.
            var tableCell = tableView.DequeueReusableCell(DefaultCellIdentifier);
            if (tableCell == null)
            {
                tableCell = new UITableViewCell(UITableViewCellStyle.Default, DefaultCellIdentifier);
                tableCell.TextLabel.Font = FontTypes.Paragraph;
                tableCell.TextLabel.LineBreakMode = UILineBreakMode.WordWrap;
                // Lines = 0 with word wrap lets a long translation grow the row, which the
                // automatic row height allows.
                tableCell.TextLabel.Lines = 0;
                tableCell.PreservesSuperviewLayoutMargins = false;
                tableCell.SeparatorInset = UIEdgeInsets.Zero;
                tableCell.LayoutMargins = UIEdgeInsets.Zero;
                // Keeps every row at least 54 points tall, the same value as EstimatedRowHeight.
                tableCell.AddConstraints(tableCell.Height().GreaterThanOrEqualTo(54));
            }

            // The index path indexes _rowData directly, so it must lie within the counts given by
            // NumberOfSections and RowsInSection.
            tableCell.Accessory = _rowData[indexPath.Section][indexPath.Row].Item2;
            tableCell.AccessibilityIdentifier = _rowData[indexPath.Section][indexPath.Row].Item3;
            tableCell.TextLabel.Text = ResourceService.GetString(_rowData[indexPath.Section][indexPath.Row].Item3);
            tableCell.TextLabel.TextColor = _rowData[indexPath.Section][indexPath.Row].Item4;
            
            return tableCell;
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            // Deselects at once so the highlight does not remain when the user comes back to this
            // screen.
            tableView.DeselectRow(indexPath, false);
            if (indexPath.Section == 0)
            {
                // The cases are row positions within section 0.
                switch (indexPath.Row)
                {
                    case CHANGE_PASSWORD_ROW:
                        ViewModel.ShowChangePasswordCommand.ExecuteAndTrack();
                        break;
                    case CHANGE_LANGUAGE_ROW:
                        ViewModel.ShowChangeLanguageCommand.ExecuteAndTrack();
                        break;
                    case BIOMETRY_ROW:
                        ViewModel.ShowNotificationSettingsCommand.ExecuteAndTrack();
                        break;
                    case NOTIFICATION_ROW:
                        ViewModel.ShowNotificationSettingsCommand.ExecuteAndTrack();
                        break;
                }
            }
            else if (indexPath.Section == 1)
            {
                switch (indexPath.Row)
                {
                    case CLEAR_CACHE_ROW:
                        ViewModel.ClearCacheCommand.ExecuteAndTrack();
                        break;
                    case DELETE_ACCOUNT_ROW:
                        ViewModel.DeleteAccountCommand.ExecuteAndTrack();
                        break;
                    case LOGOUT_ROW:
                        ViewModel.LogoutCommand.ExecuteAndTrack();
                        break;
                }
            }
        }

        private void ShowBiometryOrNotification()
        {
            // Chooses by the biometry the device supports: with none it opens notification
            // settings, otherwise Touch ID settings.
            if (BiometryUtils.GetSupportedBiometryType() == LocalAuthentication.LABiometryType.None)
            {
                ViewModel.ShowNotificationSettingsCommand.ExecuteAndTrack();
            }
            else
            {
                ViewModel.ShowTouchIdSettingsCommand.ExecuteAndTrack();
            }
        }
    }
}
