/*
 * Drives the profile home table. Section 0 is headed by a membership card and lists the
 * traveller's profile steps, and section 1 holds one account settings row. Row counts come from
 * SectionRowsConfiguration, which is rebuilt from the view model on every read. GetCell,
 * GetHeightForRow and RowSelected all rely on the same row order, so moving a row means changing
 * all three. When verification is off, row 1 stays in the count but gets an empty hidden cell and
 * zero height. SubscribeEvents and UnsubscribeEvents pass through to the single card view that
 * every card header reuses.
 */
using LantaVo.Portable.Utilities;
using System;
using System.Collections.Generic;
using Cirrious.FluentLayouts.Touch;
using Foundation;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.iOS.Views.Profile.Common;
using LantaVo.iOS.Views.Profile.MembershipCard;
using UIKit;

namespace LantaVo.iOS.Views.Profile.Home
{
    public class ProfileHomeTableViewSource : UITableViewSource
    {
        readonly string DefaultCellIdentifier = "ProfileHomeTableViewSourceDefaultCell";
        readonly string HiddenCellIdentifier = "ProfileHomeTableViewSourceHiddenCell";

        readonly string ProfileCellIdentifier;

        /// <summary>
        /// Index of the section whose header shows the membership card and whose rows list the
        /// profile steps; the settings section is written as the literal 1 elsewhere.
        /// </summary>
        const int CARD_SECTION = 0;

        private UIView _redBadgeCellView;

        /// <summary>
        /// Kept for its ViewModel, through which row selection and the card tap run their
        /// navigation commands.
        /// </summary>
        readonly ProfileHomeViewController _tableViewController;
        readonly ProfileHomePresentationViewModel _viewModel;
        readonly IResourceService _resourceService;
        /// <summary>
        /// Created once in the constructor and reused by every card header, so the same card
        /// instance is moved into each new header wrapper; UIKit detaches a view from its old
        /// superview when it is added to a new one.
        /// </summary>
        readonly MembershipCardView _cardView;
        readonly ITaxFreeFormRepository _taxFreeFormRepository;

        public ProfileHomeTableViewSource(ProfileHomeViewController tableViewController, IResourceService resourceService, LantaVo.Portable.Onboarding.Traveller currentTraveller,
            ITaxFreeFormRepository taxFreeFormRepository, LantaVo.Portable.Storage.IOnlineResourceService onlineResourceService)
        {
            _tableViewController = tableViewController;
            _viewModel = tableViewController.ViewModel;
            _resourceService = resourceService;
            _taxFreeFormRepository = taxFreeFormRepository;
            // The card shows the view model's current traveller and opens the membership card on tap.
            _cardView = new MembershipCardView(_viewModel, resourceService, new UITapGestureRecognizer(OnCardTap));
        }

        /// <summary>
        /// Builds a new map from section index to row count on each read. For example, if
        /// HasRefundTarget has any value, section 0 gets 6 rows (0 to 5, trip details included); if
        /// it is null, section 0 gets 5 rows and GetCell is never asked for row 5.
        /// </summary>
        public Dictionary<int, int> SectionRowsConfiguration => new Dictionary<int, int> {
            { CARD_SECTION, _viewModel.HasRefundTarget.HasValue ? 6 : 5 },
            { 1, 1 }
        };

        public override nint NumberOfSections(UITableView tableView)
        {
            // Always 2, since the map has two keys.
            return SectionRowsConfiguration.Keys.Count;
        }

        public override nint RowsInSection(UITableView tableview, nint section)
        {
            // Sections missing from the map get no rows instead of a KeyNotFoundException.
            return SectionRowsConfiguration.ContainsKey((int)section) ? SectionRowsConfiguration[(int)section] : 0;
        }

        public override nfloat GetHeightForHeader(UITableView tableView, nint section)
        {
            // The card header sizes itself from its constraints, while the settings header is a
            // fixed 60 points, matching the height passed to its view below.
            if (section == CARD_SECTION)
            {
                return UITableView.AutomaticDimension;
            }

            return 60;
        }

