/*
 * Row models for the tax-free form request table, where each item builds its own cell and each
 * list groups items under a header and a section type. The traveller property item shows a name
 * and a value pair.
 */
using System.Collections.Generic;
using UIKit;

namespace LantaVo.iOS.Views.RefundTracker.RequestTff
{
    public abstract class TffTableSourceItem
{
	public abstract UITableViewCell MakeCell(UITableView tableView);
}

    public class TffTableSourceItemList
    {
        public string Header { get; set; }
        public TffSectionType SectionType { get; set; }
        public IEnumerable<TffTableSourceItem> Items { get; set; }
    }

    public partial class TravellerPropertyTableSourceItem : TffTableSourceItem
	{
		private readonly string _name;
		private readonly string _value;

		/// <summary>
		/// The single-argument form shows the name with an empty value.
		/// </summary>
		public TravellerPropertyTableSourceItem(string name) : this(name, string.Empty)
		{
		}

		public TravellerPropertyTableSourceItem(string name, string value)
		{
			_name = name;
			_value = value;
		}

		public override UITableViewCell MakeCell(UITableView tableView)
		{
			// The identifier string must match TravellerPropertyTableViewCell.Identifier. If a
			// different cell type were registered under it, the as-cast would yield null and the
			// next line would throw.
			var cell = tableView.DequeueReusableCell("TravellerPropertyCell") as TravellerPropertyTableViewCell;
			cell.PropertyName = _name;
			cell.PropertyValue = _value;
			return cell;
		}
	}

}
