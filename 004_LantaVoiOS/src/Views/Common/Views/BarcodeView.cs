/*
 * Renders a value as a barcode image on a white, rounded view, with a centred caption below it.
 * The image comes from the ToBarcodeImage extension. The caption shows the display value, or the
 * encoded value when no display value is given. The constructor stores its arguments and builds
 * the subviews and Auto Layout constraints in one pass. A null or empty encoded value returns
 * early, which leaves a view with no subviews and no size constraints.
 */
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using UIKit;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.Common.Views;

public class BarcodeView : UIView
{
    private readonly int _height;
    private readonly int _width;
    private readonly string _encodedValue;
    private readonly string _displayValue;

    /// <summary>
    /// Width and height size both the generated barcode image and its image view; the whole view
    /// takes the same width.
    /// </summary>
    public BarcodeView(string encodedValue, string displayValue = null, int width = 249, int height = 86)
    {
        if (string.IsNullOrEmpty(encodedValue))
        {
            return;
        }

        _encodedValue = encodedValue;
        _displayValue = displayValue ?? encodedValue;
        _width = width;
        _height = height;

        CreateLayout();
    }

    private void CreateLayout()
    {
        TranslatesAutoresizingMaskIntoConstraints = false;
        BackgroundColor = UIColor.White;
        Layer.CornerRadius = 5.0f;
        Layer.MasksToBounds = true;

        var couponCodeLabel = new GenericLabel(Fonts.Regular_14)
        {
            Text = _displayValue,
            TextColor = UIColor.Black,
            TextAlignment = UITextAlignment.Center
        };

        var barcodeImageView = new UIImageView(new CGRect(0, 0, _width, _height))
        {
            BackgroundColor = UIColor.White,
            TranslatesAutoresizingMaskIntoConstraints = false,
            ContentMode = UIViewContentMode.ScaleAspectFit,
            Image = _encodedValue.ToBarcodeImage(_width, _height),
        };

        AddSubview(barcodeImageView);
        AddSubview(couponCodeLabel);

        // The view is 36 taller than the barcode: 12 above the image, and the caption pinned 6
        // above the bottom. With the defaults the view is 249 wide and 122 tall.
        this.AddConstraints(
            this.Height().EqualTo(_height + 36),
            this.Width().EqualTo(_width));

        barcodeImageView.AddConstraints(
            barcodeImageView.Height().EqualTo(_height),
            barcodeImageView.Width().EqualTo(_width));

        this.AddConstraints(
            couponCodeLabel.WithSameBottom(this).Minus(6),
            couponCodeLabel.WithSameWidth(this),
            couponCodeLabel.WithSameCenterX(this),
            barcodeImageView.WithSameTop(this).Plus(12),
            barcodeImageView.WithSameCenterX(this));

    }
}
