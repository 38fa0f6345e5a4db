/*
 * Shows one FAQ entry as a question title above its answer text on a white screen. CreateLayout
 * creates the two word-wrapping labels and adds them to the view. CreateLayoutConstraints then
 * pins them in a vertical stack, so it depends on CreateLayout having already assigned both
 * labels. Each time the screen is about to appear, UpdateLabelsValues copies the view model's
 * SelectedFaq into the labels before the base appear logic runs, so a changed selection is shown
 * on the next appearance.
 */
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.More.Faq;
using LantaVo.Portable.More;
using UIKit;

namespace LantaVo.iOS.Views.More;

public class MoreFaqDetailsViewController : ScrollViewControllerBase<MoreFaqPresentationViewModel>
{
    #region Private vars
    
    private GenericLabel _titleLabel;
    private ParagraphLabel _textLabel;

    #endregion

    #region Public constructors

    public MoreFaqDetailsViewController() { }

    #endregion

    #region Public methods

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

        // Update labels with latest info
        UpdateLabelsValues();
        
        base.ViewWillAppear(animated);
    }

    #endregion

    #region Protected methods

    /// <summary>
    /// Returns false to the base class's initialization hook at view load, as the FAQ list screen
    /// does; the FAQ sections screen keeps the base default instead.
    /// </summary>
    protected override bool RunInitializationOnViewDidLoad()
    {
        return false;
    }

    protected override void ConfigureNavigationBar()
    {
        // set navigation bar items
        NavigationItem.SetHidesBackButton(false, false);
        // Puts the base BackButton in the left slot while the system back button stays unhidden.
        NavigationItem.SetLeftBarButtonItem(BackButton, false);
    }

    protected override void CreateLayout()
    {
        // configure view
        View.BackgroundColor = UIColor.White;
        
        // create ui
        _titleLabel = new GenericLabel(Fonts.Medium_25)
        {
            TextColor = Colors.RainbowBlue,
            Lines = 0,
            LineBreakMode = UILineBreakMode.WordWrap,
        };
        _textLabel = new ParagraphLabel()
        {
            TextColor = UIColor.Black.ColorWithAlpha(0.87f),
            Lines = 0,
            LineBreakMode = UILineBreakMode.WordWrap,
        };

        // register as subview
        View.AddSubviews(_titleLabel, _textLabel);
        
        // call base
        base.CreateLayout();
    }

    /// <summary>
    /// Each label is 15 points from the left and as wide as the view minus 30 while centred, which
    /// gives 15-point margins on both sides. The answer sits 20 points under the question. The last
    /// constraint is an inequality, so the answer stays at least 20 points above the view's bottom
    /// without being stretched to reach it.
    /// </summary>
    protected override void CreateLayoutConstraints()
    {
        // create constraints
        View.AddConstraints(_titleLabel.AtTopOf(View, 20),
                            _titleLabel.AtLeftOf(View, 15),
                            _titleLabel.WithSameWidth(View).Minus(2 * 15),
                            _titleLabel.WithSameCenterX(View),
                            _textLabel.Below(_titleLabel, 20),
                            _textLabel.AtLeftOf(View, 15),
                            _textLabel.WithSameWidth(View).Minus(2 * 15),
                            _textLabel.WithSameCenterX(View),
                            _textLabel.Bottom().LessThanOrEqualTo(0).BottomOf(View).Minus(20));
    }

    #endregion

    #region Private methods
    
    /// <summary>
    /// Falls back to empty strings when no FAQ is selected, so the labels never keep an earlier
    /// entry's text. Text attributes are reapplied after every assignment, including the empty
    /// case: -0.6 and 30 for the title, -0.5 and 24 for the answer.
    /// </summary>
    private void UpdateLabelsValues()
    {
        // update title and text
        if (ViewModel.SelectedFaq != null)
        {
            _titleLabel.Text = ViewModel.SelectedFaq.Question;
            _textLabel.Text = ViewModel.SelectedFaq.Answer;
        }
        else
        {
            _titleLabel.Text = string.Empty;
            _textLabel.Text = string.Empty;
        }
        _titleLabel.ApplyAllTextAttributes(-0.6, 30, false);
        _textLabel.ApplyAllTextAttributes(-0.5, 24, false);
    }

    #endregion
}
