/*
 * Fills an autocomplete suggestion table. Each row reuses a SuggestionCell from the table's reuse
 * queue when one is there, or builds a new one, and shows the suggestion at that row's position as
 * its only text.
 */
using System.Linq;
using Foundation;
using LantaVo.iOS.Views.Common.Controls.AutoComplete.Cells;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.AutoComplete.Default
{
    /// <summary>
    /// Shows each suggestion as plain text in a SuggestionCell.
    /// </summary>
    public class DefaultDataSource : AutoCompleteViewSource
    {
        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            if (!(tableView.DequeueReusableCell(SuggestionCell.Identifier) is SuggestionCell cell))
            {
                cell = new SuggestionCell();
            }

            // Row n shows the n-th suggestion, counting from zero, so the table's row count and
            // the Suggestions sequence must stay in step.
            cell.TextLabel.Text = Suggestions.ElementAt((int)indexPath.Row);

            return cell;
        }
    }
}
