/*
 * Backs a one-section table listing payment targets, with one row per Add method called. Each Add
 * method stores its entry in a dictionary keyed by that method's name. GetCell and RowSelected
 * both take the entry at the row's position in the dictionary's enumeration order, so a row's
 * label and command come from the same entry. Selecting a row runs that entry's command. The
 * section header text is looked up lazily from a resource key, and its height is estimated from
 * the text's length and UTF-8 byte size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonServiceLocator;
using CoreGraphics;
using Cirrious.FluentLayouts.Touch;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.More.Common;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Common.Sources;

public class PaymentTargetSelectionViewSource : UITableViewSource
{
    /// <summary>
    /// Caches the resolved header. It is filled on the first read that has a non-empty resource
    /// key, and an empty lookup result is retried on the next read.
    /// </summary>
    private string _headerText;

    private IResourceService ResourceService { get; set; } = ServiceLocator.Current.GetInstance<IResourceService>();

    public string HeaderResourceString { get; set; }

    public string HeaderText
    {
        get
        {
            if (string.IsNullOrEmpty(_headerText) &&
                !string.IsNullOrEmpty(HeaderResourceString))
            {
                _headerText = ResourceService.GetString(HeaderResourceString);
            }

            return _headerText;
        }
    }

    /// <summary>
    /// Section 0 gets a height estimated from the header text when there is any; otherwise the
    /// header is 20 points tall.
    /// </summary>
    public override nfloat GetHeightForHeader(UITableView tableView, nint section)
    {
        if (section == 0 &&
            !string.IsNullOrEmpty(HeaderText))
        {
            return GetHeaderHeightByContent();
        }

        return 20;
    }

    public override UIView GetViewForHeader(UITableView tableView, nint section)
    {
        if (section == 0 &&
            !string.IsNullOrEmpty(HeaderResourceString))
        {
            // The header view gets the resolved text and a fixed 60-point value, independent of
            // the height that GetHeightForHeader returns.
            return new MoreGenericSectionView(HeaderText, 60f);
        }

        return null;
    }

    /// <summary>
    /// The key is the adding method's name, so calling the same Add method twice makes
    /// Dictionary.Add throw ArgumentException.
    /// </summary>
    private readonly Dictionary<string, FilterItem> _filterItems = new Dictionary<string, FilterItem>();

    /// <summary>
    /// Id holds the resource key that gives the display name, and GetCell also uses it as the
    /// cell's accessibility identifier.
    /// </summary>
    public void AddCreditCard(RelayCommand command)
    {
        _filterItems.Add(
            nameof(AddCreditCard),
            new FilterItem
            {
                RefundTargetName = ResourceService.GetString("RefundValidationCreditOrDebitText"),
                RefundTargetCode = "CD",
                IconName = "credit-card-03",
                Id = "RefundValidationCreditOrDebitText",
                Command = command
            });
    }

    public void AddAlipay(RelayCommand command)
    {
        _filterItems.Add(
            nameof(AddAlipay),
            new FilterItem
            {
                RefundTargetName = ResourceService.GetString("RefundValidationAlipayTitle"),
                RefundTargetCode = "AP",
                IconName = "Alipay",
                Id = "RefundValidationAlipayTitle",
                Command = command
            });
    }

    public void AddWeChat(RelayCommand command)
    {
        _filterItems.Add(
            nameof(AddWeChat),
            new FilterItem
            {
                RefundTargetName = ResourceService.GetString("RefundValidationWeChatTitle"),
                RefundTargetCode = "AP",
                IconName = "WeChat",
                Id = "RefundValidationWeChatTitle",
                Command = command
            });
    }

    public override nint NumberOfSections(UITableView tableView) => 1;

    public override nint RowsInSection(UITableView tableview, nint section) => _filterItems.Count;

    public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
    {
        try
        {
            var cell = new UITableViewCell();
            // ElementAt walks the values from the start on each call, so row n costs n steps.
            var filter = _filterItems.Values.ElementAt(indexPath.Row);

            cell.AccessibilityIdentifier = filter.Id;
            cell.TextLabel.Text = filter.RefundTargetName;
            cell.ImageView.Image = UIImage.FromBundle(filter.IconName);
            cell.TextLabel.TextColor = Colors.RainbowBlue;
            // A selected entry shows a 17×13 tick image. UIKit shows a set AccessoryView in place
            // of the disclosure indicator assigned below.
            if (filter.Selected)
            {
                cell.AccessoryView = new UIImageView(UIImage.FromBundle("icon-tick"))
                {
                    Frame = new CGRect(0, 0, 17, 13),
                    ContentMode = UIViewContentMode.ScaleAspectFit
                };
            }

            // Keeps every row at least 54 points tall.
            cell.AddConstraints(cell.Height().GreaterThanOrEqualTo(54));
            cell.Accessory = UITableViewCellAccessory.DisclosureIndicator;
            cell.PreservesSuperviewLayoutMargins = false;
            // The zero separator inset and layout margins, together with not inheriting the
            // superview's margins, let separators run edge to edge.
            cell.SeparatorInset = UIEdgeInsets.Zero;
            cell.LayoutMargins = UIEdgeInsets.Zero;

            return cell;
        }
        catch (Exception)
        {
        }

        // Any failure while building a cell yields a blank cell instead of an exception inside
        // table rendering.
        return new UITableViewCell();
    }

    /// <summary>
    /// The callers only reach this when HeaderText is non-empty, so the division is safe. Integer
    /// division gives average bytes per character: 20 ASCII characters give 20/20 = 1, so the
    /// height is 20 × 1 × 0.7 = 14. Ten characters of three UTF-8 bytes each give 30/10 = 3, so the
    /// height is 10 × 3 × 0.7 = 21.
    /// </summary>
    private nfloat GetHeaderHeightByContent()
    {
        int bytesPerChar = System.Text.Encoding.UTF8.GetBytes(HeaderText).Length;
        int lengthOfFilterLabel = bytesPerChar / HeaderText.Length;

        nfloat height = (nfloat)(HeaderText.Length * lengthOfFilterLabel * 0.7);

        return height;
    }

    public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
    {
        // Runs the row's command with a null parameter under the tracking name "RowSelected", then
        // removes the highlight without animation.
        _filterItems.Values.ElementAt(indexPath.Row).Command.ExecuteAndTrack(null, nameof(RowSelected));
        tableView.DeselectRow(indexPath, false);
    }

    private class FilterItem
    {
        public string RefundTargetName { get; set; }

        public string RefundTargetCode { get; set; }

        public string IconName { get; set; }

        public bool Selected { get; set; }

        public string Id { get; internal set; }

        public RelayCommand Command { get; set; }
    }
}
