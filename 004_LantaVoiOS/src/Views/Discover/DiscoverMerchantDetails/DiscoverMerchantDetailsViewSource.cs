/*
 * Drives a table that shows one merchant's details, with sections built from what the current
 * merchant has. When the view model reports a new CurrentMerchant, BuildRowsConfig maps each
 * section index to a cell kind, a row count and a header height, and asks the parent controller to
 * refresh. The table callbacks then read those three dictionaries to build header views and cells,
 * and any brand icon is loaded in the background and scaled to the header width before another
 * refresh. Taps on cells are routed to view model commands through gesture recognizers that are
 * created once and moved between reused cells.
 */
using System;
using CoreGraphics;
using FFImageLoading;
using Foundation;
using CommonServiceLocator;
using Cirrious.FluentLayouts.Touch;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using LantaVo.Portable.Common;
using LantaVo.Portable.Discover;
using LantaVo.Portable.Resources;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using UIKit;
using UITableViewAutomaticDimension = UIKit.UITableView;
using LantaVo.iOS.Views.Discover.Common;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.Discover.DiscoverMerchantDetails
{
    public class DiscoverMerchantDetailsViewSource : UITableViewSource
    {
        /// <summary>
        /// Tag that marks the separator view WillDisplay adds to an address cell, so a later call
        /// can find it and not add a second one.
        /// </summary>
        readonly int CellSeparatorTag = 123;

        /// <summary>
        /// Section names are also used as reuse identifiers, and GetViewForHeader and GetCell
        /// switch on them to choose what to build.
        /// </summary>
        private const string HeaderCellIdentifier = "HeaderCell";
        private const string AddressCellIdentifier = "AddressCell";
        private const string ScheduleCellIdentifier = "ScheduleCell";
        private const string PhoneCellIdentifier = "PhoneCell";
        private const string PaymentCellIdentifier = "PaymentCell";
        private const string LanguagesCellIdentifier = "LanguagesCell";
        private const string RefundOptionsCellIdentifier = "RefundOptionsCell";
        private const string InformationCellIdentifier = "InformationCell";

        readonly IResourceService _resourceService;

        readonly DiscoverMerchantDetailsViewController _parentController;
        readonly DiscoverMerchantDetailsPresentationViewModel _viewModel;

        /// <summary>
        /// One recognizer per action, created once in the constructor and reattached to whichever
        /// cell shows that action.
        /// </summary>
        readonly UITapGestureRecognizer _viewOnMapTapgestureRecognizer;
        readonly UITapGestureRecognizer _contactTapgestureRecognizer;
        readonly UITapGestureRecognizer _refundCalculatorCardTapGestureRecognizer;
        readonly UITapGestureRecognizer _destinationInformationCardTapGestureRecognizer;

        UIImage _image;
        /// <summary>
        /// Width and scaled height of the brand image in the header. _width is set by
        /// CreateTitleAddressHeaderView and _height stays 0 until an icon has loaded, so the image
        /// view has no height before then.
        /// </summary>
        nfloat _width, _height;
        readonly float CellSeparatorHeight = 1f;

        readonly float MinHeaderHeight = 20f;
        readonly float TitleHeaderHeight = 60f;

        /// <summary>
        /// Section index to row count. Together with SectionNames and SectionDimen it is empty
        /// until BuildRowsConfig runs, so the table shows no sections before the first merchant
        /// arrives.
        /// </summary>
        Dictionary<int, int> SectionRowsConfiguration = new Dictionary<int, int>();
        /// <summary>
        /// Section index to section name, which picks both the header view and the cell kind.
        /// </summary>
        Dictionary<int, string> SectionNames = new Dictionary<int, string>();
        /// <summary>
        /// Section index to header height, read by GetHeightForHeader and passed to the generic
        /// header views.
        /// </summary>
        Dictionary<int, float> SectionDimen = new Dictionary<int, float>();

        public DiscoverMerchantDetailsViewSource(DiscoverMerchantDetailsViewController parentController, IResourceService resourceService)
        {
            _resourceService = resourceService;

            _parentController = parentController;
            _viewModel = _parentController.ViewModel;

            _viewOnMapTapgestureRecognizer = new UITapGestureRecognizer(OnViewOnMapTap);
            _contactTapgestureRecognizer = new UITapGestureRecognizer(OnContactTap);
            // The refund calculator and destination information recognizers share one handler,
            // which tells them apart by the card type of the tapped cell.
            _refundCalculatorCardTapGestureRecognizer = new UITapGestureRecognizer(OnInformationCardTap);
            _destinationInformationCardTapGestureRecognizer = new UITapGestureRecognizer(OnInformationCardTap);
        }

        /// <summary>
        /// Builds the section layout for a merchant. i starts at -1 and is raised before each
        /// section is added, so the sections present get indices 0, 1, 2 with no gaps in a fixed
        /// order. For example, a merchant with only an address and payment gets Header (2 rows) at
        /// 0, Payment at 1 and Information at 2.
        /// </summary>
        public void BuildRowsConfig(DiscoverMerchant merchant)
        {
            // The dictionaries are replaced, not cleared, so the Add calls below never meet a key
            // left over from an earlier merchant.
            SectionRowsConfiguration = new Dictionary<int, int>();
            SectionNames = new Dictionary<int, string>();
            SectionDimen = new Dictionary<int, float>();

            var i = -1;

            if (merchant.HasAddress)
            {
                i++;
                // Two rows: the address cell and the "view on map" row, both built in the
                // HeaderCellIdentifier case of GetCell.
                SectionRowsConfiguration.Add(i, 2);
                SectionNames[i] = HeaderCellIdentifier;
                // Automatic dimension lets the table size this header from the constraints set in
                // CreateTitleAddressHeaderView.
                SectionDimen[i] = (float)UITableViewAutomaticDimension.AutomaticDimension;
            }

            if (merchant.HasOpeningHours)
            {
                i++;
                SectionRowsConfiguration.Add(i, 1);
                SectionNames[i] = ScheduleCellIdentifier;
                SectionDimen[i] = MinHeaderHeight;
            }

            if(merchant.HasPhoneNumber)
            {
                i++;
                SectionRowsConfiguration.Add(i, 1);
                SectionNames[i] = PhoneCellIdentifier;
                SectionDimen[i] = MinHeaderHeight;
            }
            
            if (merchant.HasPayment)
            {
                i++;
                SectionRowsConfiguration.Add(i, 1);
                SectionNames[i] = PaymentCellIdentifier;
                SectionDimen[i] = TitleHeaderHeight;
            }

            if (merchant.HasLanguages)
            {
                i++;
                SectionRowsConfiguration.Add(i, 1);
                SectionNames[i] = LanguagesCellIdentifier;
                SectionDimen[i] = TitleHeaderHeight;
            }

            if (merchant.HasRefundOptions)
            {
                i++;
                SectionRowsConfiguration.Add(i, 1);
                SectionNames[i] = RefundOptionsCellIdentifier;
                SectionDimen[i] = TitleHeaderHeight;
            }

            // The information section is added for every merchant, so there is always at least one
            // section.
            i++;
            SectionRowsConfiguration.Add(i, 1);
            SectionNames[i] = InformationCellIdentifier;
            SectionDimen[i] = TitleHeaderHeight;

            _parentController.Refresh();
        }

        /// <summary>
        /// Call SubscribeEvents and UnsubscribeEvents in pairs; the handler is what rebuilds the
        /// sections, so nothing updates while it is detached.
        /// </summary>
        public void SubscribeEvents()
        {
            _viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public void UnsubscribeEvents()
        {
            _viewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        /// <summary>
        /// Reacts only to CurrentMerchant changes: rebuilds the sections at once, then loads the
        /// brand icon if the merchant has a link.
        /// </summary>
        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(_viewModel.CurrentMerchant))
            {
                BuildRowsConfig(_viewModel.CurrentMerchant);
                if (!string.IsNullOrEmpty(_viewModel.CurrentMerchant?.BrandIconLink))
                {
                    var imageService = ServiceLocator.Current.GetInstance<IImageService<UIImage>>();
                    // The icon loads off the calling thread, and the table is refreshed a second
                    // time once the header image size is known.
                    Task.Run(async () =>
                    {
                        var path = _viewModel.CurrentMerchant.BrandIconLink;
                        _image = await imageService.LoadUrl(path, TimeSpan.FromDays(1)).Retry(3, 300).AsUIImageAsync(imageService);
                        // Scales the image to the header width while keeping its aspect ratio. For
                        // example, a 300×150 icon with _width 375 gives a multiplier of 1.25 and a
                        // _height of 187.5.
                        var newHeightMultiplier = _width / _image.Size.Width;
                        _height = _image.Size.Height * newHeightMultiplier;
                        _parentController.Refresh();
                    });
                }
            }
        }

        public override nint NumberOfSections(UITableView tableView)
        {
            return SectionRowsConfiguration.Keys.Count;
        }

        /// <summary>
        /// A section that is not in the layout has 0 rows.
        /// </summary>
        public override nint RowsInSection(UITableView tableview, nint section)
        {
            if (SectionRowsConfiguration.ContainsKey((int)section))
            {
                return SectionRowsConfiguration[(int)section];
            }
            else
            {
                return 0;
            }
        }

        public override nfloat GetHeightForHeader(UITableView tableView, nint section)
        {
            return SectionDimen[(int)section];
        }

        /// <summary>
        /// Picks a header view by section name. Schedule and phone headers have no title, and the
        /// information header uses a fixed height of 60, the same value as TitleHeaderHeight.
        /// </summary>
        public override UIView GetViewForHeader(UITableView tableView, nint section)
        {
            switch (SectionNames[(int)section])
            {
                case HeaderCellIdentifier:
                    return CreateTitleAddressHeaderView(tableView);
                case ScheduleCellIdentifier:
                    return new DiscoveryMerchantGenericSectionView(null, SectionDimen[(int)section], true, true);
                case PhoneCellIdentifier:
                    return new DiscoveryMerchantGenericSectionView(null, SectionDimen[(int)section], true, true);
                case PaymentCellIdentifier:
                    return new DiscoveryMerchantGenericSectionView(_resourceService.GetString("DiscoverMerchantDetailsLabelPayment"), SectionDimen[(int)section], true, true);
                case LanguagesCellIdentifier:
                    return new DiscoveryMerchantGenericSectionView(_resourceService.GetString("DiscoverMerchantDetailsLabelLanguages"), SectionDimen[(int)section], true, true);
                case RefundOptionsCellIdentifier:
                    return new DiscoveryMerchantGenericSectionView(_resourceService.GetString("DiscoverMerchantDetailsLabelFeatures"), SectionDimen[(int)section], true, true);
                case InformationCellIdentifier:
                    return new DiscoveryMerchantGenericSectionView(_resourceService.GetString("DiscoverMerchantDetailsLabelTFSInfo"), 60, true, false);
                // Only reached for a name BuildRowsConfig never sets.
                default:
                    return new DiscoveryMerchantGenericSectionView(null, MinHeaderHeight, true, true);
            }
        }

        /// <summary>
        /// Zero footer height together with a null footer view means sections get no footer.
        /// </summary>
        public override nfloat GetHeightForFooter(UITableView tableView, nint section)
        {
            return 0;
        }

        public override UIView GetViewForFooter(UITableView tableView, nint section)
        {
            return null;
        }

        /// <summary>
        /// Builds the cell for a row from the section's name. Cells fed by the merchant through
        /// their constructor are made new, and simple text cells are dequeued and refilled.
        /// </summary>
        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            var sectionName = SectionNames[indexPath.Section];

            switch (sectionName)
            {
                case HeaderCellIdentifier:
                    {
                        if (indexPath.Row == 0)
                        {
                            // The address cell takes the merchant through its constructor, so it
                            // is built new for each request.
                            var addressCell = new DiscoverMerchantDetailsAddressCell(_viewModel.CurrentMerchant, AddressCellIdentifier);
                            return addressCell;
                        } else if (indexPath.Row == 1)
                        {
                            // The "view on map" row shares the phone cells' reuse identifier and
                            // style, so a dequeued cell may last have been a phone row.
                            var viewOnMapCell = tableView.DequeueReusableCell(PhoneCellIdentifier);
                            if (viewOnMapCell == null)
                            {
                                viewOnMapCell = new UITableViewCell(UITableViewCellStyle.Default, PhoneCellIdentifier);
                                viewOnMapCell.TextLabel.Font = FontTypes.Paragraph;
                                viewOnMapCell.TextLabel.TextColor = Colors.RainbowBlue;
                            }
                            // Both recognizers are removed before the right one is added, so a
                            // reused cell answers to only one action whichever row it came from.
                            viewOnMapCell.RemoveGestureRecognizer(_viewOnMapTapgestureRecognizer);
                            viewOnMapCell.RemoveGestureRecognizer(_contactTapgestureRecognizer);
                            viewOnMapCell.AddGestureRecognizer (_viewOnMapTapgestureRecognizer);
                            // Clears any icon a reused phone cell had.
                            viewOnMapCell.ImageView.Image = null;
                            viewOnMapCell.TextLabel.Text = _resourceService.GetString("DiscoverMerchantDetailsLabelViewOnMap");
                            return viewOnMapCell;
                        }
                        return null;
                    }
                case ScheduleCellIdentifier:
                    {
                        // The address, schedule and payment cells take their data only when
                        // they are created, so a new one is built for the current merchant on
                        // each request instead of taking one from the reuse pool.
                        UITableViewCell scheduleCell = new DiscoverMerchantDetailsOpenHoursCell(_viewModel.CurrentMerchant, _viewModel.Days, ScheduleCellIdentifier);
                        return scheduleCell;
                    }
                case PhoneCellIdentifier:
                    {
                        var phoneCell = tableView.DequeueReusableCell(PhoneCellIdentifier);
                        if (phoneCell == null)
                        {
                            phoneCell = new UITableViewCell(UITableViewCellStyle.Default, PhoneCellIdentifier);
                            phoneCell.TextLabel.Font = FontTypes.Paragraph;
                            phoneCell.TextLabel.TextColor = Colors.RainbowBlue;
                        }
                        // Same reset as the "view on map" row, but with the contact action
                        // attached.
                        phoneCell.RemoveGestureRecognizer(_viewOnMapTapgestureRecognizer);
                        phoneCell.RemoveGestureRecognizer(_contactTapgestureRecognizer);
                        phoneCell.AddGestureRecognizer(_contactTapgestureRecognizer);
                        phoneCell.ImageView.Image = UIImage.FromBundle("icon-place");
                        phoneCell.TextLabel.Text = _viewModel.CurrentMerchant.Phone;
                        return phoneCell;
                    }
                case PaymentCellIdentifier:
                    {
                        UITableViewCell paymentCell = new DiscoverMerchantDetailsPaymentsCell(_viewModel.CurrentMerchant, PaymentCellIdentifier);
                        return paymentCell;
                    }
                case LanguagesCellIdentifier:
                    {
                        var languagesCell = tableView.DequeueReusableCell(LanguagesCellIdentifier);
                        if (languagesCell == null)
                        {
                            languagesCell = new UITableViewCell(UITableViewCellStyle.Default, LanguagesCellIdentifier);
                            languagesCell.TextLabel.Font = FontTypes.Paragraph;
                            languagesCell.TextLabel.TextColor = UIColor.Black;
                        }
                        // Lists the spoken languages on one line; for example, English and French
                        // give "English, French".
                        languagesCell.TextLabel.Text = string.Join(", ", _viewModel.CurrentMerchant.SpokenLanguage);
                        return languagesCell;
                    }
                case RefundOptionsCellIdentifier:
                    {
                        var refundOptionCell = tableView.DequeueReusableCell(RefundOptionsCellIdentifier);
                        if (refundOptionCell == null)
                        {
                            refundOptionCell = new UITableViewCell(UITableViewCellStyle.Default, RefundOptionsCellIdentifier);
                            refundOptionCell.TextLabel.Font = FontTypes.Paragraph;
                            refundOptionCell.TextLabel.TextColor = UIColor.Black;
                        }
                        refundOptionCell.ImageView.Image = UIImage.FromBundle("icon-fast-refund");
                        refundOptionCell.TextLabel.Text = "Fast Refund is available in store";
                        return refundOptionCell;
                    }
                case InformationCellIdentifier:
                    {
                        // The cast yields null when nothing is dequeued, and a new information
                        // cell is then made.
                        var informationCell = tableView.DequeueReusableCell(InformationCellIdentifier) as DiscoverMerchantDetailsInformationCell;
                        if (informationCell == null)
                        {
                            informationCell = new DiscoverMerchantDetailsInformationCell(InformationCellIdentifier);

                            // The recognizer is attached only when the cell is created, so a
                            // reused cell keeps the one it already has.
                            if (indexPath.Row == 0)
                            {
                                informationCell.AddGestureRecognizer(_destinationInformationCardTapGestureRecognizer);
                            }
                        }

                        UIImage image = null;
                        string title = null;
                        string description = null;
                        DiscoverMerchantDetailsInformationCell.InformationCardType? cardType = null;

                        // Row 0 is the only row BuildRowsConfig gives this section, and it is
                        // filled as the destination information card.
                        if (indexPath.Row == 0)
                        {
                            image = UIImage.FromBundle("image-tool-destinationrules");
                            title = _resourceService.GetString("DiscoverHomeLabelDestinationInfoHeader");
                            description = _resourceService.GetString("DiscoverHomeLabelDestinationInfoText");
                            cardType = DiscoverMerchantDetailsInformationCell.InformationCardType.DestinationInformation;
                        }

                        // UpdateCellInfo sets the card type that OnInformationCardTap reads to
                        // pick a command.
                        informationCell.UpdateCellInfo(image, title, description, cardType.Value);

                        return informationCell;
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Adds a thin bottom separator to address cells only.
        /// </summary>
        public override void WillDisplay(UITableView tableView, UITableViewCell cell, NSIndexPath indexPath)
        {
            if (cell is DiscoverMerchantDetailsAddressCell)
            {
                // The tag check keeps the separator from being added again if the same cell is
                // displayed more than once.
                if (cell.ViewWithTag(CellSeparatorTag) == null)
                {
                    // The flexible top margin and width keep the separator on the bottom edge and
                    // at full width if the cell is resized after this point.
                    var separatorView = new UIView(new CGRect(0, cell.Frame.Height - CellSeparatorHeight, cell.Frame.Width, CellSeparatorHeight))
                    {
                        Tag = CellSeparatorTag,
                        BackgroundColor = Colors.Background,
                        AutoresizingMask = UIViewAutoresizing.FlexibleTopMargin | UIViewAutoresizing.FlexibleWidth
                    };
                    cell.AddSubview(separatorView);
                }
            }
        }

        /// <summary>
        /// Builds the header for the first section: the brand image on top, then the name, top
        /// brands and brand copy, with a thin separator at the bottom.
        /// </summary>
        UIView CreateTitleAddressHeaderView(UITableView tableView)
        {
            // Stores the table width for the image load in ViewModel_PropertyChanged, which uses
            // it to scale _height.
            _width = tableView.Bounds.Width;
            var mainView = new UIView
            {
                BackgroundColor = Colors.Background,
                TranslatesAutoresizingMaskIntoConstraints = false,
            };

            // Uses the image and height from the last icon load. With no icon yet, _image is null
            // and the height is 0.
            var merchantImage = new UIImageView(new CGRect(0, 0, _width, _height))
            {
                Image = _image,
            };
            mainView.AddSubview(merchantImage);

            var titleLabel = new Headline2Label()
            {
                Text = _viewModel.CurrentMerchant.MerchantName,
                BackgroundColor = UIColor.Clear,
                LineBreakMode = UILineBreakMode.TailTruncation,
                Lines = 2,
                TextColor = UIColor.Black,
            };
            titleLabel.ApplyAllTextAttributes(0.3f, 41f);
            mainView.AddSubview(titleLabel);

            var topBrandsLabel = new SmallParagraphLabel()
            {
                Text = _viewModel.CurrentMerchant.TopBrands,
                TextColor = UIColor.Black.ColorWithAlpha(0.54f),
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap,
            };
            topBrandsLabel.ApplyAllTextAttributes(0.2f, 20f);
            mainView.AddSubview(topBrandsLabel);

            var promotionLabel = new SmallParagraphLabel()
            {
                Text = _viewModel.CurrentMerchant.BrandCopy,
                TextColor = UIColor.Black.ColorWithAlpha(0.54f),
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap,
            };
            promotionLabel.ApplyAllTextAttributes(0.2f, 20f);
            mainView.AddSubview(promotionLabel);

            var separatorView = new UIView
            {
                TranslatesAutoresizingMaskIntoConstraints = false,
                BackgroundColor = Colors.MerchantDetailsSeparatorGray,
            };
            mainView.AddSubview(separatorView);

            // Minimum header height: the image height plus each label's height at the table width
            // less 30 (15 points on each side), plus 50 added in the constraint below. For
            // example, with a 187.5 image and labels of 41, 20 and 40, the minimum height is 288.5
            // + 50 = 338.5.
            nfloat titleHeaderHeight = _height;
            titleHeaderHeight += titleLabel.GetLabelHeight(_width - (2 * 15));
            titleHeaderHeight += topBrandsLabel.GetLabelHeight(_width - (2 * 15));
            titleHeaderHeight += promotionLabel.GetLabelHeight(_width - (2 * 15));

            // Each gap is 10 points only when its label has text, so an empty top brands or brand
            // copy label adds no space above itself.
            int topBrandsCount = !string.IsNullOrEmpty(_viewModel?.CurrentMerchant?.TopBrands) ? 1 : 0;
            int promotionCount = !string.IsNullOrEmpty(_viewModel?.CurrentMerchant?.BrandCopy) ? 1 : 0;

            mainView.AddConstraints(
                mainView.Width().EqualTo(tableView.Bounds.Width),
                mainView.Height().GreaterThanOrEqualTo(titleHeaderHeight + 50),
                merchantImage.AtTopOf(mainView),
                titleLabel.Below(merchantImage, 15),
                titleLabel.AtLeftOf(mainView, 15),
                titleLabel.WithSameWidth(mainView).Minus(30),
                topBrandsLabel.Below(titleLabel, 10*topBrandsCount),
                topBrandsLabel.WithSameWidth(mainView).Minus(30),
                topBrandsLabel.AtLeftOf(mainView, 15),
                promotionLabel.Below(topBrandsLabel, 10 * promotionCount),
                promotionLabel.WithSameWidth(mainView).Minus(30),
                promotionLabel.AtLeftOf(mainView, 15),
                separatorView.AtBottomOf(mainView)
            );
            // The separator spans the header width along its bottom edge, at half a point high.
            separatorView.StretchWidthWith(mainView);
            separatorView.AddConstraints(
                separatorView.Height().EqualTo(0.5f)
            );

            return mainView;
        }

        void OnViewOnMapTap()
        {
            // The command is not awaited, so a tap never waits for it to finish.
            _viewModel.ViewOnMapCommand.ExecuteAndTrack();
        }

        /// <summary>
        /// Attached to phone rows by GetCell; runs the contact command.
        /// </summary>
        void OnContactTap()
        {
            _viewModel.ContactMerchantCommand.ExecuteAndTrack();
        }

        /// <summary>
        /// Shared by both information card recognizers. It reads the card type from the tapped cell
        /// and runs the matching command. A card type that is neither of the two runs nothing.
        /// </summary>
        void OnInformationCardTap(UITapGestureRecognizer gesture)
        {
            var view = gesture.View as DiscoverMerchantDetailsInformationCell;

            if (view.CardType == DiscoverMerchantDetailsInformationCell.InformationCardType.DestinationInformation)
            {
                _viewModel.ShowDestinationInfoCommand.ExecuteAndTrack();
            }
            else if (view.CardType == DiscoverMerchantDetailsInformationCell.InformationCardType.RefundCalculator)
            {
                _viewModel.ShowRefundCalculatorCommand.ExecuteAndTrack();
            }
        }
    }
}
