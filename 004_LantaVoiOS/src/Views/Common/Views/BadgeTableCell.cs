/*
 * Table cell that puts one bundle image in its content view: the image named in the constructor,
 * or a fixed red-badge icon by default. UpdateCell shows or hides it.
 */
using CoreGraphics;
using UIKit;
using LantaVo.iOS.Statics;
using Cirrious.FluentLayouts.Touch;
using Foundation;
using LantaVo.Portable.Models;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;

namespace LantaVo.iOS.Views.Common.Views;

public sealed class BadgeTableCell : UITableViewCell
{
    private UIImageView _badge;
    private ParagraphLabel _label;
    private string _iconName;

    #region Constructors

    public BadgeTableCell(string iconResourceName) : base(
        UITableViewCellStyle.Subtitle,
        "BadgeTableCell"
    )
    {
        _iconName = iconResourceName;
        CreateLayout();
    }

    public BadgeTableCell() : this("icon-red-badge")
    {
    }

    #endregion

    private void CreateLayout()
    {
        // The frame is computed from the cell's frame at construction. For a 44-point-high frame
        // this gives y 12 and a 22 by 22 size, with x at the frame's full width.
        _badge = new UIImageView(UIImage.FromBundle(_iconName)) { Frame = new CGRect(Frame.Width, Frame.Height * 0.5 - 10, Frame.Height * 0.5, Frame.Height * 0.5) };
        ContentView.AddSubviews(_badge);
        ContentView.BackgroundColor = UIColor.White;
    }

    public void UpdateCell(bool hidden = false)
    {
        _badge.Hidden = hidden;
    }
}