        public override UIView GetViewForHeader(UITableView tableView, nint section)
        {
            if (section != CARD_SECTION)
            {
                return new ProfileGenericSectionView(
                    _resourceService.GetString("ProfileHomeLabelSettings").ToUpper(),
                    60f
                );
            }

            return CreateCardHeaderView();
        }

        public override nfloat GetHeightForFooter(UITableView tableView, nint section)
        {
            // No section has a footer: zero height here and a null view below.
            return 0;
        }

        public override UIView GetViewForFooter(UITableView tableView, nint section)
        {
            return null;
        }

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            // The default cell is dequeued or built before the section is checked, because it
            // serves section 1 and any row that the branches below don't return for.
            var defaultCell = tableView.DequeueReusableCell(DefaultCellIdentifier);
            if (defaultCell == null)
            {
                defaultCell = new UITableViewCell(UITableViewCellStyle.Subtitle, DefaultCellIdentifier);
                defaultCell.TextLabel.Font = FontTypes.Paragraph;
                defaultCell.TextLabel.TextColor = UIColor.Black.ColorWithAlpha(0.87f);
                defaultCell.DetailTextLabel.Font = FontTypes.Label_Footnote;
                defaultCell.DetailTextLabel.TextColor = UIColor.Black.ColorWithAlpha(0.54f);
                defaultCell.PreservesSuperviewLayoutMargins = false;
                defaultCell.SeparatorInset = UIEdgeInsets.Zero;
                defaultCell.LayoutMargins = UIEdgeInsets.Zero;
            }            
            
            // Clears constraints from a reused cell so the minimum height added for section 1
            // doesn't pile up across reuses.
            defaultCell.RemoveConstraints(defaultCell.Constraints);

            // Profile step rows appear only for a logged-in user; otherwise the card section rows
            // drop through to the default cell.
            if (indexPath.Section == CARD_SECTION && _viewModel.IsLoggedIn)
            {
                var profileCell = tableView.DequeueReusableCell(ProfileCell.Identifier) as ProfileCell;

                // Each case fills the dequeued ProfileCell with a title, a subtitle, a validity
                // flag from TravellerValidation and an icon, in the same row order that
                // RowSelected uses.
                switch (indexPath.Row)
                {
                    case 0:
                        profileCell?.UpdateCell(
                            _resourceService.GetString("ProfileIdentityInformationTitle"), 
                            _resourceService.GetString("ProfileIdentityInformationIDDocumentInfo"), 
                            _viewModel.TravellerValidation.IdentityIsValid, 
                            Icons.IconIdentityInformationFramed);

                        return profileCell;

                    case 1:

                        // Row 1 keeps its index when verification is off, so the rows after it and
                        // the cases in RowSelected stay aligned; it gets a blank hidden cell
                        // instead, which GetHeightForRow sizes to zero.
                        if (!_viewModel.IsVerificationEnabled)
                        {
                            return HiddenCellForTableView(tableView);
                        }
                        
                        profileCell?.UpdateCell(
                            _resourceService.GetString("ProfileIdentityVerificationScreenTitle"), 
                            _resourceService.GetString("ProfileIdentityVerificationSubtitle"), 
                            _viewModel.TravellerValidation.DocumentVerificationIsValid, 
                            Icons.IconIdentityVerification);

                        return profileCell;

                    case 2:
                        
                        profileCell?.UpdateCell(
                            _resourceService.GetString("ProfileAddRefundTargetLabelScreenTitle"),
                            _resourceService.GetString("ProfileRefundMethodSubtitle"), 
                            _viewModel.TravellerValidation.RefundMethodIsValid, 
                            Icons.IconRefundMethod);

                        return profileCell;

                    case 3:

                        profileCell?.UpdateCell(
                            _resourceService.GetString("ContactDetailsTitleText"),
                            _resourceService.GetString("ContactDetailsEmailLabelText")+", "+_resourceService.GetString("ContactDetailsPhoneNumberLabelText"),
                            _viewModel.TravellerValidation.ContactDetailIsValid,
                            Icons.IconContactDetails);

                        return profileCell;

                    case 4:
                        profileCell?.UpdateCell(
                            _resourceService.GetString("CommonLabelPermanentAddress"), 
                            _resourceService.GetString("ProfilePermanentAddressTitleSubDetails"), 
                            _viewModel.TravellerValidation.AddressIsValid, 
                            Icons.IconPermanentAddress);

                        return profileCell;

                    // Reached only when HasRefundTarget has a value, since otherwise section 0 has
                    // five rows.
                    case 5:
                        profileCell?.UpdateCell(
                           _resourceService.GetString("ProfileTripDetailsTitle"),
                           _resourceService.GetString("ProfileTripDetailsTitleSubDetail"),
                           _viewModel.TravellerValidation.TravelDetailIsValid,
                           Icons.IconTravelDetails);

                        return profileCell;
                    default:
                        break;
                }
            }

