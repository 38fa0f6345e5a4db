/*
 * Section header for the invoice details table, showing one upper-cased, localized
 * purchase-details title.
 */
using System;
using CoreGraphics;
using Foundation;
using CommonServiceLocator;
using Cirrious.FluentLayouts.Touch;
using LantaVo.Portable.Resources;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Statics;
using UIKit;

namespace LantaVo.iOS.Views.RefundTracker.InvoiceDetails
{
    public class InvoiceDetailsTableHeaderView : UITableViewHeaderFooterView
    {
        public static string Identifier { get { return "InvoiceDetailsTableHeaderView"; } }

        private readonly IResourceService _resourceService;

        private UILabel _title;

        /// <summary>
        /// UIKit uses this handle constructor when the header is dequeued from a registration, so
        /// the resource service comes from the service locator instead of a parameter.
        /// </summary>
        public InvoiceDetailsTableHeaderView(IntPtr handle) : base(handle)
        {
            _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            CreateLayout();
        }

        private void CreateLayout()
        {
            _title = new UILabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("RefundTrackerDetailsLabelPurchaseDetails").ToUpper())
                .WithFont(Fonts.Regular_17)
                .WithTextColor(Colors.GrayBlueTextColor);

            this.EmbedSubviews(_title);

            CreateLayoutConstraints();
        }

        private void CreateLayoutConstraints()
        {
            // The title is pinned top and bottom with 8-point margins, so the header's height
            // follows the label height plus 16. It has a leading inset of 16 and no trailing
            // constraint.
            this.AddConstraints(
                _title.AtTopOf(this, 8),
                _title.AtLeadingOf(this, 16),
                _title.AtBottomOf(this, 8)
            );
        }
    }
}
