/*
 * Builds a table section header that stacks a multi-line explanatory label above a section title
 * label. Both texts are localized strings looked up through the service locator when the view is
 * created. The IntPtr constructor is the one the native side calls when it creates the view, for
 * example when a table dequeues a view registered under Identifier.
 */
using System;
using UIKit;
using CommonServiceLocator;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Statics;
using LantaVo.Portable.Resources;

namespace LantaVo.iOS.Views.RefundTracker.RequestTff
{
    public class RequestTffCandidateSectionHeaderFooterView : UITableViewHeaderFooterView
    {
        public static string Identifier { get { return "RequestTffCandidateSectionHeaderFooterView"; } }
        private readonly IResourceService _resourceService;

        private UILabel _detailLabel, _titleLabel;

        public RequestTffCandidateSectionHeaderFooterView(IntPtr handle) : base(handle)
        {
            // The service has to be resolved before CreateLayout runs, because both label texts
            // are read from it there.
            _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            CreateLayout();
        }

        private void CreateLayout()
        {
            _detailLabel = new UILabel()
                .WithText(_resourceService.GetString("RequestTffHeaderDetails"))
                .WithMultiline(textAlignment: UITextAlignment.Natural)
                .WithFont(Fonts.Regular_15)
                .WithAutoLayoutEnabled();

            _titleLabel = new UILabel()
                .WithText(_resourceService.GetString("InvoiceCandidateSectionHeaderInvoices"))
                .WithAutoLayoutEnabled();

            this.EmbedSubviews(_detailLabel, _titleLabel);
            CreateLayoutConstraints();
        }

        private void CreateLayoutConstraints()
        {
            // Both labels are inset 24 points on each side. The detail label sits 8 points from
            // the top, the title 24 points below it and 8 points from the bottom, so the header's
            // height grows with the detail text's line count.
            this.AddConstraints(
                _detailLabel.AtLeadingOf(this, 24),
                _detailLabel.AtTopOf(this, 8),
                _detailLabel.AtTrailingOf(this, 24),
                _titleLabel.AtLeadingOf(this, 24),
                _titleLabel.Below(_detailLabel, 24),
                _titleLabel.AtTrailingOf(this, 24),
                _titleLabel.AtBottomOf(this, 8)
            );
        }
    }
}
