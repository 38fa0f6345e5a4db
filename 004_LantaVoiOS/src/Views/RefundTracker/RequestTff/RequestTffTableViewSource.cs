/*
 * Feeds a UITableView from a sequence of sections, each carrying a section type, a header and
 * items that build their own cells. Candidates sections get a plain header. Every other section
 * gets a header whose edit action runs the view-model command for that type. Helper methods turn
 * view-model data into display text: the payment target label and value, a country name found by
 * ISO alpha-3 code, and a formatted travel-document type. Services come from the service locator
 * on each access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LantaVo.Portable.RefundTracker.RequestTff;
using LantaVo.Portable.Resources;
using UIKit;
using LantaVo.Portable.Utilities.Formatters;
using CommonServiceLocator;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Services.Invoice;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.RefundTracker.RequestTff
{
    public partial class RequestTffTableViewSource : UITableViewSource
    {
        RequestTffViewModel _viewModel;

        /// <summary>
        /// Element order is table order: section index i reads the i-th element in GetCell,
        /// RowsInSection and GetViewForHeader.
        /// </summary>
        IEnumerable<TffTableSourceItemList> _items;

        /// <summary>
        /// Resolved anew on every access rather than cached in a field.
        /// </summary>
        IResourceService ResourceService => ServiceLocator.Current.GetInstance<IResourceService>();
        IDocumentTypeFormatter DocumentTypeFormatter => ServiceLocator.Current.GetInstance<IDocumentTypeFormatter>();

        /// <summary>
        /// The constructor only passes the view model to UpdateData; the overrides below read
        /// _viewModel and _items, so both must be set by then.
        /// </summary>
        public RequestTffTableViewSource(RequestTffViewModel viewModel)
        {
            UpdateData(viewModel);
        }

        /// <summary>
        /// The type is lower-cased before matching, so "WeChat" picks RefundValidationWeChatTitle.
        /// A null target or an unknown type falls back to RequestTffLabelCard.
        /// </summary>
        string GetPaymentTargetLabel()
        {
            string paymentTargetType = _viewModel.TravellerPaymentTarget?.Type ?? string.Empty;
            string resourceKey;

            switch (paymentTargetType.ToLower())
            {
                case "paymentcard":
                    resourceKey = "RefundValidationCreditOrDebitText";
                    break;
                case "alipay":
                    resourceKey = "RefundValidationAlipayTitle";
                    break;
                case "wechat":
                    resourceKey = "RefundValidationWeChatTitle";
                    break;
                default:
                    resourceKey = "RequestTffLabelCard";
                    break;
            }

            return ResourceService.GetString(resourceKey);
        }

        string GetPaymentTargetDisplayValue()
        {
            // Empty when the traveller has no payment target or it has no display value.
            return _viewModel.TravellerPaymentTarget?.DisplayValue ?? string.Empty;
        }

        #region UITableViewSource

        public override bool ShouldHighlightRow(UITableView tableView, Foundation.NSIndexPath rowIndexPath)
        {
            // Rows never highlight on touch; actions come from the section header edit buttons.
            return false;
        }

        public override UITableViewCell GetCell(UITableView tableView, Foundation.NSIndexPath indexPath)
        {
            // Each item makes its own cell, so this class does no per-type cell configuration.
            return _items.ElementAt(indexPath.Section).Items.ElementAt(indexPath.Row).MakeCell(tableView);
        }

        public override nint RowsInSection(UITableView tableview, nint section)
        {
            // Convert.ToInt32 throws OverflowException for values outside the int range.
            int sectionInt = Convert.ToInt32(section);
            return _items.ElementAt(sectionInt).Items.Count();
        }

        public override nint NumberOfSections(UITableView tableView)
        {
            return _items.Count();
        }

        public override UIView GetViewForHeader(UITableView tableView, nint section)
        {
            int sectionInt = Convert.ToInt32(section);

            var itemsList = _items.ElementAt(sectionInt);

            // Candidates sections get the header exactly as dequeued, with no header text or edit
            // action set.
            if (itemsList.SectionType == TffSectionType.Candidates)
            { 
                return tableView.DequeueReusableHeaderFooterView(RequestTffCandidateSectionHeaderFooterView.Identifier);
            }

            // The cast relies on this identifier being registered with
            // RequestTffEditSectionHeaderFooterView; any other type throws InvalidCastException.
            var headerWithEditAction = (RequestTffEditSectionHeaderFooterView)tableView.DequeueReusableHeaderFooterView(RequestTffEditSectionHeaderFooterView.Identifier);

            headerWithEditAction.Header = itemsList.Header;
            // The lambda captures itemsList and switches only when edit is tapped. A section type
            // with no case here therefore throws ArgumentOutOfRangeException at tap time, not when
            // the header is built.
            headerWithEditAction.EditAction = () =>
            {
                switch (itemsList.SectionType)
                {
                    case TffSectionType.PassportInformation:
                        _viewModel.ShowPassportInformationEditorCommand.ExecuteAndTrack();
                        break;
                    case TffSectionType.RefundMethod:
                        _viewModel.ShowRefundMethodCommand.ExecuteAndTrack();
                        break;
                    case TffSectionType.PermanentAddress:
                        _viewModel.ShowPermanentAddressCommand.ExecuteAndTrack();
                        break;
                    default: throw new ArgumentOutOfRangeException("SectionType");
                }
            };

            return headerWithEditAction;
        }
        #endregion

        string FindCountry(string codeToFind)
        {
            if (string.IsNullOrEmpty(codeToFind))
            {
                return string.Empty;
            }
            // The code comparison is exact and case-sensitive; with no match, or a match with a
            // null name, the result is an empty string.
            var country = _viewModel.AllCountires.FirstOrDefault(c => c.Iso3AlphaCode == codeToFind);
            return country?.Name ?? string.Empty;
        }

        string FormatTravellDocumentType(string documentType)
        {
            return DocumentTypeFormatter.FormatTravelDocumentType(documentType);
        }
    }

}
