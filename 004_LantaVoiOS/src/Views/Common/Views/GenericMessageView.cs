/*
 * Modal message overlay: a dimmed full-screen view with a white panel pinned to its bottom edge.
 * The panel holds a title, a description and one button. The constructor stores the texts and
 * calls CreateLayout, which creates every subview before calling the base CreateLayout.
 * CreateLayoutConstraints sizes the overlay to the main screen and stacks the panel's contents.
 * PopUp attaches the overlay to the key window. Close, run by the button or by a caller, detaches
 * it and then raises PopWillClose.
 */
using System;
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using UIKit;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.Common.Views;

public sealed class GenericMessageView : ViewBase
{
    private UILabel _titleLabel;
    private UILabel _descriptionLabel;
    private PrimaryButton _closeButton;
    private UIView _containerView;
    UIVisualEffectView effectView = new UIVisualEffectView(UIBlurEffect.FromStyle(UIBlurEffectStyle.Light));

    private readonly string _title;
    private readonly string _message;
    private readonly string _buttonText;
    private readonly bool _isWarning;
    private readonly string _boldMarker;
    /// <summary>
    /// Raised after the overlay has left its superview. With animation this happens when the shrink
    /// animation completes, not before it starts.
    /// </summary>
    public event PopWillCloseHandler PopWillClose;

    public delegate void PopWillCloseHandler();

    public GenericMessageView(string title, string message, string buttonText, bool isWarning = false, string boldMarker = null)
        : base(false)
    {
        _title = title;
        _message = message;
        _buttonText = buttonText;
        _isWarning = isWarning;
        _boldMarker = boldMarker;
        CreateLayout();
    }

    protected override void CreateLayout()
    {
        BackgroundColor = UIColor.Black.ColorWithAlpha(0.4f);
        TranslatesAutoresizingMaskIntoConstraints = false;

        _containerView = new UIView
        {
            TranslatesAutoresizingMaskIntoConstraints = false,
            BackgroundColor = UIColor.White,
        };

        effectView.Alpha = 0;

        // The title turns orange for warnings; the description always stays black.
        _titleLabel = new UILabel
        {
            TextColor = _isWarning ? Colors.Orange : UIColor.Black,
            TextAlignment = UITextAlignment.Natural,
            Lines = 0,
            LineBreakMode = UILineBreakMode.WordWrap,
            Text = _title,
            TranslatesAutoresizingMaskIntoConstraints = false
        }.WithFont(Fonts.Bold_22);

        _descriptionLabel = new UILabel
        {
            TextColor = UIColor.Black,
            TextAlignment = UITextAlignment.Natural,
            Lines = 0,
            LineBreakMode = UILineBreakMode.WordWrap,
            Text = _message,
            TranslatesAutoresizingMaskIntoConstraints = false
        }.WithFont(Fonts.Light_16);

        _closeButton = new PrimaryButton(_buttonText);
        _closeButton.TouchUpInside += Button_TouchUpInside;

        _containerView.AddSubviews(_titleLabel, _descriptionLabel, _closeButton);
        AddSubview(_containerView);

        base.CreateLayout();
    }

    protected override void CreateLayoutConstraints()
    {
        //set view
        this.AddConstraints(
            this.Width().EqualTo(UIScreen.MainScreen.Bounds.Width));

        this.AddConstraints(
            this.Height().EqualTo(UIScreen.MainScreen.Bounds.Height));

        // The panel has no top constraint, so its contents set its height: 40, then the title, 25,
        // the description, 30, the button, and 25.
        this.AddConstraints(_containerView.AtBottomOf(this));
        this.AddConstraints(_containerView.AtLeftOf(this));
        this.AddConstraints(_containerView.AtRightOf(this));

        //MessageDialogView
        _containerView.AddConstraints(
            _titleLabel.AtTopOf(_containerView, 40),
            _titleLabel.WithSameWidth(_containerView).Minus(30),
            _titleLabel.WithSameCenterX(_containerView),

            _descriptionLabel.Below(_titleLabel, 25),
            _descriptionLabel.WithSameWidth(_containerView).Minus(30),
            _descriptionLabel.WithSameCenterX(_containerView),

            _closeButton.Below(_descriptionLabel, 30),
            _closeButton.WithSameWidth(_containerView).Minus(30),
            _closeButton.WithSameCenterX(_containerView),
            _closeButton.AtBottomOf(_containerView, 25)
        );
    }

    /// <summary>
    /// Shows the overlay centred on the key window. Ending editing first dismisses any open
    /// keyboard. popAnimationFinish is invoked only on the animated path.
    /// </summary>
    public void PopUp(bool animated = true, Action popAnimationFinish = null)
    {
        var window = UIApplication.SharedApplication.KeyWindow;
        window.EndEditing(true);
        window.AddSubview(this);

        NSLayoutConstraint.Create(this, NSLayoutAttribute.CenterX, NSLayoutRelation.Equal, window, NSLayoutAttribute.CenterX, 1, 0).Active = true;
        NSLayoutConstraint.Create(this, NSLayoutAttribute.CenterY, NSLayoutRelation.Equal, window, NSLayoutAttribute.CenterY, 1, 0).Active = true;

        if (animated)
        {
            // Animation starts with the panel at 70% scale and grows it to full size over 0.15
            // seconds.
            _containerView.Transform = CGAffineTransform.MakeScale(0.7f, 0.7f);
            effectView.Alpha = 0;
            UIView.Animate(0.15, () => { _containerView.Transform = CGAffineTransform.MakeScale(1, 1); effectView.Alpha = 0.8f; }, () => popAnimationFinish?.Invoke());
        }
        else
        {
            effectView.Alpha = 0.8f;
        }
    }

    /// <summary>
    /// Removes the overlay from its superview and raises PopWillClose; with animated false this
    /// happens at once.
    /// </summary>
    public void Close(bool animated = true)
    {
        // The tap handler is detached first, so another tap during the 0.15-second close animation
        // cannot start Close again.
        _closeButton.TouchUpInside -= Button_TouchUpInside;

        if (animated)
        {
            // The panel shrinks back to 70% scale, and removal happens only in the completion
            // block.
            UIView.Animate(0.15, () => { _containerView.Transform = CGAffineTransform.MakeScale(0.7f, 0.7f); effectView.Alpha = 0; }, () => { RemoveFromSuperview(); effectView.RemoveFromSuperview(); PopWillClose?.Invoke(); });
        }
        else
        {
            RemoveFromSuperview();
            effectView.RemoveFromSuperview();
            PopWillClose?.Invoke();
        }
    }

    private void Button_TouchUpInside(object sender, EventArgs e)
    {
        Close();
    }
}
