/*
 * Shows one invoice candidate as a table row: a multiline title, then an icon beside a detail line
 * that combines the document count and a relative creation date, with a 1-point separator along
 * the bottom. The layout is built once in the constructor. Content is filled only when the
 * InvoiceCandidate property is assigned, because its setter calls UpdateCell. The formatter and
 * resource service are resolved before CreateLayout and are read later by UpdateCell. Callers show
 * or hide the separator per row through SetSeparatorVisible.
 */
using CommonServiceLocator;
using Foundation;
using System;
using System.Linq;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services.Invoice;
using LantaVo.Portable.Utilities.Formatters;
using UIKit;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerList
{
    public class InvoiceCandidateCell : UITableViewCell
    {
        private readonly IPastDateTimeRelativeFormatter _pastDateFormatter;
        private readonly IResourceService _resourceService;
        
        #region Properties

        public static string Identifier
        {
            get { return "InvoiceCandidateCell"; }
        }

        private UILabel _titleLabel;
        private UIView _documentDetailsContainer;
        private UILabel _detailLabel;
        private UIImageView _detailIcon;

        /// <summary>
        /// Backing field read by UpdateCell. It must be set through the property for the labels to
        /// refresh.
        /// </summary>
        private InvoiceCandidate _invoiceCandidate;

        public InvoiceCandidate InvoiceCandidate
        {
            get => _invoiceCandidate;
            // Every assignment, even of the same object, rebuilds both label texts. A null value
            // makes UpdateCell throw when it reads Created.
            set
            {
                _invoiceCandidate = value;
                UpdateCell();
            }
        }
        
        private UIStackView _detailContainer;
        private UIView _separator;

        #endregion

        /// <summary>
        /// Handle-based constructor, used when the native side creates the cell. Views are created
        /// here, so every instance has its layout before content arrives.
        /// </summary>
        public InvoiceCandidateCell(IntPtr handle) : base(handle)
        {
            _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            _pastDateFormatter = ServiceLocator.Current.GetInstance<IPastDateTimeRelativeFormatter>();
            CreateLayout();
        }

        private void CreateLayout()
        {
            _titleLabel = new UILabel()
                .WithAutoLayoutEnabled()
                .WithMultiline()
                .WithFont(Fonts.Semibold_17);

            _documentDetailsContainer = new UIView()
                .WithAutoLayoutEnabled();
            
            // Starts with empty text in the gray color. UpdateCell supplies the text later.
            _detailLabel = new UILabel()
                .WithAutoLayoutEnabled()
                .WithText(string.Empty, Colors.LightGrayCustomized)
                .WithMultiline()
                .WithFont(Fonts.Regular_15);

            _detailIcon = new UIImageView(Icons.IconImageUp)
                .WithAutoLayoutEnabled()
                .WithContentMode(UIViewContentMode.ScaleAspectFit) 
                .WithTintColor(Colors.LightGrayCustomized);
            
            _separator = new UIView()
                .WithAutoLayoutEnabled()
                .WithBackground(Colors.Background);

            ContentView.EmbedSubviews(_titleLabel,
                                      _documentDetailsContainer.EmbedSubviews(_detailIcon,
                                                                              _detailLabel),
                                      _separator);
            
            CreateLayoutConstraints();
        }

        private void CreateLayoutConstraints()
        {
            // Vertical chain: title 16 points from the top, details 8 points below the title,
            // details 16 points from the bottom. The row's height therefore follows the content of
            // the multiline labels.
            ContentView.AddConstraints(
                _titleLabel.AtLeadingOf(ContentView, 16),
                _titleLabel.AtTopOf(ContentView, 16),
                _titleLabel.AtTrailingOf(ContentView, 16),
                
                _documentDetailsContainer.AtLeadingOf(ContentView, 16),
                _documentDetailsContainer.Below(_titleLabel, 8),
                _documentDetailsContainer.AtTrailingOf(ContentView, 16),
                _documentDetailsContainer.AtBottomOf(ContentView, 16),

                _detailIcon.AtLeadingOf(_documentDetailsContainer),
                _detailIcon.AtTopOf(_documentDetailsContainer),
                _detailIcon.AtBottomOf(_documentDetailsContainer),
                _detailIcon.Width().EqualTo(16),

                _detailLabel.Leading().EqualTo(4).TrailingOf(_detailIcon),
                _detailLabel.AtTopOf(_documentDetailsContainer),
                _detailLabel.AtBottomOf(_documentDetailsContainer),
                _detailLabel.AtTrailingOf(_documentDetailsContainer),
                
                _separator.AtBottomOf(ContentView),
                _separator.AtLeadingOf(ContentView),
                _separator.AtTrailingOf(ContentView),
                _separator.Height().EqualTo(1));
        }

        private void UpdateCell()
        {
            // The detail line is the count text plus " • " plus the relative date. The count text
            // is chosen by the resource service from the three keys and Documents.Count(), so 0, 1
            // or several documents can each map to their own key. Documents is enumerated again on
            // every update.
            var daysAgo = _pastDateFormatter.Format(_invoiceCandidate.Created);            
            _titleLabel.Text = _resourceService.GetFormattedString("InvoiceCandidateCellTitle", _invoiceCandidate.Index);
            var numberOfPhotos = _resourceService.GetPluralOrSingular("InvoiceCandidateCellZeroDocuments",
                                                                       "InvoiceCandidateCellSingularDocument",
                                                                       "InvoiceCandidateCellPluralDocuments",
                                                                       _invoiceCandidate.Documents.Count());
            _detailLabel.Text = numberOfPhotos + " • " + daysAgo;
        }

        public void SetSeparatorVisible(bool isVisible)
        {
            // Hiding keeps the separator's constraints, so the row height stays the same whether
            // it is visible or not.
            _separator.Hidden = !isVisible;
        }
    }
}
