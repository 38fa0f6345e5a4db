/*
 * Feeds the Discover home table. Section 0 has the greeting header and three fixed welcome and
 * search rows. Section 1 has a single carousel row, shown only when there are top destinations.
 * Section 2 has the information rows, which come from _rowIdentifiers, a map from row index to a
 * string identifier that GetCell and RowSelected both switch on to choose content and commands.
 * SubscribeEvents hooks view-model changes; each change caches the home-card images, rebuilds that
 * map and then asks the controller to refresh. The constructor reads ViewModel from the parent
 * controller, so that must already be set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommonServiceLocator;
using CoreGraphics;
using FFImageLoading;
using Foundation;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Platform;
using LantaVo.Portable.Discover;
using LantaVo.Portable.Home;
using LantaVo.Portable.Models.Dto;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using LantaVo.iOS.Utilities.Extensions;
using UIKit;

namespace LantaVo.iOS.Views.Discover.DiscoverHome;

public class DiscoverHomeTableViewSource : UITableViewSource
{
    private readonly DiscoverHomeViewController _parentController;
    private readonly DiscoverHomePresentationViewModel _viewModel;

    /// <summary>
    /// Home-card images keyed by image URL and already resized to the bundled tool image size; an
    /// entry is added once and never replaced.
    /// </summary>
    private readonly Dictionary<string, UIImage> _dynamicImages = [];

    private DiscoverHomeGreetingsTableHeaderView _greetingHeaderView;

    private const int GreetingAndCitySearchSection = 0;
    private const int AmazingCarouselSection = 1;
    private const int InformationSection = 2;
    /// <summary>
    /// A home-card identifier joins the prefix and the card's index with this character, as in
    /// "HomeCardRow_2", and is split on it to get 2 back.
    /// </summary>
    private const char IndexSeparator = '_';
    private const string HomeCardRow = "HomeCardRow";
    private const string MobileValidationRow = "MobileValidationRow";
    private const string CustomsAndRefundsRow = "CustomsAndRefundsRow";
    private const string RefundCalculatorRow = "RefundCalculatorRow";

    private const string AmazingCarouselCellIdentifier = "AmazingCarouselCellIdentifier";
    /// <summary>
    /// Maps a section 2 row index to its identifier; BuildRows swaps in a whole new map rather than
    /// editing this one.
    /// </summary>
    private Dictionary<int, string> _rowIdentifiers;

    private AmazingCarouselCell _amazingCarouselCell;

    private IResourceService ResourceService { get; set; }
    private bool _showCarousel = true;

    public DiscoverHomeTableViewSource(DiscoverHomeViewController parentController)
    {
        ResourceService = ServiceLocator.Current.GetInstance<IResourceService>();
        _parentController = parentController;
        _viewModel = _parentController.ViewModel;
        // Initialize _amazingCarouselCell in the constructor
        _amazingCarouselCell = new AmazingCarouselCell(AmazingCarouselCellIdentifier, _viewModel);

        // This first map is built without waiting for images, so home-card rows show a blank image
        // until BuildRows has run.
        _rowIdentifiers = GetRowIdentifiers()
           .Select((id, index) => new { index, id })
                .ToDictionary(x => x.index, x => x.id);
    }
    public override UIView GetViewForHeader(UITableView tableView, nint section)
    {
        if (section != GreetingAndCitySearchSection) return null;
        // The header view is created on the first request, and the same instance is returned after
        // that.
        return _greetingHeaderView ??= new DiscoverHomeGreetingsTableHeaderView(ResourceService, _viewModel);
    }

    public override nfloat GetHeightForHeader(UITableView tableView, nint section)
    {
        // Only the greeting section gets a fixed header height, equal to the height of the bundled
        // HeroArch image.
        if (section != GreetingAndCitySearchSection) return UITableView.AutomaticDimension;

        var headerImage = UIImage.FromBundle("HeroArch");
        var headerImageView = new UIImageView(headerImage)
        {
            ContentMode = UIViewContentMode.Top,
            Frame = new CGRect(0, 0, headerImage.Size.Width, headerImage.Size.Height)
        };

        return headerImage.Size.Height;

    }
    public override nfloat GetHeightForFooter(UITableView tableView, nint section) => 1;

    public override nint NumberOfSections(UITableView tableView) => 3;

    public override nint RowsInSection(UITableView tableView, nint section) =>
      section switch
      {
          0 => 3, // Welcome message top, bottom, and search cell
          1 => _showCarousel ? 1 : 0, // Carousel cell
          _ => _rowIdentifiers.Count // Information cells
      };

    public override nfloat GetHeightForRow(UITableView tableView, NSIndexPath indexPath)
    {
        // The carousel row is a fixed 320 points; every other row sizes itself.
        if (indexPath.Section == AmazingCarouselSection)
            return 320;
        return  UITableView.AutomaticDimension;
    }

    public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
    {
        if (indexPath.Section == GreetingAndCitySearchSection)
        {
            // These cells are built fresh on every call rather than dequeued; any row past 1 gets
            // the search cell.
            UITableViewCell cell = indexPath.Row switch
            {
                0 => new DiscoverHomeTableViewWelcomeTopCell(ResourceService),
                1 => new DiscoverHomeTableViewWelcomeBottomCell(ResourceService),
                _ => new DiscoverHomeTableViewSearchCell(ResourceService),
            };

            return cell;
        }

        if (indexPath.Section == AmazingCarouselSection)
        {
            // When dequeuing returns null, the shared instance made in the constructor is
            // returned.
            var cell = tableView.DequeueReusableCell(AmazingCarouselCellIdentifier);
            if (cell == null)
            {
                // Use the already existing cell
                cell = _amazingCarouselCell;
            }
            return cell;
        }

        UIImage img;
        string heading;
        string content;
        // Defaults used by the refund calculator row and by home cards that give no colors of
        // their own.
        string backgroundColor = "#ccd2f4";
        string textColor = "#000";
        var pageName = AppPages.HomeCardInfo;

        // A row index missing from the map falls into the MobileValidationRow case, so the default
        // branch below only sees indexes that are in the map.
        if (!_rowIdentifiers.TryGetValue(indexPath.Row, out string rowIdentifier))
        {
            rowIdentifier = MobileValidationRow; // or any default value
        }

        switch (rowIdentifier)
        {
            case MobileValidationRow:
                {
                    img = UIImage.FromBundle("image-tool-mobilevalidation");
                    heading = ResourceService.GetString("RefundValidationCardTitle");
                    content = ResourceService.GetString("RefundValidationCardText");
                    pageName = AppPages.RefundValidationValidationInfo;
                    backgroundColor = "#001EC8";
                    textColor = "#fff";
                    break;
                }

            case RefundCalculatorRow:
                {
                    img = UIImage.FromBundle("image-tool-calculator");
                    heading = ResourceService.GetString("DiscoverHomeLabelRefundCalcHeader");
                    content = ResourceService.GetString("DiscoverHomeLabelRefundCalcText");
                    pageName = AppPages.MoreRefundCalculator;
                    break;
                }
            case CustomsAndRefundsRow:
                {
                    img = UIImage.FromBundle("image-tool-customsrefund");
                    heading = ResourceService.GetString("DiscoverHomeLabelRefundPointHeader");
                    content = ResourceService.GetString("DiscoverHomeLabelRefundPointText");
                    pageName = AppPages.RefundTrackerPointSearch;
                    backgroundColor = "#00C85A";
                    textColor = "#fff";
                    break;
                }
            default:
                if (_rowIdentifiers[indexPath.Row].StartsWith(HomeCardRow))
                {
                    // Recovers the card's position from the identifier, so "HomeCardRow_3" gives
                    // 3, which is then looked up in ValidHomeCards by position.
                    var homeCardIndex = int.Parse(_rowIdentifiers[indexPath.Row].Split(IndexSeparator)[1]);
                    var homeCard = _parentController.ViewModel.ValidHomeCards.ElementAt(homeCardIndex);
                    // Uses the cached image if LoadDynamicImages has stored one for this URL, and
                    // an empty image otherwise.
                    img = !_dynamicImages.ContainsKey(homeCard.ImageUrl) ? new UIImage() : _dynamicImages[homeCard.ImageUrl];
                    heading = homeCard.Header;
                    content = homeCard.Content;
                    backgroundColor = homeCard.BackgroundColor ?? backgroundColor;
                    textColor = homeCard.TextColor ?? textColor;
                    pageName = AppPages.HomeCardInfo;
                }
                else
                {
                    return new UITableViewCell();
                }
                break;
        }

        // The color strings are hex values, parsed with Maui Graphics and converted to UIColor.
        return new DiscoverHomeTableViewInformationCell(img, heading, content, pageName, Color.FromArgb(backgroundColor).AsUIColor(), Color.FromArgb(textColor).AsUIColor());
    }

    /// <summary>
    /// Any row in section 0 opens city search and carousel taps do nothing here. A section 2 row
    /// runs the command for its identifier. The row is then deselected without animation.
    /// </summary>
    public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
    {
        switch (indexPath.Section)
        {
            case InformationSection:
                var identifier = _rowIdentifiers[indexPath.Row];
                switch (identifier)
                {
                    case MobileValidationRow:
                        _viewModel.ShowMobileValidationCommand.ExecuteAndTrack();
                        break;
                    case CustomsAndRefundsRow:
                        _viewModel.ShowCustomsAndRefundsCommand.ExecuteAndTrack();
                        break;
                    case RefundCalculatorRow:
                        _viewModel.ShowRefundCalculatorCommand.ExecuteAndTrack();
                        break;
                    default:
                        if (_rowIdentifiers[indexPath.Row].StartsWith(HomeCardRow))
                        {
                            var homeCardIndex = int.Parse(_rowIdentifiers[indexPath.Row].Split(IndexSeparator)[1]);
                            var homeCard = _parentController.ViewModel.ValidHomeCards.ElementAt(homeCardIndex);
                            _viewModel.ShowHomeCardCommand.ExecuteAndTrack(homeCard);
                        }
                        break;
                }
                break;
            case AmazingCarouselSection:
                break;
            case GreetingAndCitySearchSection:
                _viewModel.ShowCitySearchCommand.ExecuteAndTrack();
                break;
        }
        tableView.DeselectRow(indexPath, false);
    }

    /// <summary>
    /// Yields identifiers in display order: one per valid home card, then mobile validation if
    /// enabled, customs and refunds always, then the refund calculator if enabled. A null card list
    /// counts as empty. For example, two cards with both features on give five rows, and
    /// CustomsAndRefundsRow is row 3.
    /// </summary>
    private IEnumerable<string> GetRowIdentifiers()
    {
        var homeCards = _parentController.ViewModel.ValidHomeCards ?? [];
        foreach (var c in homeCards.Select((c, index) => new { c, index }))
        {
            yield return $"{HomeCardRow}{IndexSeparator}{c.index}";
        }
        if (_viewModel.IsMobileValidationEnabled)
        {
            yield return MobileValidationRow;
        }
        yield return CustomsAndRefundsRow;
        if (HomePresentationViewModel.RefundCalculatorEnabled)
        {
            yield return RefundCalculatorRow;
        }
    }

    private void BuildRows()
    {
        // With no current city, location permission is requested without the permission alert
        // handling.
        if (_viewModel.CurrentCity == null)
        {
            _viewModel.RequestLocationPermission(handleCheckPermissionAlert: false);
        }

        LoadDynamicImages()
            .ContinueWith(_ =>
            {
                var rowIdentifiers = GetRowIdentifiers()
                   .Select((id, index) => new { index, id })
                        .ToDictionary(x => x.index, x => x.id);
                _rowIdentifiers = rowIdentifiers;
                _parentController.Refresh();
            });
    }

    /// <summary>
    /// LoadCarousel already calls BuildRows, so subscribing rebuilds the rows twice.
    /// </summary>
    public void SubscribeEvents()
    {
        _viewModel.PropertyChanged += ViewModel_PropertyChanged;
        LoadCarousel(_viewModel.TopDestinations?.Count() > 0);
        BuildRows();
    }

    public void UnsubscribeEvents()
    {
        _viewModel.PropertyChanged -= ViewModel_PropertyChanged;
    }

    private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // A change to TopDestinations only updates the carousel, which also rebuilds the rows; any
        // other property triggers a plain row rebuild.
        if (e.PropertyName == nameof(_viewModel.TopDestinations))
        {
            LoadCarousel(_viewModel.TopDestinations?.Count() > 0);
            return;
        }

        BuildRows();
    }

    private void LoadCarousel(bool hasItems)
    {
        // The carousel content is only replaced when there are destinations, so hiding the
        // carousel leaves its old content in the cell.
        if (_viewModel.TopDestinations?.Count() > 0)
        {
            _amazingCarouselCell.UpdateContent(_viewModel.TopDestinations);
        }
        _showCarousel = hasItems;
        BuildRows();
    }

    private async Task LoadDynamicImages()
    {
        var cards = _viewModel.ValidHomeCards;
        var imageService = ServiceLocator.Current.GetInstance<IImageService<UIImage>>();
        var currentResourceSize = GetCurrentResourceSize();
        foreach (var card in cards)
        {
            // Each card is loaded in turn. The image library caches it for a day and retries up to
            // 3 times, 300 ms apart. A URL already in the dictionary is still loaded, but its
            // first entry is kept.
            var img = await imageService.LoadUrl(card.ImageUrl, TimeSpan.FromDays(1)).Retry(3, 300).AsUIImageAsync(imageService);
            if (!_dynamicImages.ContainsKey(card.ImageUrl))
            {
                _dynamicImages.Add(card.ImageUrl, img.ResizeImage(currentResourceSize));
            }
        }

    }

    /// <summary>
    /// Dynamic card images are resized to the size of the bundled customs-refund tool image so they
    /// match the static rows.
    /// </summary>
    private static CGSize GetCurrentResourceSize()
    {
        var img = UIImage.FromBundle("image-tool-customsrefund");
        var height = img.Size.Height;
        return new CGSize(img.Size.Width, height);
    }
}
