/*
 * Adds a drop-down list of suggestions under a floating-label text field. SetDataSourceList stores
 * an IDataFetcher, creates the hidden suggestion table inside the given parent view and hooks the
 * editing events. Until it is called there is no table and there are no suggestions. On each edit,
 * once the text is longer than StartAutoCompleteAfterTicks, the table is shown and
 * UpdateTableViewData asks the fetcher for candidates. It then filters them through
 * SortingAlghorithm against the current text, hands the result to AutoCompleteViewSource and
 * reloads the table, which is hidden again when editing ends.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Views.Common.Controls.AutoComplete.Cells;
using LantaVo.iOS.Views.Common.Controls.AutoComplete.Default;
using LantaVo.iOS.Views.Common.Controls.AutoComplete.Interfaces;
using UIKit;
using static Cirrious.FluentLayouts.Touch.AdvancedFluentLayoutExtensions;
using static Cirrious.FluentLayouts.Touch.FluentLayoutExtensions;
using LantaVo.iOS.Views.Common.Controls.TextField;
using CommonServiceLocator;
using LantaVo.Portable.Resources;

namespace LantaVo.iOS.Views.Common.Controls.AutoComplete
{
    [Register(nameof(AutoCompleteTextField))]
    public class AutoCompleteTextField : FloatLabeledTextField, IUITextFieldDelegate
    {
        public int AutocompleteTableViewHeight { get; set; } = 150;
        public AutoCompleteViewSource AutoCompleteViewSource
        {
            get
            {
                return _autoCompleteViewSource;
            }
            // The view source keeps a reference back to this field. If the table already exists it
            // is rebound at once; otherwise SetupAutoCompleteView binds it when the table is
            // created. A null value throws at the back-reference assignment.
            set
            {
                _autoCompleteViewSource = value;
                _autoCompleteViewSource.AutoCompleteTextField = this;
                if (AutoCompleteTableView != null)
                    AutoCompleteTableView.Source = AutoCompleteViewSource;
            }
        }

        public UITableView AutoCompleteTableView { get; private set; }
        public IDataFetcher DataFetcher { get; set; }
        /// <summary>
        /// Suggestions start once Text.Length exceeds this value: with the default 0 the first
        /// typed character triggers them, and with 2 the third does.
        /// </summary>
        public int StartAutoCompleteAfterTicks { get; set; }
        public ISortingAlghorithm SortingAlghorithm { get; set; } = new DefaultSortingAlgorithm();

		private readonly UIView _parentView;
		private AutoCompleteViewSource _autoCompleteViewSource;
		private readonly IResourceService _resourceService;

        public AutoCompleteTextField(IResourceService resourceService, string placeholderString, string floatingResourceName, UIView parentView, int tag = 0) 
			: base(resourceService, placeholderString, floatingResourceName, tag)
		{
			// The service stored here comes from the service locator; the constructor parameter is
			// only passed to the base class.
			_resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            _parentView = parentView;
			AutocapitalizationType = UITextAutocapitalizationType.Words;
			AutocorrectionType = UITextAutocorrectionType.No;
			KeyboardType = UIKeyboardType.Default;
			ClearButtonMode = UITextFieldViewMode.WhileEditing;
			TranslatesAutoresizingMaskIntoConstraints = false;
            ClipsToBounds = true;
            AutoCompleteViewSource = new DefaultDataSource();
        }

        public void SetDataSourceList(IList<string> suggestions)
        {
            SetDataSourceList(new DefaultDataFetcher(suggestions));
        }

        /// <summary>
        /// Each call builds a new table and attaches another pair of editing handlers, leaving any
        /// earlier table and handlers in place.
        /// </summary>
        public void SetDataSourceList(IDataFetcher suggestions)
        {
            DataFetcher = suggestions;
            SetupAutoCompleteView();
        }

        private void SetupAutoCompleteView()
        {
            AutoCompleteTableView = new UITableView();
            AutoCompleteTableView.Layer.CornerRadius = 5;
            AutoCompleteTableView.ContentInset = UIEdgeInsets.Zero;
            AutoCompleteTableView.AutoresizingMask = UIViewAutoresizing.FlexibleHeight | UIViewAutoresizing.FlexibleWidth;
            AutoCompleteTableView.Bounces = false;
            AutoCompleteTableView.BackgroundColor = UIColor.Clear;
            AutoCompleteTableView.TranslatesAutoresizingMaskIntoConstraints = false;
            AutoCompleteTableView.Source = AutoCompleteViewSource;
            AutoCompleteTableView.TableFooterView = new UIView();
            AutoCompleteTableView.Hidden = true;
            // The table goes into the parent view because this field clips to its bounds. The
            // field must already sit inside that parent's hierarchy, since the constraints put the
            // table 40 points below the field's top with the field's left edge and width.
            _parentView.AddSubview(AutoCompleteTableView);
            _parentView.AddConstraints(
                AutoCompleteTableView.AtTopOf(this, 40),
                AutoCompleteTableView.WithSameWidth(this),
                AutoCompleteTableView.WithSameLeft(this),
                AutoCompleteTableView.Height().EqualTo(AutocompleteTableViewHeight)
            );

            EditingChanged += async delegate (object sender, EventArgs eventargs)
             {
                 // Dropping back to or below the threshold does not hide an open table; only
                 // ending the edit does.
                 if (Text.Length > StartAutoCompleteAfterTicks)
                 {
                     ShowAutoCompleteView();
                     await UpdateTableViewData();
                 }
             };

            EditingDidEnd += delegate
            {
                HideAutoCompleteView();
            };
        }

        private void ShowAutoCompleteView()
        {
            // Scrolls back to the first row each time the list appears.
            AutoCompleteTableView.SetContentOffset(CGPoint.Empty, false);
            AutoCompleteTableView.Hidden = false;
        }

        private void HideAutoCompleteView()
        {
            AutoCompleteTableView.Hidden = true;
        }

        /// <summary>
        /// Needs SetDataSourceList to have run first, since it uses DataFetcher and the table. The
        /// filter reads Text when the fetcher calls back, so a slow fetcher filters against the
        /// latest input.
        /// </summary>
        public async Task UpdateTableViewData()
        {
            await DataFetcher.PerformFetch(this, unsortedData =>
            {
                var sortedData = SortingAlghorithm.DoSort(Text, unsortedData);
                AutoCompleteViewSource.Suggestions = sortedData;
                AutoCompleteTableView.ReloadData();
            });
        }
    }
}
