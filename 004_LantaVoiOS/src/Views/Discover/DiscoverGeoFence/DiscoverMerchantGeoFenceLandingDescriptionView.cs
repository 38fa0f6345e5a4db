/*
 * Shows a destination's landing description as a full-width image above a title, a body paragraph
 * and a thin bottom border. CreateLayout only builds the controls. UpdateDestinationInfo removes
 * what the previous call added, fills in the text, adds the controls with fresh constraints and
 * starts an image download. ImageDownloaded then sizes the image view to the image's aspect ratio
 * and asks the table source and controller to reload, so the row can take the new height.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.Portable.GeoFences;
using LantaVo.iOS.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Discover.DiscoverGeoFence;

public class DiscoverMerchantGeoFenceLandingDescriptionView(DiscoverMerchantGeoFenceLandingViewController tableViewController,
                                                     DiscoverMerchantGeoFenceLandingViewSource tableViewSource)
: ViewBase
{
    private const float BodyLabelPaddingVertical = 10f;
    private const float TitleLabelPaddingTop = 20f;
    private const float TitleLabelPaddingVertical = 20f;
    private const float TitleLabelPaddingHorizontal = 15f;
    private const float BodyLabelPaddingHorizontal = 15f;
    private UIImageView _image;
    private GenericLabel _title;
    private ParagraphLabel _body;
    private UIView _bottomBorder;
    private readonly DiscoverMerchantGeoFenceLandingViewController _tableViewController = tableViewController;
    private readonly DiscoverMerchantGeoFenceLandingViewSource _tableViewSource = tableViewSource;

    /// <summary>
    /// Views added by the last UpdateDestinationInfo call, kept so the next call can take them out
    /// of the view again.
    /// </summary>
    private readonly List<UIView> _viewList = [];
    private readonly List<FluentLayout> _fluentLayoutConstraints = [];
    /// <summary>
    /// Held apart from the other constraints so ImageDownloaded can change its constant once the
    /// image size is known.
    /// </summary>
    private FluentLayout _topImageViewHeightConstraint;

    protected override void CreateLayout()
    {
        TranslatesAutoresizingMaskIntoConstraints = false;
        BackgroundColor = Colors.Background;
        _image = new UIImageView
        {
            ContentMode = UIViewContentMode.ScaleAspectFit,
            TranslatesAutoresizingMaskIntoConstraints = false
        };
        _title = new GenericLabel(Fonts.Medium_25)
        {
            TextColor = Colors.RainbowBlue,
            Lines = 3,
            LineBreakMode = UILineBreakMode.TailTruncation
        };
        _body = new ParagraphLabel
        {
            TextColor = UIColor.Black.ColorWithAlpha(0.87f),
            Lines = 0,
            LineBreakMode = UILineBreakMode.WordWrap
        };
        _bottomBorder = new UIView
        {
            BackgroundColor = UIColor.Black.ColorWithAlpha(0.15f),
            TranslatesAutoresizingMaskIntoConstraints = false,
        };
        base.CreateLayout();
    }

    public void UpdateDestinationInfo(GeoFenceInfo destinationInfo)
    {
        // Clearing the tracked constraints and every remaining one on this view lets the method
        // run repeatedly without stacking conflicting constraints.
        this.RemoveConstraints(_fluentLayoutConstraints);
        _fluentLayoutConstraints.Clear();
        _topImageViewHeightConstraint = null;

        this.RemoveConstraints(Constraints);
        _viewList.ForEach(v => v.RemoveFromSuperview());
        _viewList.Clear();

        // With null info the view is left empty: the old content was removed above and nothing is
        // added back.
        if (destinationInfo != null)
        {
            _title.Text = destinationInfo.LandingPageTitle;
            _title.ApplyAllTextAttributes(letterSpacing: -0.6, lineHeight: 30, isCenter: false);
            _body.Text = destinationInfo.LandingPageBody;
            _body.ApplyAllTextAttributes(letterSpacing: -0.5, lineHeight: 24, isCenter: false);

            _viewList.Add(_image);
            _viewList.Add(_title);
            _viewList.Add(_body);
            _viewList.Add(_bottomBorder);

            _fluentLayoutConstraints.Add(this.Width().EqualTo(_tableViewController.TableView.Bounds.Width));
            _fluentLayoutConstraints.Add(_image.AtTopOf(this));
            _fluentLayoutConstraints.Add(_image.Width().EqualTo().WidthOf(this));
            // Starts at zero so no space is reserved for the image until it has loaded.
            _topImageViewHeightConstraint = _image.Height().EqualTo(0f);
            _fluentLayoutConstraints.Add(_topImageViewHeightConstraint);
            _fluentLayoutConstraints.Add(_title.Below(_image, TitleLabelPaddingTop));
            _fluentLayoutConstraints.Add(_title.WithSameCenterX(this));
            _fluentLayoutConstraints.Add(_title.Width().EqualTo().WidthOf(this).Minus(2 * TitleLabelPaddingHorizontal));
            _fluentLayoutConstraints.Add(_body.Below(_title, BodyLabelPaddingVertical));
            _fluentLayoutConstraints.Add(_body.WithSameCenterX(this));
            _fluentLayoutConstraints.Add(_body.Width().EqualTo().WidthOf(this).Minus(2 * BodyLabelPaddingHorizontal));
            _fluentLayoutConstraints.Add(_bottomBorder.Below(_body, TitleLabelPaddingVertical));
            _fluentLayoutConstraints.Add(_bottomBorder.WithSameCenterX(this));
            _fluentLayoutConstraints.Add(_bottomBorder.Width().EqualTo().WidthOf(this));
            _fluentLayoutConstraints.Add(_bottomBorder.Height().EqualTo(0.5f));
            // The last view is the bottom border, so pinning it to the bottom lets the content set
            // the view's height: before the image arrives that is 0 + 20 + title + 10 + body + 20
            // + 0.5.
            _fluentLayoutConstraints.Add(_viewList.Last().AtBottomOf(this));

            // The views must be in the hierarchy before constraints relating them to this view are
            // added, so this has to come before AddConstraints.
            AddSubviews([.. _viewList]);

            this.AddConstraints(_fluentLayoutConstraints);
            var url = destinationInfo.LandingPageImageUrl;
            new ImageLoader().BeginDownload(url, ImageDownloaded, (int)Bounds.Width);
        }
    }

    private void ImageDownloaded(Task<UIImage> task)
    {
        var image = task.Result;
        if (image == null) return;
        // Scales the image to the view's width and keeps its aspect ratio: a 750×500 image in a
        // 375-wide view gives a factor of 0.5 and a height of 250.
        var scaleFactor = Bounds.Width / image.Size.Width;
        _topImageViewHeightConstraint.Constant = image.Size.Height * scaleFactor;

        _image.Image = image;
        _image.LayoutIfNeeded();
        // Layout is forced so the new height is in place before the table is asked to reload and
        // re-measure the row.
        LayoutIfNeeded();
        _tableViewSource.ImageLoaded();
        _tableViewController.ReloadData();
    }
}
