/*
 * Lists the questions of the view model's SelectedFaqSection in a plain table and passes the
 * tapped question to SelectFaqCommand. Row count, cell text and selection all read
 * SelectedFaqSection.FAQs. The count treats a missing section or list as zero rows. That guard is
 * what keeps GetCell and RowSelected, which index the list directly, from being reached without
 * data, since the table only asks for rows below the reported count.
 */
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.More.Faq;
using LantaVo.Portable.More;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.More;

public class MoreFaqListViewController : TableViewControllerBase<MoreFaqPresentationViewModel>
{
    /// <summary>
    /// Reuse identifier used both to dequeue cells and to create new ones, so created cells can be
    /// reused later.
    /// </summary>
    private readonly string DefaultCellIdentifier = "DefaultCell";

    public MoreFaqListViewController() : base(UITableViewStyle.Plain) { }

    public override void ViewDidLoad()
    {
        base.ViewDidLoad();

        // set screen title
        Title = ResourceService.GetString("MoreFAQLabelScreenTitle");
    }
    
    public override void ViewWillAppear(bool animated)
    {
        // Show navbar
        NavigationController.NavigationBar.Hidden = false;
        
        base.ViewWillAppear(animated);
    }

    protected override bool RunInitializationOnViewDidLoad()
    {
        return false;
    }

    protected override void ConfigureNavigationBar()
    {
        // set navigation bar items
        NavigationItem.SetHidesBackButton(false, false);
        NavigationItem.SetLeftBarButtonItem(BackButton, false);
    }
    
    protected override void CreateLayout()
    {
        // configure view
        View.BackgroundColor = Colors.Background;
        
        // finish table view config
        TableView.TableHeaderView = null;
        // Rows size themselves from their content; 54 points is only the starting estimate used
        // before the real height is measured.
        TableView.EstimatedRowHeight = 54;
        TableView.RowHeight = UITableView.AutomaticDimension;
        TableView.SeparatorStyle = UITableViewCellSeparatorStyle.SingleLine;
        TableView.TableFooterView = new UIView()
        {
            BackgroundColor = Colors.Background,
        };

        // extra configurations
        if (UIDevice.CurrentDevice.CheckSystemVersion(15, 0))
        {
            // SectionHeaderTopPadding exists only from iOS 15, hence the version check. Setting it
            // to 0 removes the extra space the system adds above section headers.
            TableView.SectionHeaderTopPadding = 0;
        }
        
        // call base
        base.CreateLayout();
    }

    public override nint RowsInSection(UITableView tableView, nint section)
    {
        return ViewModel.SelectedFaqSection?.FAQs?.Count ?? 0;
    }
    
    public override UITableViewCell GetCell(UITableView tableView, Foundation.NSIndexPath indexPath)
    {
        // create cell
        if (tableView.DequeueReusableCell(DefaultCellIdentifier) is not MoreFaqGenericCellView cell)
        {
            // A null dequeue result, or a reused cell of another type, is replaced with a new cell
            // created under the same identifier.
            cell = new MoreFaqGenericCellView(DefaultCellIdentifier);
        }

        // update elements
        cell.UpdateText(ViewModel.SelectedFaqSection.FAQs[indexPath.Row].Question);
        
        // return
        return cell;
    }
    
    /// <summary>
    /// Deselects without animation so the row does not stay highlighted, then hands the FAQ object
    /// at the tapped row to the command.
    /// </summary>
    public override void RowSelected(UITableView tableView, Foundation.NSIndexPath indexPath)
    {
        // deselect row
        tableView.DeselectRow(indexPath, false);
        
        // execute command
        ViewModel.SelectFaqCommand.ExecuteAndTrack(ViewModel.SelectedFaqSection.FAQs[indexPath.Row]);
    }
}
