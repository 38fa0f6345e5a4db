/*
 * Slides a sheet view up from the bottom of a parent view over a half-transparent black backdrop,
 * and slides it back out on dismissal. Present adds the backdrop and the sheet, places the sheet's
 * bottom one parent height below the parent's bottom edge, and then animates that offset to zero.
 * Dismiss animates the offset back and removes both views when the animation completes. If the
 * sheet implements ICanBeDismissed, its close request calls Dismiss, and Dismiss detaches that
 * handler again.
 */
using Cirrious.FluentLayouts.Touch;
using System;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.RefundTracker.Views;
using UIKit;

namespace LantaVo.iOS.Views.Common.Presenter;

public class BottomFloatingPresenter
{
    private const float defaultAnimationDuration = 0.2f;

    private readonly UIView _parent;
    private readonly UIView _sheet;
    /// <summary>
    /// The sheet's bottom constraint, whose constant is the offset that both slide animations
    /// change.
    /// </summary>
    private FluentLayout _bottomConstraint;

    private UIView _container;

    public BottomFloatingPresenter(UIView parent, UIView sheet)
    {
        _parent = parent;
        _sheet = sheet;
    }

    public void Present()
    {
        if (_sheet is ICanBeDismissed dismissable)
        {
            dismissable.CloseRequested += OnCloseRequested;
        }

        _container = new UIView()
            .WithAutoLayoutEnabled()
            .WithBackground(UIColor.Black)
            .WithAlpha(0);

        _parent.AddSubviews(_container, _sheet);

        _bottomConstraint = _sheet.AtBottomOf(_parent, -_parent.Frame.Height);

        _parent.AddConstraints(
            _container.AtTopOf(_parent),
            _container.AtLeadingOf(_parent),
            _container.AtTrailingOf(_parent),
            _container.AtBottomOf(_parent),
            _bottomConstraint,
            _sheet.AtLeadingOf(_parent),
            _sheet.AtTrailingOf(_parent));

        // Lays out the off-screen start position first, so the animation starts from that position
        // rather than from a frame that has not been laid out.
        _parent.LayoutIfNeeded();

        UIView.Animate(defaultAnimationDuration, () =>
        {
            _container.WithAlpha(0.5f);
            _bottomConstraint.Constant = 0;
            _parent.LayoutIfNeeded();
        });
    }

    public void Dismiss()
    {
        if (_sheet is ICanBeDismissed dismissable)
        {
            dismissable.CloseRequested -= OnCloseRequested;
        }

        // Without an earlier Present there is no backdrop to animate, so the call only detaches
        // the handler.
        if (_container is not null)
        {
            UIView.Animate(
                duration: defaultAnimationDuration,
                animation: () =>
                {
                    _container.Alpha = 0;
                    _bottomConstraint.Constant = _parent.Frame.Height;
                    _parent.LayoutIfNeeded();
                },
                completion: () =>
                {
                    _container.RemoveFromSuperview();
                    _sheet.RemoveFromSuperview();
                });
        }
    }

    private void OnCloseRequested(object sender, EventArgs e)
    {
        Dismiss();
    }
}
