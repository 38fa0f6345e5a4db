/*
 * Section header for the refund document list that shows one localized caption, looked up under
 * "TaxFreeFormsLabel", inside a horizontal stack view. The layout is built once in the
 * native-handle constructor. The label goes into the stack, the stack into the header itself, and
 * the stack is then inset by Padding_16 on every side.
 */
using System;
using Foundation;
using LantaVo.Portable.Resources;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using UIKit;
using CoreGraphics;
using Cirrious.FluentLayouts.Touch;
using Constants = LantaVo.iOS.Statics.Constants;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerList
{
    public class RefundDocumentSectionHeader : UITableViewHeaderFooterView
    {
        private readonly IResourceService _resourceService;
        private UILabel _refundDocumentLabel;
        private UIStackView _container;

        public static string Identifier { get; } = "RefundDocumentSectionHeader";

        public RefundDocumentSectionHeader(IntPtr handle)
            : base(handle)
        {
            // Resolved before CreateLayout runs, because the label text is read from it during
            // layout.
            _resourceService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IResourceService>();
            CreateLayout();
        }

        private void CreateLayout()
        {
            _refundDocumentLabel = new UILabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("TaxFreeFormsLabel"));

            _container = new UIStackView()
                .WithAutoLayoutEnabled()
                .WithEqualHorizontalFill();

            this.EmbedSubviews(new UIView[]
            {
                _container.EmbedSubviews(new UIView[]
                {
                    _refundDocumentLabel
                }),
            });

            CreateLayoutConstraints();
        }

        private void CreateLayoutConstraints()
        {
            // The constraints are added to the header view itself, which is the direct superview
            // of the stack.
            AddConstraints(new[]
            {
                _container.AtLeadingOf(this, Constants.Padding_16),
                _container.AtTrailingOf(this, Constants.Padding_16),
                _container.AtTopOf(this, Constants.Padding_16),
                _container.AtBottomOf(this, Constants.Padding_16)
            });
        }
    }
}
