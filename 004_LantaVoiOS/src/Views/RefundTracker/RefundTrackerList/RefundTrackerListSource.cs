/*
 * Supplies a UIKit table with a refund-tracker list built from three data sets: invoice
 * candidates, requested Tffs with their invoices, and open refund documents. It can also add a
 * menu section and a completed-purchases row. NumberOfSections rebuilds _visibleSections, an
 * ordered list of section kinds. Every other callback maps its section index back to a kind
 * through IdentifySection, so the table must ask for the section count before cells, headers,
 * footers or selections. Each requested Tff gets its own section, and GetSectionOffset turns a
 * table section index into a position in the Tff list. Taps on menu rows raise RowSelectedEvent;
 * taps on other rows run a view-model command with the tapped item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.More.Destination;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services.Invoice;
using LantaVo.Portable.Utilities;
using UIKit;
using DateTime = System.DateTime;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerList
{
    public class RefundTrackerListSource : UITableViewSource
    {
        /// <summary>
        /// Passed to the candidate headers as their CallbackObjectInstance, and used in RowSelected
        /// to reach the refund-details and completed-refunds commands.
        /// </summary>
        private readonly ViewControllerBase<RefundTrackerPresentationViewModel> _tableViewController;
        /// <summary>
        /// Read from the controller once, at construction. Its CompletedRefundsAvailable and
        /// PendingRefundsAvailable flags decide how many menu rows there are and which labels they
        /// show.
        /// </summary>
        private readonly RefundTrackerPresentationViewModel _viewModel;
        private readonly IResourceService _resourceService;

        /// <summary>
        /// These sequences are stored as given and enumerated again on each Count and ElementAt
        /// call. Row counts and indexes assume that their contents do not change between
        /// NumberOfSections and the later callbacks.
        /// </summary>
        private readonly IEnumerable<TransactionInfo> _openRefundDocuments;

        private readonly IEnumerable<InvoiceCandidate> _invoiceCandidates;

        /// <summary>
        /// One table section is shown per entry, in enumeration order, and that entry's Invoices
        /// become the section's rows.
        /// </summary>
        private readonly IEnumerable<RequestedTff> _requestedTffs;

        /// <summary>
        /// Snapshot of section kinds in display order, set only in NumberOfSections; entry i is the
        /// kind of table section i. Example: two candidates, three Tffs, no refund documents and
        /// ShowMenu true give [InvoiceCandidate, RequestedTffInvoice, RequestedTffInvoice,
        /// RequestedTffInvoice, Menu].
        /// </summary>
        private IEnumerable<SectionDataType> _visibleSections;

        /// <summary>
        /// Raised only for taps on menu rows. The sender is the tapped NSIndexPath, not this
        /// source.
        /// </summary>
        public event EventHandler RowSelectedEvent;

        /// <summary>
        /// Copied into each InvoiceCandidateSectionFooter when GetViewForFooter creates it, so a
        /// later change affects only footers built afterwards.
        /// </summary>
        public Action RequestTffFooterAction
        {
            get;
            set;
        }

        /// <summary>
        /// Adds the Menu section when true. It is read only while NumberOfSections rebuilds the
        /// sections, so a change shows only after the table reloads.
        /// </summary>
        public bool ShowMenu
        {
            get;
            set;
        }

        /// <summary>
        /// Adds the single-row CompletedPurchases section when true, and is read at the same point
        /// as ShowMenu.
        /// </summary>
        public bool ShowCompletedRefunds
        {
            get;
            set;
        }

        private readonly string PaymentCellIdentifier = "PaymentCell";
        private readonly string TransactionCellIdentifier = "TransactionCell";
        private readonly string DefaultCellIdentifier = "DefaultCell";

        /// <summary>
        /// Takes all three data sets as given. The view model is taken from the controller once, so
        /// a later change to the controller's ViewModel is not seen here.
        /// </summary>
        public RefundTrackerListSource(
            IEnumerable<TransactionInfo> openRefundDocuments,
            IEnumerable<InvoiceCandidate> invoiceCandidates,
            IEnumerable<RequestedTff> requestedTffs,
            ViewControllerBase<RefundTrackerPresentationViewModel> tableViewController,
            IResourceService resourceService)
        {
            _invoiceCandidates = invoiceCandidates;

            _requestedTffs = requestedTffs;

            _openRefundDocuments = openRefundDocuments;
            _tableViewController = tableViewController;
            _viewModel = tableViewController.ViewModel;
            _resourceService = resourceService;
        }

        /// <summary>
        /// Variant for refund documents only. The other two sequences are set to empty, so
        /// MakeVisibleSections yields no Tff sections and the Count and ElementAt calls never run
        /// on null.
        /// </summary>
        public RefundTrackerListSource(
            List<TransactionInfo> openRefundDocuments,
            ViewControllerBase<RefundTrackerPresentationViewModel> tableViewController,
            IResourceService resourceService)
        {
            _openRefundDocuments = openRefundDocuments;

            _requestedTffs = Enumerable.Empty<RequestedTff>();
            _invoiceCandidates = Enumerable.Empty<InvoiceCandidate>();

            _tableViewController = tableViewController;
            _viewModel = tableViewController.ViewModel;
            _resourceService = resourceService;
        }

        /// <summary>
        ///  Get the section count.
        /// </summary>
        /// <returns>The section count.</returns>
        /// <param name="tableView">Table view.</param>
        public override nint NumberOfSections(UITableView tableView)
        {
            // ToArray evaluates the iterator now. Without it, each IdentifySection call would
            // rerun MakeVisibleSections and read ShowMenu and ShowCompletedRefunds again, so
            // sections could shift between callbacks.
            _visibleSections = MakeVisibleSections().ToArray();

            return _visibleSections.Count();
        }

        public override void WillDisplay(UITableView tableView, UITableViewCell cell, NSIndexPath indexPath)
        {
            int section = Convert.ToInt32(indexPath.Section);
            SectionDataType? sectionType = IdentifySection(section);

            switch (sectionType)
            {
                case SectionDataType.InvoiceCandidate:
                {
                    if (cell is InvoiceCandidateCell invoiceCandidateCell)
                    {
                        // Hides the separator only under the last candidate. Example: with 3
                        // candidates, row 2 hides its separator and rows 0 and 1 keep theirs.
                        bool isLastRow = indexPath.Row == _invoiceCandidates.Count() - 1;
                        invoiceCandidateCell.SetSeparatorVisible(!isLastRow);
                    }

                    break;
                }

                case SectionDataType.CompletedPurchases: // Completed purchases
                {
                    // Only the height is replaced just before display; X, Y and width are carried
                    // over from the current frame.
                    cell.Frame = new CGRect(cell.Frame.X, cell.Frame.Y, cell.Frame.Width, 60); // height is 60

                    break;
                }
            }
        }



        /// <summary>
        ///  Get the row count.
        /// </summary>
        /// <returns>The row count.</returns>
        /// <param name="tableView">Table view.</param>
        public override nint RowsInSection(UITableView tableview, nint section)
        {
            // Any exception here, such as ElementAt running past the end of a sequence, is written
            // to the console, and the section then reports zero rows.
            try
            {
                int sectionPosition = Convert.ToInt32(section);

                SectionDataType? sectionType = IdentifySection(sectionPosition);

                if (sectionType != null)
                {
                    switch (sectionType)
                    {
                        case SectionDataType.InvoiceCandidate:
                        {
                            return _invoiceCandidates.Count();
                        }

                        case SectionDataType.RequestedTffInvoice:
                        {
                            // Adding the negative offset subtracts the index of the first Tff
                            // section. Example: with the candidate section shown, section 3 plus
                            // offset -1 gives Tff 2, and that Tff's invoice count is the row
                            // count.
                            return _requestedTffs
                                .ElementAt(GetSectionOffset(SectionDataType.RequestedTffInvoice) + sectionPosition)
                                .Invoices
                                .Count();
                        }

                        case SectionDataType.Menu:
                        {
                            return GetNumberOfRowsInMenuSection();
                        }

                        case SectionDataType.RefundDocument:
                        {
                            return _openRefundDocuments.Count();
                        }

                        case SectionDataType.CompletedPurchases: // Completed purchases
                        {
                            // One fixed row, which opens the completed-refunds screen when tapped.
                            return 1;
                        }

                        default:
                        {
                            return 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return 0;
        }

        /// <summary>
        /// Both flags true gives 2 rows, one flag gives 1 and neither gives 0. GetCellForMenu uses
        /// the same flags to pick the row labels, so the two methods must agree.
        /// </summary>
        nint GetNumberOfRowsInMenuSection()
        {
            if (_viewModel.CompletedRefundsAvailable && _viewModel.PendingRefundsAvailable)  return 2;
            if (_viewModel.CompletedRefundsAvailable || _viewModel.PendingRefundsAvailable) return 1;
            return 0;
        }

        /// <summary>
        /// Get the cell.
        /// </summary>
        /// <returns>The cell.</returns>
        /// <param name="tableView">Table view.</param>
        /// <param name="indexPath">Index path.</param>
        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            // Sections that are out of range or of a kind with no case below fall through to the
            // null return.
            SectionDataType? sectionType = IdentifySection(indexPath.Section);

            if (sectionType != null)
            {
                switch (sectionType)
                {
                    case SectionDataType.InvoiceCandidate:
                    {
                        return GetCandidateCell(tableView, indexPath);
                    }

                    case SectionDataType.RequestedTffInvoice:
                    {
                        return GetRequestedTffInvoiceCell(tableView, indexPath);
                    }

                    case SectionDataType.Menu:
                    {
                        return GetCellForMenu(tableView, indexPath);
                    }

                    case SectionDataType.RefundDocument:
                    {
                        return GetCellForOpenRefundDocument(tableView, indexPath);
                    }

                    case SectionDataType.CompletedPurchases:
                    {
                        return GetCompletedPurchaseCell(tableView, indexPath);
                    }
                }
            }

            return null;
        }

        private UITableViewCell GetRequestedTffInvoiceCell(UITableView tableView, NSIndexPath indexPath)
        {
            // Uses the same offset mapping as RowsInSection: the section picks the Tff and the row
            // picks the invoice within that Tff.
            var tff = _requestedTffs
                .ElementAt(GetSectionOffset(SectionDataType.RequestedTffInvoice) + indexPath.Section);

            // No cell is built when dequeue yields none, so this identifier needs a cell class
            // registered on the table.
            RequestedTffInvoiceCell requestedTffInvoiceCell =
                tableView.DequeueReusableCell(RequestedTffInvoiceCell.Identifier) as RequestedTffInvoiceCell;

            requestedTffInvoiceCell.RequestedTff = tff;
            requestedTffInvoiceCell.RequestedTffInvoice = tff.Invoices.ElementAt(indexPath.Row);
            // Refresh runs after both properties are set, so the cell draws from the current Tff
            // and invoice.
            requestedTffInvoiceCell.Refresh();
            return requestedTffInvoiceCell;
        }

        private UITableViewCell GetCellForOpenRefundDocument(UITableView tableView, NSIndexPath indexPath)
        {
            // When the table has no cell to reuse, one is built here by hand, so this path works
            // without registration.
            RefundDocumentCell refundCell = (RefundDocumentCell) tableView.DequeueReusableCell(RefundDocumentCell.Identifier);

            if (refundCell is null)
            {
                refundCell = new RefundDocumentCell((NSString) RefundDocumentCell.Identifier);
            }

            TransactionInfo refundDocumentData = _openRefundDocuments.ElementAt(indexPath.Row);
            refundCell.UpdateCell(refundDocumentData, _viewModel);
            // The row shows no highlight when tapped, but RowSelected still opens the refund
            // details.
            refundCell.SelectionStyle = UITableViewCellSelectionStyle.None;

            return refundCell;
        }

        private UITableViewCell GetCandidateCell(UITableView tableView, NSIndexPath indexPath)
        {
            var invoiceCandidate = _invoiceCandidates.ElementAt(indexPath.Row);
            // Like the Tff invoice path, this relies on dequeue returning an InvoiceCandidateCell.
            // The cell gets only its candidate, and its separator is set later in WillDisplay.
            InvoiceCandidateCell invoiceCell = tableView.DequeueReusableCell(InvoiceCandidateCell.Identifier) as InvoiceCandidateCell;

            invoiceCell.InvoiceCandidate = invoiceCandidate;

            return invoiceCell;
        }

        private UITableViewCell GetCompletedPurchaseCell(UITableView tableView, NSIndexPath indexPath)
        {
            // No data is assigned, so the single row looks the same each time it is shown.
            var invoiceCell = tableView.DequeueReusableCell(CompletedPurchaseCell.Identifier) as CompletedPurchaseCell;

            if (invoiceCell is null)
            {
                invoiceCell = new CompletedPurchaseCell((NSString) CompletedPurchaseCell.Identifier);
            }

            return invoiceCell;
        }

        public override UIView GetViewForFooter(
            UITableView tableView,
            nint section)
        {
            SectionDataType? sectionType = IdentifySection(section);

            if (sectionType == SectionDataType.InvoiceCandidate)
            {
                // A new footer is built on every call rather than dequeued. It carries the view
                // model and the current RequestTffFooterAction.
                return new InvoiceCandidateSectionFooter(_viewModel)
                {
                    RequestTffFooterAction = RequestTffFooterAction
                };
            }

            // The kind of the following section shows whether this is the last Tff section before
            // another kind or the end of the table.
            SectionDataType? nextSectionType = IdentifySection(section + 1);

            if (sectionType == SectionDataType.RequestedTffInvoice)
            {
                var tffAtSection = _requestedTffs
                     .ElementAt(GetSectionOffset(SectionDataType.RequestedTffInvoice) + (int) section);

                // Only the exact status string "Rejected" is excluded; any other value counts as
                // not rejected.
                var allListingWithoutRejected = _requestedTffs.Where(r => r.Status != "Rejected");

                // If section has rejected Tff then only display it's footer.
                if (tffAtSection.Status == "Rejected")
                {
                    var rejectedHeader =
                        tableView.DequeueReusableHeaderFooterView(RequestedTffSectionFooter.Identifier) as
                            RequestedTffSectionFooter;

                    if (rejectedHeader != null)
                    {
                        rejectedHeader.RequestedTff = tffAtSection;;
                        return rejectedHeader;
                    }
                }

                // The last non-rejected Tff in list order gets a footer with both its own Tff and
                // the full list. Example: with statuses [Approved, Rejected, Pending], only the
                // Pending section matches Last().
                if (tffAtSection == allListingWithoutRejected.Last())
                {
                    RequestedTffSectionFooter unitableDocumentCell =
                        tableView.DequeueReusableHeaderFooterView(RequestedTffSectionFooter.Identifier) as
                            RequestedTffSectionFooter;

                    if (unitableDocumentCell is not null)
                    {
                        unitableDocumentCell.RequestedTff = tffAtSection;
                        unitableDocumentCell.RequestedTffs = _requestedTffs;
                        return unitableDocumentCell;
                    }
                }

                // Fallback for the final section in a run of Tff sections. This footer gets only
                // the full list, not a single Tff.
                if (nextSectionType is not SectionDataType.RequestedTffInvoice)
                {
                    RequestedTffSectionFooter unitableDocumentCell =
                        tableView.DequeueReusableHeaderFooterView(RequestedTffSectionFooter.Identifier) as
                            RequestedTffSectionFooter;


                    if (unitableDocumentCell is not null)
                    {
                        unitableDocumentCell.RequestedTffs = _requestedTffs;
                        return unitableDocumentCell;
                    }
                }
            }

            // Candidate footers are handled above. Refund-document, menu and completed-purchase
            // sections, and Tff sections that match none of the cases, get no footer.
            return null;
        }

        /// <summary>
        /// Get view for the table-cell header.
        /// </summary>
        public override UIView GetViewForHeader(
            UITableView tableView,
            nint section)
        {
            SectionDataType? sectionType = IdentifySection(section);

            // Gets invoice candidate header
            if (sectionType == SectionDataType.InvoiceCandidate)
            {
                // A direct cast, so the view dequeued for this identifier must be an
                // InvoiceCandidateSectionHeader.
                InvoiceCandidateSectionHeader invoiceCandidateHeader =
                    (InvoiceCandidateSectionHeader) tableView.DequeueReusableHeaderFooterView(
                        InvoiceCandidateSectionHeader.Identifier);

                invoiceCandidateHeader.CallbackObjectInstance = _tableViewController;

                return invoiceCandidateHeader;
            }

            // Tff header / request header
            SectionDataType? previousSectionType = IdentifySection(section - 1);

            // For section 0, section - 1 is out of range and gives null. A Tff section therefore
            // gets the candidate header only when it is first in the table, which means no
            // candidate section is shown.
            if (previousSectionType == null &&
                sectionType == SectionDataType.RequestedTffInvoice)
            {
                InvoiceCandidateSectionHeader sectionHeader =
                    (InvoiceCandidateSectionHeader) tableView.DequeueReusableHeaderFooterView(
                        InvoiceCandidateSectionHeader.Identifier);

                sectionHeader.CallbackObjectInstance = _tableViewController;

                return sectionHeader;
            }

            if (sectionType == SectionDataType.RefundDocument)
            {
                // Returned as dequeued, with no further setup.
                return tableView.DequeueReusableHeaderFooterView(RefundDocumentSectionHeader.Identifier);
            }

            return null;
        }

        /// <summary>
        ///  Raises the row selected event.
        /// </summary>
        /// <param name="tableView">Table view.</param>
        /// <param name="indexPath">Index path.</param>
        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            // Deselects at once, without animation, so no row stays highlighted after the tap.
            tableView.DeselectRow(indexPath, false);

            SectionDataType? sectionType = IdentifySection(indexPath.Section);

            if (sectionType == null)
            {
                throw new InvalidEnumArgumentException(nameof(sectionType), (int) sectionType, typeof(SectionDataType));
            }

            switch (sectionType)
            {
                // Menu rows raise RowSelectedEvent with the tapped index path as sender.
                case SectionDataType.Menu:
                {
                    RowSelectedEvent?.Invoke(indexPath, EventArgs.Empty);

                    break;
                }

                case SectionDataType.InvoiceCandidate:
                {
                    var invoiceCandidate = _invoiceCandidates.ElementAt(indexPath.Row);
                    _viewModel.ShowInvoiceDetailsCommand.ExecuteAndTrack(invoiceCandidate);

                    break;
                }

                case SectionDataType.RequestedTffInvoice:
                {
                    // Splits the path into two indexes: the section plus the negative offset gives
                    // the Tff index, and the row gives the invoice index. Example: with a
                    // candidate section at 0, section 2 gives Tff 1.
                    var (tff, invoice) = (indexPath.Section + GetSectionOffset(sectionType.Value), indexPath.Row);

                    var requestedTff =_requestedTffs.ElementAt(tff);
                    var requestedTffInvoice = requestedTff.Invoices.ElementAt(invoice);

                    // The command receives the invoice and its Tff together as a single tuple.
                    _viewModel.ShowRequestedTffInvoiceDetailsCommand.ExecuteAndTrack((requestedTffInvoice, requestedTff));

                    break;
                }

                case SectionDataType.RefundDocument:
                {
                    TransactionInfo transaction = _openRefundDocuments.ElementAt(indexPath.Row);
                    // The stored TransactionInfo is converted with ToRefundDocument before the
                    // details command runs.
                    _tableViewController.ViewModel.ShowRefundDetailsCommand.ExecuteAndTrack(transaction.ToRefundDocument());

                    break;
                }

                case SectionDataType.CompletedPurchases:
                {
                    _tableViewController.ViewModel.ShowCompletedRefundsCommand.ExecuteAndTrack();

                    break;
                }

                default:
                {
                    throw new InvalidEnumArgumentException(nameof(sectionType), (int) sectionType, typeof(SectionDataType));
                }
            }
        }

        MoreDestinationInfoGenericCell GetCellForMenu(UITableView tableView, NSIndexPath indexPath)
        {
            // Dequeues by the class name, and builds a new cell when none is available.
            MoreDestinationInfoGenericCell cell =
                (tableView.DequeueReusableCell(nameof(MoreDestinationInfoGenericCell)) as MoreDestinationInfoGenericCell) ??
                    new MoreDestinationInfoGenericCell();

            // With both flags set, row 0 offers adding a purchase and row 1 viewing completed
            // refunds. With only one flag set, only row 0 exists.
            if (_viewModel.CompletedRefundsAvailable && _viewModel.PendingRefundsAvailable)
            {
                if (indexPath.Row == 0)
                {
                    cell.UpdateText(_resourceService.GetString("RefundTrackerLabelAddPurchase"));
                }
                else if (indexPath.Row == 1)
                {
                    cell.UpdateText(_resourceService.GetString("RefundTrackerLabelViewCompleted"));

                }

                return cell;
            }

            if (_viewModel.CompletedRefundsAvailable)
            {
                if (indexPath.Row == 0)
                {
                    cell.UpdateText(_resourceService.GetString("RefundTrackerLabelViewCompleted"));

                }

                return cell;
            }

            if (_viewModel.PendingRefundsAvailable)
            {
                if (indexPath.Row == 0)
                {
                    cell.UpdateText(_resourceService.GetString("RefundTrackerLabelAddPurchase"));

                }

                return cell;
            }

            // With neither flag set, GetNumberOfRowsInMenuSection reports zero rows, so no menu
            // cell is requested.
            return null;
        }

        /// <summary>
        /// Lets UIKit callbacks pass their nint section indexes directly.
        /// </summary>
        SectionDataType? IdentifySection(nint section) => IdentifySection(Convert.ToInt32(section));

        SectionDataType? IdentifySection(int section)
        {
            // Needs _visibleSections to have been set by NumberOfSections. An index outside the
            // snapshot, such as -1 from GetViewForHeader, returns null.
            if (_visibleSections.IsInRange(section))
            {
                return _visibleSections.ElementAt(section);
            }

            return null;
        }

        // Gets the starting point offset i.e. Invoice Candidates offset is 0 followed by Requested Documents offset
        int GetSectionOffset(SectionDataType dataType)
        {
            // Returns the negated index of the first section of the given kind, so adding it to a
            // section index gives the position within that kind's run. Example: for
            // [InvoiceCandidate, RequestedTffInvoice, RequestedTffInvoice] the offset is -1, so
            // sections 1 and 2 map to Tffs 0 and 1. A kind that is not shown gives 0.
            int offset = _visibleSections.IndexOf(x => x == dataType);

            return -(offset < 0 ? 0 : offset);
        }

        /// <summary>
        ///  Creates sections based on the availability of data.
        /// </summary>
        /// <returns>The visible sections.</returns>
        IEnumerable<SectionDataType> MakeVisibleSections()
        {
            // The order of these checks is the display order. Candidates come before the Tffs,
            // which the offset math and the first-section header rule rely on.
            if (_invoiceCandidates.HasItems())
            {
                yield return SectionDataType.InvoiceCandidate;
            }

            // Yields one section per Tff, even when its Invoices are empty; such a section has no
            // rows.
            foreach (var _ in _requestedTffs)
            {
                yield return SectionDataType.RequestedTffInvoice;
            }

            if (_openRefundDocuments.HasItems())
            {
                yield return SectionDataType.RefundDocument;
            }

            if (ShowMenu)
            {
                yield return SectionDataType.Menu;
            }
            
            if (ShowCompletedRefunds)
            {
                yield return SectionDataType.CompletedPurchases;
            }
        }

        /// <summary>
        /// Section order comes from MakeVisibleSections, not from these numbers. The numbers appear
        /// only through the int casts in the InvalidEnumArgumentException calls.
        /// </summary>
        enum SectionDataType
        {
            InvoiceCandidate = 0,
            RequestedTffInvoice = 1,
            RefundDocument = 2,
            Menu = 3,
            CompletedPurchases = 4
        }
    }
}
