using System;
using System.Collections.Generic;
using System.Linq;
using Foundation;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.AutoComplete
{
    /// <summary>
    /// Source of the suggestion table under an AutoCompleteTextField: one row a suggestion.
    /// Choosing a row puts its text into the field and ends editing, which hides the table.
    /// </summary>
    public abstract class AutoCompleteViewSource : UITableViewSource
    {
        private ICollection<string> _suggestions = new List<string>();

        /// <summary>
        /// Set by the field when this source is given to it.
        /// </summary>
        public AutoCompleteTextField AutoCompleteTextField { get; set; }

        public ICollection<string> Suggestions
        {
            get => _suggestions;
            set => _suggestions = value ?? new List<string>();
        }

        public abstract override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath);

        public override nint RowsInSection(UITableView tableview, nint section)
        {
            return Suggestions.Count;
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            tableView.DeselectRow(indexPath, false);

            AutoCompleteTextField.Text = Suggestions.ElementAt((int)indexPath.Row);
            AutoCompleteTextField.ResignFirstResponder();
        }
    }
}
