/*
 * Shows one home card on its own screen, with an image strip across the top and the card's header
 * and content text below. The labels take their text from the card when they are built. The image
 * arrives later, from a download started in CreateLayout. CreateLayout adds all three subviews
 * before it calls the base, and CreateLayoutConstraints pins them to View, which needs them
 * already in its hierarchy.
 */
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Discover;
using LantaVo.Portable.Models.Dto;
using UIKit;

namespace LantaVo.iOS.Views.Discover;

/// <summary>
/// Shows a home card tapped on Discover home: its image, header and content.
/// </summary>
public class HomeCardInfoViewController : ViewControllerBase<DiscoverHomePresentationViewModel>
{
    private readonly HomeCard _homeCard;

    private UIImageView _imageView;
    private UILabel _headerLabel;
    private UILabel _contentLabel;

    public HomeCardInfoViewController(HomeCard homeCard)
    {
        _homeCard = homeCard;
    }

    protected override void ConfigureNavigationBar()
    {
        // Leaves the back button allowed, then sets the base class's BackButton as the left bar
        // item.
        NavigationItem.SetHidesBackButton(false, false);
        NavigationItem.SetLeftBarButtonItem(BackButton, false);
    }

    protected override void CreateLayout()
    {
        View.BackgroundColor = Colors.Background;

        // Aspect fill with clipping crops the image to the fixed 150-point strip.
        _imageView = new UIImageView
        {
            ContentMode = UIViewContentMode.ScaleAspectFill,
            ClipsToBounds = true,
            TranslatesAutoresizingMaskIntoConstraints = false,
        };
        // Lines = 0 lets the header and the content wrap over as many lines as their text needs.
        _headerLabel = new Headline2Label
        {
            TextColor = Colors.RainbowBlue,
            Lines = 0,
            Text = _homeCard.Header,
            TranslatesAutoresizingMaskIntoConstraints = false,
        };
        _contentLabel = new ParagraphLabel
        {
            Lines = 0,
            Text = _homeCard.Content,
            TranslatesAutoresizingMaskIntoConstraints = false,
        };

        View.AddSubviews(_imageView, _headerLabel, _contentLabel);
        // The download is sized to the view's current width. Its callback sets task.Result as the
        // image.
        new ImageLoader().BeginDownload(_homeCard.ImageUrl, task => _imageView.Image = task.Result, (int)View.Bounds.Width);

        base.CreateLayout();
    }

    protected override void CreateLayoutConstraints()
    {
        // The image spans the full width at the top and is 150 points high. The header sits 20
        // points below it and the content 10 points below the header, both inset 15 points on each
        // side.
        View.AddConstraints(
            _imageView.WithSameTop(View),
            _imageView.WithSameLeft(View),
            _imageView.WithSameRight(View),
            _imageView.Height().EqualTo(150),
            _headerLabel.Below(_imageView, 20),
            _headerLabel.AtLeftOf(View, 15),
            _headerLabel.AtRightOf(View, 15),
            _contentLabel.Below(_headerLabel, 10),
            _contentLabel.AtLeftOf(View, 15),
            _contentLabel.AtRightOf(View, 15));
    }
}
