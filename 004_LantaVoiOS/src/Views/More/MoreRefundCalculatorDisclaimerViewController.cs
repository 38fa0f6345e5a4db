/*
 * Shows the refund calculator disclaimer as a title followed by a headline label and a text label
 * for each section the view model supplies. CreateLayout only prepares the title label. All
 * placement happens in UpdatePrivacyPolicyDetails, which runs when the view model reports a
 * DisclaimerSections change. That method tears down the views and constraints it created last
 * time, which are tracked in two lists, then rebuilds a vertical chain in which each label is
 * attached below the previous one. The lists are the only record of what to remove, so every view
 * and constraint a rebuild adds must go into them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.More;
using LantaVo.Portable.Models.More;
using UIKit;

namespace LantaVo.iOS.Views.More;

public class MoreRefundCalculatorDisclaimerViewController : ScrollViewControllerBase<MoreRefundCalculatorDisclaimerPresentationViewModel>
{
    #region Private vars
    
    private GenericLabel _titleLabel;
    /// <summary>
    /// Views placed by the last rebuild, in top-to-bottom order. The title is always first, and the
    /// last entry is the anchor for the next label.
    /// </summary>
    private readonly List<UIView> _viewList = [];
    /// <summary>
    /// Constraints added by the last rebuild, kept so the next rebuild can remove exactly these
    /// from View.
    /// </summary>
    private readonly List<FluentLayout> _fluentLayoutConstraints = [];

    #endregion

    #region Public constructors

    public MoreRefundCalculatorDisclaimerViewController()
    {
    }

    #endregion

    #region Public methods

    public override void ViewDidLoad()
    {
        base.ViewDidLoad();

        // set screen title
        Title = ResourceService.GetString("MoreRefundCalculatorDisclaimerScreenTitle");
    }

    public override void ViewWillAppear(bool animated)
    {
        // Show navbar
        NavigationController.NavigationBar.Hidden = false;

        base.ViewWillAppear(animated);
    }

    #endregion

    #region Protected methods

    protected override void ConfigureNavigationBar()
    {
        // set navigation bar items
        NavigationItem.SetHidesBackButton(false, false);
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
            Text = ResourceService.GetString("MoreRefundCalculatorDisclaimerScreenTitle"),
        };
        // The title's text and attributes are set once here; rebuilds only detach, re-add and
        // reposition this label.
        _titleLabel.ApplyAllTextAttributes(-0.6, 30, false);
        
        // call base
        base.CreateLayout();
    }

    /// <summary>
    /// Any DisclaimerSections change rebuilds every label from scratch; other property changes go
    /// to the base handler.
    /// </summary>
    protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ViewModel.DisclaimerSections))
        {
            UpdatePrivacyPolicyDetails();
        }
        else
        {
            base.PresentationViewModel_PropertyChanged(sender, e);
        }
    }
    
    #endregion

    #region Private methods

    /// <summary>
    /// Old constraints are removed before the views they reference are detached, then everything is
    /// recreated from the current sections. For two sections the list becomes title, header 1, text
    /// 1, header 2, text 2, with header 2 placed 20 points under text 1.
    /// </summary>
    private void UpdatePrivacyPolicyDetails()
    {
        // remove old constraints
        View.RemoveConstraints(_fluentLayoutConstraints);
        _fluentLayoutConstraints.Clear();
        
        // remove old subviews
        _viewList.ForEach(v => v.RemoveFromSuperview());
        _viewList.Clear();
        
        // add title
        _viewList.Add(_titleLabel);
        // Title sits 20 points from the top and 15 from the left, and is centred at the view's
        // width minus 30, giving 15-point margins on each side.
        _fluentLayoutConstraints.Add(_titleLabel.AtTopOf(View, 20));
        _fluentLayoutConstraints.Add(_titleLabel.AtLeftOf(View, 15));
        _fluentLayoutConstraints.Add(_titleLabel.WithSameWidth(View).Minus(2 * 15));
        _fluentLayoutConstraints.Add(_titleLabel.WithSameCenterX(View));
        
        // create new controls
        if (ViewModel.DisclaimerSections != null && ViewModel.DisclaimerSections.Count > 0)
        {
            // A null or empty section list skips this loop and leaves only the title in the chain,
            // so the closing bottom constraint then attaches to the title.
            foreach (var disclaimerSection in ViewModel.DisclaimerSections)
            {
                // section header
                var headerLabel = new GenericLabel(Fonts.Medium_17)
                {
                    TextColor = Colors.RainbowBlue,
                    Lines = 0,
                    LineBreakMode = UILineBreakMode.WordWrap,
                    Text = disclaimerSection.Headline,
                };
                // Each header goes 20 points below whatever was added last, which is the title for
                // the first section and the previous section's text after that.
                headerLabel.ApplyAllTextAttributes(-0.5, 24, false);
                
                // add constraints
                _fluentLayoutConstraints.Add(headerLabel.Below(_viewList.Last(), 20));
                _fluentLayoutConstraints.Add(headerLabel.WithSameCenterX(View));
                _fluentLayoutConstraints.Add(headerLabel.Width().EqualTo().WidthOf(View).Minus(2 * 15));

                // add view to controls collection
                _viewList.Add(headerLabel);

                // section text
                var textLabel = new ParagraphLabel()
                {
                    TextColor = UIColor.Black.ColorWithAlpha(0.87f),
                    Lines = 0,
                    LineBreakMode = UILineBreakMode.WordWrap,
                    Text = disclaimerSection.Text,
                };
                // Section text sits 5 points below its own header, because that header was the
                // last view appended.
                textLabel.ApplyAllTextAttributes(-0.5, 24, false);
                
                // add constraints
                _fluentLayoutConstraints.Add(textLabel.Below(_viewList.Last(), 5));
                _fluentLayoutConstraints.Add(textLabel.WithSameCenterX(View));
                // Width is the view's width minus 30, centred, for 15 points each side. After the
                // loop, the last label in the chain gets an inequality that keeps its bottom at
                // least 20 points above the view's bottom. All views are added to View before the
                // constraints that reference them.
                _fluentLayoutConstraints.Add(textLabel.Width().EqualTo().WidthOf(View).Minus(2 * 15));

                // add view to controls collection
                _viewList.Add(textLabel);
            }
        }
        
        // add final constraint
        _fluentLayoutConstraints.Add(_viewList.Last().Bottom().LessThanOrEqualTo(0).BottomOf(View).Minus(20));
        
        // set subviews
        View.AddSubviews(_viewList.ToArray());

        // add constraints
        this.View.AddConstraints(_fluentLayoutConstraints);
    }
    
    #endregion
}
