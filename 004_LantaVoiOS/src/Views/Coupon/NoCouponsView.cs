/*
 * Placeholder screen for a coupon that was not found or has expired. It shows a shop icon, a
 * localized message and a back button, with the texts taken from the injected resource service.
 * The layout is built entirely in the constructor. A button tap reaches GoBackClicked only after
 * SubscribeEvents has attached the handler, and stops reaching it after UnsubscribeEvents.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.Coupon;

public class NoCouponsView : UIView
{

    private readonly IResourceService _resourceService;

    private UIImageView _icon;
    private UILabel _mainLabel;
    private UIButton _mainButton;

    public event EventHandler GoBackClicked;


    /// <summary>
    /// The service must be non-null: CreateLayout calls GetString on it straight away.
    /// </summary>
    public NoCouponsView(IResourceService resourceService)
    {
        _resourceService = resourceService;

        CreateLayout();
    }

    protected void CreateLayout()
    {
        TranslatesAutoresizingMaskIntoConstraints = false;
        BackgroundColor = Colors.Background;

        _icon = new UIImageView(UIImage.FromBundle("icon-shop"))
        {
            TranslatesAutoresizingMaskIntoConstraints = false,
            ContentMode = UIViewContentMode.ScaleAspectFit
        };

        _mainLabel = new Headline2Label
        {
            TextColor = Colors.RainbowBlue,
            TextAlignment = UITextAlignment.Center,
            AdjustsFontSizeToFitWidth = true,
            Lines = 0,
            LineBreakMode = UILineBreakMode.WordWrap,
            Text = _resourceService.GetString("CouponNotFoundOrExpiredLabel"),
        };
        _mainButton = new PrimaryButton(_resourceService, "CommonButtonBack");

        AddSubviews(_icon, _mainLabel, _mainButton);

        CreateLayoutConstraints();
    }

    protected void CreateLayoutConstraints()
    {
        // The button keeps 30 from each side and from the bottom, with the standard button height.
        // The icon sits 60 below the top, and the message sits 20 below the icon with 30 side
        // insets.
        _mainButton.StretchWidthWith(this, 30);

        this.AddConstraints(
            _icon.AtTopOf(this, 60),
            _icon.WithSameCenterX(this),
            _mainLabel.AtLeftOf(this, 30),
            _mainLabel.AtRightOf(this, 30),
            _mainLabel.Below(_icon).Plus(20),
            _mainButton.AtBottomOf(this, 30),
            _mainButton.Height().EqualTo(Layout.ButtonStandardHeight)
        );
    }

    public void SubscribeEvents()
    {
        if (_mainButton != null)
        {
            // Each call adds another handler, so two calls in a row raise GoBackClicked twice per
            // tap. Pair every SubscribeEvents with exactly one UnsubscribeEvents.
            _mainButton.TouchUpInside += GoBackButtonTouchUpInside;
        }
    }

    public void UnsubscribeEvents()
    {
        if (_mainButton != null)
        {
            _mainButton.TouchUpInside -= GoBackButtonTouchUpInside;
        }
    }

    private void GoBackButtonTouchUpInside(object sender, EventArgs e)
    {
        // Passes on the button as sender, not this view, together with the original event args.
        GoBackClicked?.Invoke(sender, e);
    }
}
