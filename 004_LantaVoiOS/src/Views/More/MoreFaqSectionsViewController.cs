/*
 * Shows the view model's FAQ sections as a plain table of section names and passes the tapped
 * section to SelectFaqSectionCommand. The table reloads whenever the view model reports a
 * FaqSections change, so sections that arrive after the screen is built still appear. Every other
 * property change goes to the base handler. The row count treats a null list as empty, which keeps
 * GetCell and RowSelected, which index FaqSections directly, from running without data.
 */
using CoreGraphics;
using System.ComponentModel;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.More.Faq;
using LantaVo.Portable.More;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.More;

public class MoreFaqSectionsViewController : TableViewControllerBase<MoreFaqPresentationViewModel>
{
    /// <summary>
    /// Reuse identifier shared by the dequeue call and newly created cells.
    /// </summary>
    private readonly string DefaultCellIdentifier = "DefaultCell";

    public MoreFaqSectionsViewController() : base(UITableViewStyle.Plain) { }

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
    
    protected override void ConfigureNavigationBar()
    {
        // set navigation bar items
        NavigationItem.SetHidesBackButton(false, false);
        // Uses the base BackButton as the left item while the system back button stays unhidden.
        NavigationItem.SetLeftBarButtonItem(BackButton, false);
    }

    protected override void CreateLayout()
    { 
        // configure view
        View.BackgroundColor = Colors.Background;

        // finish table view config
        TableView.TableHeaderView = null;
        // Self-sizing rows; 54 points is only the estimate before a cell's real height is
        // measured.
        TableView.EstimatedRowHeight = 54;
        TableView.RowHeight = UITableView.AutomaticDimension;
        TableView.SeparatorStyle = UITableViewCellSeparatorStyle.SingleLine;
        TableView.TableFooterView = new UIView()
        {
            BackgroundColor = Colors.Background,
        };
        
        // call base
        base.CreateLayout();
    }

    /// <summary>
    /// Only FaqSections triggers a full reload. Forwarding every other property keeps whatever the
    /// base handler does for them.
    /// </summary>
    protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ViewModel.FaqSections))
        {
            TableView.ReloadData();
        }
        else
        {
            base.PresentationViewModel_PropertyChanged(sender, e);
        }
    }
    
    public override nint RowsInSection(UITableView tableView, nint section)
    {
        return ViewModel.FaqSections?.Count ?? 0;
    }
    
    public override UITableViewCell GetCell(UITableView tableView, Foundation.NSIndexPath indexPath)
    {
        // create cell
        if (tableView.DequeueReusableCell(DefaultCellIdentifier) is not MoreFaqGenericCellView cell)
        {
            // A null dequeue result, or a cell of another type, is replaced with a new cell under
            // the same identifier.
            cell = new MoreFaqGenericCellView(DefaultCellIdentifier);
        }

        // update elements
        cell.UpdateText(ViewModel.FaqSections[indexPath.Row].FAQSection);
        
        // return
        return cell;
    }
    
    /// <summary>
    /// Deselects without animation, then passes the section object at the tapped row to the
    /// command.
    /// </summary>
    public override void RowSelected(UITableView tableView, Foundation.NSIndexPath indexPath)
    {
        // deselect row
        tableView.DeselectRow(indexPath, false);
        
        // execute command
        ViewModel.SelectFaqSectionCommand.ExecuteAndTrack(ViewModel.FaqSections[indexPath.Row]);
    }
}
