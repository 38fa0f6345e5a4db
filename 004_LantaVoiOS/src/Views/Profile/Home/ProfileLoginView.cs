/*
 * Builds the profile home view: a wrapped title and description from resource strings, above a
 * sign-up button stacked over a log-in button at the bottom. The constructor creates all subviews
 * and constraints at once. Button taps reach the view model only after SubscribeEvents, which the
 * owner should pair with UnsubscribeEvents because each subscribe call adds another handler. Each
 * tap runs the matching view model command through ExecuteAndTrack, and EnableButtons and
 * DisableButtons switch both buttons together.
 */
namespace LantaVo.iOS.Views.Profile.Home;

using CommonServiceLocator;
using Portable.Utilities;
using Portable.Profile;
using Portable.Resources;
using UIKit;
using Views.Common.Controls.Buttons;
using Views.Common.Controls.Labels;
using Statics;
using System;
using Cirrious.FluentLayouts.Touch;
using Utilities.Extensions;

public class ProfileLoginView : UIView
{
    GenericLabel _titleLabel;
    GenericLabel _descriptionLabel;
    UIButton _signUpButton;
    UIButton _logInButton;

    private readonly ProfileHomePresentationViewModel _viewModel;
    private readonly IResourceService _resourceService;

    public ProfileLoginView(ProfileHomePresentationViewModel viewModel, IResourceService resourceService)
    {
        
        _viewModel = viewModel;
        _resourceService = resourceService;
        CreateLayout();
    }
    private void CreateLayout()
    {
        // Turned off so the parent can place this view with Auto Layout constraints instead of an
        // autoresizing frame.
        TranslatesAutoresizingMaskIntoConstraints = false;
        BackgroundColor = Colors.Background;
        _titleLabel = new Headline2Label()
        {
            TextColor = Colors.RainbowBlue,
            Lines = 0,
            LineBreakMode = UILineBreakMode.WordWrap,
            Text = _resourceService.GetString("ProfileHomeLabelTitle"),
            TranslatesAutoresizingMaskIntoConstraints = false
        };
        _titleLabel.ApplyAllTextAttributes(0.3,41f,false);


        _descriptionLabel = new ParagraphLabel()
        {
            TextColor = UIColor.Black.ColorWithAlpha(0.54f),
            TextAlignment = UITextAlignment.Natural,
            Lines = 0,
            LineBreakMode = UILineBreakMode.WordWrap,
            Text =_resourceService.GetString("ProfileHomeLabelDescription"),
            TranslatesAutoresizingMaskIntoConstraints = false
        };
        _descriptionLabel.ApplyAllTextAttributes(-0.5, 24f, false);

        _signUpButton = new OutlineButton(_resourceService, "ProfileHomeButtonSignUp");

        _logInButton = new PrimaryButton(_resourceService, "ProfileHomeButtonLogin");

        AddSubviews(_titleLabel,_descriptionLabel, _signUpButton,_logInButton);

        CreateLayoutConstraints();
    }

    /// <summary>
    /// The title sits 64 points from the top and the description 15 below it, both inset 30 on each
    /// side. Log-in is pinned 30 from the bottom with sign-up 16 above it, so any free space falls
    /// between the description and the buttons.
    /// </summary>
    private void CreateLayoutConstraints()
    {

        this.AddConstraints(
        _titleLabel.AtLeftOf(this, 30),
        _titleLabel.AtRightOf(this, 30),
        _titleLabel.AtTopOf(this, 64)
        );

        this.AddConstraints(
            _descriptionLabel.AtLeftOf(this, 30),
            _descriptionLabel.AtRightOf(this, 30),
            _descriptionLabel.Below(_titleLabel).Plus(15)

        );

        _logInButton.StretchWidthWith(this, 30);

        _signUpButton.StretchWidthWith(this, 30);

        this.AddConstraints(
            _logInButton.AtBottomOf(this, 30)
        );

        this.AddConstraints(
            _signUpButton.Above(_logInButton, 16)
        );

        // These height constraints involve only the button itself, so they are added to the button
        // rather than to this view.
        this._signUpButton.AddConstraints(
            this._signUpButton.Height().EqualTo(Layout.ButtonStandardHeight)
        );

        this._logInButton.AddConstraints(
            this._logInButton.Height().EqualTo(Layout.ButtonStandardHeight)
        );


    }

    /// <summary>
    /// Calling this twice without UnsubscribeEvents would run each command twice per tap.
    /// </summary>
    public void SubscribeEvents()
    {
        if (_signUpButton is not null)
        {
            _signUpButton.TouchUpInside += SignInButtonTouchUpInside;
        }

        if (_logInButton is not null)
        {
            _logInButton.TouchUpInside += LogInButtonTouchUpInside;
        }
    }

    /// <summary>
    /// Removes the same handler methods that SubscribeEvents added; removing one that was never
    /// added has no effect.
    /// </summary>
    public void UnsubscribeEvents()
    {
        if (_signUpButton is not null)
        {
            _signUpButton.TouchUpInside -= SignInButtonTouchUpInside;
        }

        if (_logInButton is not null)
        {
            _logInButton.TouchUpInside -= LogInButtonTouchUpInside;
        }
    }
    /// <summary>
    /// A chained assignment changes both buttons together, so neither stays tappable while the
    /// other is disabled.
    /// </summary>
    public void DisableButtons()
    {
        _signUpButton.Enabled = _logInButton.Enabled = false;
    }

    public void EnableButtons()
    {
        _signUpButton.Enabled = _logInButton.Enabled = true;
    }
    /// <summary>
    /// Runs the sign-up command for the sign-up button, passing a null parameter and this handler's
    /// name to ExecuteAndTrack.
    /// </summary>
    private void SignInButtonTouchUpInside(object sender, EventArgs e)
    {
        _viewModel.SignUpCommand.ExecuteAndTrack(null, nameof(SignInButtonTouchUpInside));
    }

    private void LogInButtonTouchUpInside(object sender, EventArgs e)
    {
        // Runs the login command the same way, with this handler's name as the second argument.
        _viewModel.LoginCommand.ExecuteAndTrack(null, nameof(LogInButtonTouchUpInside));
    }
}
