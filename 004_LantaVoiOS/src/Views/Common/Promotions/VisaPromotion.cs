/*
 * Builds a promotion banner from a logo image and a localized multi-line message, which is looked
 * up by key through the resource service from the service locator. The default constructor creates
 * both subviews and adds them before adding the constraints, which need both to be in the view.
 * The logo is 25 high. The label starts 110 points right of the logo's leading edge, keeps 12 from
 * the trailing edge and is centred vertically on the logo.
 */
using CommonServiceLocator;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.Common.Promotions;

public class VisaPromotion : UIView
{
    private readonly UIImageView _visaPromotionLogo;
    private readonly UILabel _visaPromotionText;

    public VisaPromotion()
    {
        var resourceService = ServiceLocator.Current.GetInstance<IResourceService>();

        this.WithAutoLayoutEnabled();

        _visaPromotionLogo = new UIImageView()
            .WithImage(Icons.IconVisa)
            .WithContentMode(UIViewContentMode.ScaleAspectFit)
            .WithAutoLayoutEnabled();

        _visaPromotionText = new UILabel()
            .WithText(resourceService.GetString("VisaPartnershipMessage"), null)
            .WithFont(Fonts.Regular_13)
            .WithTextColor(UIColor.FromRGB(70, 84, 106))
            .WithMultiline(-1, UITextAlignment.Natural)
            .WithAutoLayoutEnabled();
            
        AddSubviews(_visaPromotionLogo, _visaPromotionText);

        CreateLayoutConstraint();
    }

    /// <summary>
    /// This overload only stores the given label; it adds no subviews and sets no constraints.
    /// </summary>
    public VisaPromotion(UILabel visaPromotionText)
    {
        _visaPromotionText = visaPromotionText;
    }

    private void CreateLayoutConstraint()
    {
        this.AddConstraints(
            _visaPromotionLogo.WithSameTop(this),
            _visaPromotionLogo.AtLeadingOf(this),
            _visaPromotionLogo.Height().EqualTo(25),
            _visaPromotionText.AtLeadingOf(_visaPromotionLogo, 110),
            _visaPromotionText.AtTrailingOf(this, 12),
            _visaPromotionText.WithSameCenterY(_visaPromotionLogo)
        );
    }
}
