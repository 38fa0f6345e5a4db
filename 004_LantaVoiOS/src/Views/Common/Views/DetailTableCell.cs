/*
 * Table cell showing a label and a value side by side in a horizontal stack view, inset 16 from
 * the content view. It is built from a native handle and looked up by Identifier. Callers set both
 * texts through UpdateCell.
 */
using System;
using Foundation;
using UIKit;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;

namespace LantaVo.iOS.Views.Common.Views;

public class DetailTableCell : UITableViewCell
{
    private UIStackView _container;
    private UILabel _label;
    private UILabel _value;

    public static string Identifier => "DetailTableCell";

    public DetailTableCell(IntPtr handle) : base(handle)
    {
        CreateLayout();
    }

    private void CreateLayout()
    {
        TranslatesAutoresizingMaskIntoConstraints = false;
        // Zero margins and separator inset let the separator reach the cell edges, so the only
        // inset comes from the 16 passed to StretchWith.
        PreservesSuperviewLayoutMargins = false;
        SeparatorInset = UIEdgeInsets.Zero;
        LayoutMargins = UIEdgeInsets.Zero;

        ContentView.BackgroundColor = UIColor.White;

        _label = new UILabel()
            .WithAutoLayoutEnabled()
            .WithTextColor(Colors.DetailsTableLabelTextColor)
            .WithContentHuggingPriority(251, UILayoutConstraintAxis.Horizontal)
            .WithFont(Fonts.Regular_16);
        _value = new UILabel()
            .WithAutoLayoutEnabled()
            .WithTextColor(Colors.DetailsTableValueTextColor)
            .WithMultiline(-1, UITextAlignment.Right)
            .WithContentHuggingPriority(250, UILayoutConstraintAxis.Horizontal)
            .WithFont(Fonts.Bold_16);

        _container = new UIStackView()
            .WithAutoLayoutEnabled()
            .WithHorizontalAxis()
            .WithSpacing(8)
            .WithAlignment(UIStackViewAlignment.FirstBaseline)
            .WithDistribution(UIStackViewDistribution.Fill);
        _container
            .EmbedSubviews(_label, _value);

        ContentView
            .EmbedSubviews(_container);

        CreateLayoutConstraints();
    }

    private void CreateLayoutConstraints()
    {
        _container.StretchWith(ContentView, 16);
    }

    public void UpdateCell(string labelText, string valueText)
    {
        // Null texts become empty strings, so a reused cell never keeps text from its previous
        // row.
        _label.Text = labelText ?? string.Empty;
        _value.Text = valueText ?? string.Empty;
    }
}