            // Section 1's only row is account settings, always shown as valid (true) with the
            // settings icon.
            if (indexPath.Section == 1)
            {
                defaultCell.DetailTextLabel.Text = string.Empty;
                defaultCell.AddConstraints(defaultCell.Height().GreaterThanOrEqualTo(54));

                if (indexPath.Row == 0)
                {
                    var profileCell = tableView.DequeueReusableCell(ProfileCell.Identifier) as ProfileCell;
                    profileCell?.UpdateCell(_resourceService.GetString("ProfileHomeButtonAccountSettings"), _resourceService.GetString("ProfileAccountSettingSubtitle"), true, Icons.IconSettings);
                    return profileCell;
                }
            }

            // Reached only for rows that no branch above returned, such as card section rows while
            // logged out.
            defaultCell.LayoutMargins = new UIEdgeInsets(0, 50, 0, 50);
            defaultCell.BackgroundColor = UIColor.Brown;

            return defaultCell;
        }

        public override nfloat GetHeightForRow(UITableView tableView, NSIndexPath indexPath)
        {
            // Mirrors the hidden-cell case in GetCell: row 1 of section 0 collapses to zero height
            // when verification is disabled, and every other row sizes itself.
            if (indexPath.Section == 0 && indexPath.Row == 1 && !_viewModel.IsVerificationEnabled)
            {
                return 0;
            }

            return UITableView.AutomaticDimension;
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            if (indexPath.Section == CARD_SECTION)
            {
                // The cases follow GetCell's row order, and each runs the matching view model
                // command, tagged "RowSelected" for tracking.
                switch (indexPath.Row)
                {
                    case 0:
                        _tableViewController.ViewModel.ShowProfileDetailsCommand.ExecuteAndTrack(null, "RowSelected");
                        break;
                    case 1:
                        _tableViewController.ViewModel.ShowIdentityVerificationCommand.ExecuteAndTrack(null, "RowSelected");
                        break;
                    case 2:
                        _tableViewController.ViewModel.ShowRefundTargetCommand.ExecuteAndTrack(null, "RowSelected");
                        break;
                    case 3:
                        _tableViewController.ViewModel.ShowContactDetailsCommand.ExecuteAndTrack(null, "RowSelected");
                        break;
                    case 4:
                        _tableViewController.ViewModel.ShowPermanentAddressCommand.ExecuteAndTrack(null, "RowSelected");
                        break;
                    case 5:
                        _tableViewController.ViewModel.ShowTripDetailsCommand.ExecuteAndTrack(null, "RowSelected");
                        break;
                    default:
                        break;
                }
            }

            if (indexPath.Section == 1 && indexPath.Row == 0)
            {
                _tableViewController.ViewModel.ShowAccountSettingsCommand.ExecuteAndTrack(null, "RowSelected");
            }

            // Deselects without animation so the tapped row doesn't stay highlighted.
            tableView.DeselectRow(indexPath, false);
        }

