/*
 * Builds the root screen of the More area: a plain table whose rows come from MoreHomeViewSource,
 * plus a centred label near the bottom safe area showing the app environment and version. The
 * source is created in CreateLayout and created again whenever the view model reports a
 * CurrentTraveller change, each time followed by a reload. SubscribeEvents runs the view model's
 * init command after the base subscription step. Unlike the FAQ screens, this one hides the back
 * button.
 */
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.More.Home;
using LantaVo.Portable.More;
using LantaVo.Portable.Utilities;
using UIKit;
using CoreGraphics;
using System.ComponentModel;

namespace LantaVo.iOS.Views.More;

public class MoreHomeViewController : TableViewControllerBase<MoreHomePresentationViewModel>
{
    #region Public constructors

    public MoreHomeViewController() : base(UITableViewStyle.Plain) { }

    #endregion

    #region Public methods

    public override void ViewDidLoad()
    {
        base.ViewDidLoad();

        // set screen title
        Title = ResourceService.GetString("MoreHomeLabelScreenTitle");
    }

    public override void ViewWillAppear(bool animated)
    {
        // Show navbar
        NavigationController.NavigationBar.Hidden = false;

        base.ViewWillAppear(animated);
    }

    #endregion

    #region Protected methods

    /// <summary>
    /// Hides the back button and sets no left item, unlike the FAQ and disclaimer screens.
    /// </summary>
    protected override void ConfigureNavigationBar()
    {
        // set navigation bar items
        NavigationItem.SetHidesBackButton(true, false);
    }

    protected override void CreateLayout()
    {
        // configure view
        View.BackgroundColor = Colors.Background;

        // Create a dummy table header view to push down the start of the table
        var verticalContentMostTop = GetViewHeaderHeight();
        // The header's height is whatever GetViewHeaderHeight returns, and its width is the
        // table's width at this moment. The top inset uses the same value negated. For a height of
        // 40, the header adds 40 points at the top of the content and the inset takes 40 points
        // back off.
        var tableHeadView = new UIView(new CGRect(0, 0, TableView.Bounds.Size.Width, verticalContentMostTop));
        TableView.TableHeaderView = tableHeadView;
        TableView.ContentInset = new UIEdgeInsets(-verticalContentMostTop, 0, 0, 0);

        // finish table view config
        if (UIDevice.CurrentDevice.CheckSystemVersion(15, 0))
        {
            TableView.SectionHeaderTopPadding = 0;
        }
        // Fixed 54-point rows, unlike the self-sizing FAQ tables.
        TableView.RowHeight = 54;
        TableView.EstimatedRowHeight = 54;
        TableView.SeparatorStyle = UITableViewCellSeparatorStyle.SingleLine;
        TableView.SeparatorColor = UIColor.Black.ColorWithAlpha(0.15f);
        TableView.TableFooterView = new UIView()
        {
            BackgroundColor = Colors.Background,
        };
        
        // Set the source for the table view
        TableView.Source = new MoreHomeViewSource(this);
        TableView.ReloadData();
        
        // create labels
        var currentAndVersionLabel = new UILabel();
        // The environment and version text is read only once, here; later view model changes do
        // not update this label.
        currentAndVersionLabel.Text = ViewModel.CurrentAppEnvironmentAndVersion;
        currentAndVersionLabel.TextColor = Colors.Gray;
        currentAndVersionLabel.TextAlignment = UITextAlignment.Center;
        currentAndVersionLabel.TranslatesAutoresizingMaskIntoConstraints = false;

        // set subview
        View.AddSubview(currentAndVersionLabel);

        // positioning
        currentAndVersionLabel.CenterXAnchor.ConstraintEqualTo(View.CenterXAnchor).Active = true;
        // Centred horizontally, 20 points above the bottom safe area edge, and added to View
        // rather than inside the table rows.
        currentAndVersionLabel.BottomAnchor.ConstraintEqualTo(View.SafeAreaLayoutGuide.BottomAnchor, -20).Active = true;
        
        // call base
        base.CreateLayout();
    }

    #endregion

    #region Events

    /// <summary>
    /// A CurrentTraveller change replaces the table source with a new MoreHomeViewSource and
    /// reloads. Other changes go to the base handler.
    /// </summary>
    protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ViewModel.CurrentTraveller))
        {
            // update view
            TableView.Source = new MoreHomeViewSource(this);
            TableView.ReloadData();
        }
        else
        {
            base.PresentationViewModel_PropertyChanged(sender, e);
        }
    }

    /// <summary>
    /// The init command runs after the base call, once for every SubscribeEvents invocation.
    /// </summary>
    protected override void SubscribeEvents()
    {
        // call base
        base.SubscribeEvents();

        // run init command
        ViewModel.InitCommand.ExecuteAndTrack();
    }

    #endregion
}