        private UIView CreateCardHeaderView()
        {
            // Builds a fresh header on each call: the shared card and a caption label sit in a
            // white view, which is wrapped in a centered vertical stack inside a clear outer view
            // that also carries an upper-cased section title.
            var button = new UILabel().WithAutoLayoutEnabled().WithTextColor(UIColor.Black).WithFont(Fonts.Regular_15).WithText(_resourceService.GetString("ProfileHomeButtonShowMembershipCard"));

            var stackView = new UIView
            {
                TranslatesAutoresizingMaskIntoConstraints = false,
                BackgroundColor = UIColor.White,
            };

            stackView.AddSubview(_cardView);
            stackView.AddSubview(button);

            UIStackView uiStackView = new UIStackView(new[] { stackView })
            {
                Axis = UILayoutConstraintAxis.Vertical,
                Spacing = 8,
                Alignment = UIStackViewAlignment.Center,
                Distribution = UIStackViewDistribution.FillProportionally,
                TranslatesAutoresizingMaskIntoConstraints = false,
                BackgroundColor = UIColor.White
            };

            UIView uncoloredView = new UIView { BackgroundColor = UIColor.Clear };
            uncoloredView.AddSubview(uiStackView);

            // The stack is pinned to the wrapper's top and ends 60 points above its bottom, with
            // each side offset 16 points; that 60-point band holds the section title, placed 15
            // points from the left and 10 points up from the bottom.
            uncoloredView.AddConstraints(
                uiStackView.WithSameTop(uncoloredView),
                uiStackView.WithSameBottom(uncoloredView).Minus(60),
                uiStackView.WithSameLeft(uncoloredView).Minus(16),
                uiStackView.WithSameRight(uncoloredView).Plus(16)
            );

            // Inside the white view the card starts 16 points below the top and spans its full
            // width, and the caption sits 16 points under the card, centered on it, with its
            // bottom 10 points above the white view's bottom; so the card plus the caption set
            // this view's height.
            stackView.AddConstraints(
                _cardView.WithSameTop(stackView).Plus(16),
                _cardView.WithSameLeft(stackView),
                _cardView.WithSameRight(stackView),
                button.Below(_cardView, 16f),
                button.WithSameCenterX(_cardView),
                button.WithSameBottom(stackView).Minus(10)
            );

            SmallParagraphLabel profileTitleView = new SmallParagraphLabel
            {
                Text = _resourceService.GetString("ProfileHomeLabelPersonalDetails").ToUpper(),
                TextColor = UIColor.Black.ColorWithAlpha(0.54f)
            };

            profileTitleView.ApplyAllTextAttributes(-0.2, 20);

            uncoloredView.AddSubview(profileTitleView);

            uncoloredView.AddConstraints(
                profileTitleView.AtLeftOf(uncoloredView, 15),
                profileTitleView.AtBottomOf(uncoloredView, 10)
            );

            // Refreshes the card's traveller labels every time a header is built, since the same
            // card is reused.
            _cardView?.UpdateCurrentTravelerLabels();

            return uncoloredView;
        }

        /// <summary>
        /// Events to track in view
        /// </summary>
        public void SubscribeEvents()
        {
            // Passes through to the shared card view that every header reuses.
            _cardView.SubscribeEvents();
        }

        /// <summary>
        /// Events to stop tracking
        /// </summary>
        public void UnsubscribeEvents()
        {
            _cardView.UnsubscribeEvents();
        }

        #region Private Methods

        private void OnCardTap()
        {
            // Handed to the card's tap recognizer in the constructor; the "OnCardTap" tag
            // separates card taps from row selections in tracking.
            _tableViewController.ViewModel.ShowMembershipCardCommand.ExecuteAndTrack(null, "OnCardTap");
        }

        UITableViewCell HiddenCellForTableView(UITableView tableView)
        {
            // Uses its own reuse identifier so the hidden verification row never shares a queue
            // with the styled default cells.
            var cell = tableView.DequeueReusableCell(HiddenCellIdentifier);

            if (cell == null)
            {
                cell = new UITableViewCell(UITableViewCellStyle.Subtitle, HiddenCellIdentifier);

                return cell;
            }

            return cell;
        }

        #endregion
    }
}
