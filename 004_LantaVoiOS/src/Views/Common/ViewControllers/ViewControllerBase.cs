/*
 * Generic base controller for screens backed by a ViewModelBase subclass, with the view model and
 * services resolved lazily from the service locator and cached. ViewDidLoad runs the
 * navigation-bar, layout and loading-indicator hooks, subscribes to events, then runs the view
 * model's InitCommand. Subscriptions cover view-model property changes, app active/resign
 * notifications and, when opted in, keyboard notifications. They are removed in ViewWillDisappear
 * and restored in ViewWillAppear. An IsBusy change shows or hides the loading overlay on the main
 * thread. Keyboard changes update CurrentKeyboardHeight and call OnKeyboardChanged inside an
 * animation that matches the keyboard.
 */
using System;
using System.ComponentModel;
using System.Linq;
using CommonServiceLocator;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Controls.TextField;
using LantaVo.iOS.Views.Profile.AccountSettings;
using LantaVo.Portable.Api;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;
using UIKit;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.Common.ViewControllers;

public abstract class ViewControllerBase<T> :
    UIViewController,
    IViewController,
    IIdentifiableViewController
    where T : ViewModelBase
{
    /// <summary>
    /// Set by SubscribeEvents and cleared by UnsubscribeEvents, so ViewWillAppear subscribes again
    /// only after a disappearance and the first appearance does not add handlers twice.
    /// </summary>
    private bool _eventsSubscribed;
    private NSObject _willResignActiveNotificationObserver;
    private NSObject _didBecomeActiveNotificationObserver;
    protected readonly double StatusBarHeight;

    private T _viewModel;
    private IResourceService _resourceService;
    private INavigationService _navigationService;
    private ITrackingService _trackingService;
    private IDeeplinkService _deeplinkService;
    private NSObject _keyboardDidShowNotification;
    private NSObject _keyboardWillHideNotification;
    private NSObject _keyboardWillChangeFrameNotification;

    /// <summary>
    /// Each read builds a new button with its own handler, which runs OnGoBack.
    /// </summary>
    public UIBarButtonItem BackButton => new(Icons.IconBack, UIBarButtonItemStyle.Plain, (_, args) => OnGoBack())
    {
        AccessibilityIdentifier = "CommonButtonBack"
    };

    public string ViewName => AccessibilityIdentifierHelper.GetViewName(this);

    /// <summary>
    /// Resolved on first use and cached. A null result is resolved again on the next read.
    /// </summary>
    public T ViewModel => _viewModel ??= ServiceLocator.Current.GetInstance<T>();

    protected LoadingOverlay LoadingIndicator { get; set; }

    protected bool EndEditingWhenLoadingIndicator { get; set; }

    protected IResourceService ResourceService => _resourceService ??= ServiceLocator.Current.GetInstance<IResourceService>();

    protected INavigationService NavigationService => _navigationService ??= ServiceLocator.Current.GetInstance<INavigationService>();

    protected ITrackingService TrackingService => _trackingService ??= ServiceLocator.Current.GetInstance<ITrackingService>();

    protected IDeeplinkService DeeplinkService => _deeplinkService ??= ServiceLocator.Current.GetInstance<IDeeplinkService>();

    protected bool IsIPhone5orZoomed => UIScreen.MainScreen.Bounds.Height.PointsToPixels() <= 1136;

    public override void ViewDidLoad()
    {
        // The navigation bar and layout are built before subscribing. Unsubscribing first removes
        // any earlier handlers so the subscribe below cannot add duplicates.
        ConfigureNavigationBar();
        CreateLayout();
        UnsubscribeEvents();
        SubscribeEvents();

        ConfigureLoadingIndicator();
        // Falls back to a full-screen overlay when ConfigureLoadingIndicator did not create one.
        // The IsBusy handler relies on this being set.
        LoadingIndicator ??= new(UIScreen.MainScreen.Bounds);

        // Subclasses return false to skip running InitCommand when the view loads.
        if (RunInitializationOnViewDidLoad())
        {
            ViewModel.InitCommand.ExecuteAndTrack(null, nameof(ViewDidLoad));
        }

        base.ViewDidLoad();
    }

    public override void ViewWillAppear(bool animated)
    {
        if (!_eventsSubscribed)
        {
            SubscribeEvents();
        }

        // Runs on every appearance, so a style changed by a previous screen is reset. Subclasses
        // change it by overriding WillSetNavigationBarStyle.
        WillSetNavigationBarStyle(Colors.RainbowBlue, UIColor.White, UIStatusBarStyle.LightContent);
        base.ViewWillAppear(animated);
    }

    public override void ViewWillDisappear(bool animated)
    {
        UnsubscribeEvents();
        base.ViewWillDisappear(animated);
    }

    public override void ViewWillUnload()
    {
        base.ViewWillUnload();
    }

    public virtual void WillSetNavigationBarStyle(UIColor backgroundColor, UIColor foregroundColor, UIStatusBarStyle statusBarStyle) => NavigationController.SetNavigationBarStyle(backgroundColor, foregroundColor, statusBarStyle);

    protected virtual bool RunInitializationOnViewDidLoad() => true;

    protected virtual void ConfigureNavigationBar()
    {
    }

    protected virtual void ConfigureLoadingIndicator()
    {
    }

    protected virtual void CreateLayout()
    {
        CreateLayoutConstraints();
    }

    protected virtual void CreateLayoutConstraints()
    {
    }

    protected virtual void SubscribeEvents()
    {
        // The active/resign observer tokens are replaced on each call and removed by
        // UnsubscribeEvents, so the two calls must stay paired.
        _eventsSubscribed = true;
        if (ViewModel != null)
        {
            ViewModel.PropertyChanged += PresentationViewModel_PropertyChanged;
        }

        if (HandlesKeyboardNotifications())
        {
            RegisterForKeyboardNotifications();
        }

        _willResignActiveNotificationObserver = NSNotificationCenter.DefaultCenter.AddObserver(UIApplication.WillResignActiveNotification, ResignActiveNotificationCallback);
        _didBecomeActiveNotificationObserver = NSNotificationCenter.DefaultCenter.AddObserver(UIApplication.DidBecomeActiveNotification, BecomeActiveNotificationCallback);
    }

    protected virtual void UnsubscribeEvents()
    {
        _eventsSubscribed = false;
        if (ViewModel != null)
        {
            ViewModel.PropertyChanged -= PresentationViewModel_PropertyChanged;
        }

        // The same check decides whether keyboard observers are removed, so an override should
        // return the same value for the controller's whole lifetime.
        if (HandlesKeyboardNotifications())
        {
            UnregisterFromKeyboardNotification();
        }

        if (_willResignActiveNotificationObserver != null)
        {
            NSNotificationCenter.DefaultCenter.RemoveObserver(_willResignActiveNotificationObserver);
        }

        if (_didBecomeActiveNotificationObserver != null)
        {
            NSNotificationCenter.DefaultCenter.RemoveObserver(_didBecomeActiveNotificationObserver);
        }
    }

    protected virtual void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Only IsBusy is handled here. The show or hide is marshalled to the main thread because
        // PropertyChanged can be raised from any thread.
        if (e.PropertyName.Equals(nameof(ViewModel.IsBusy)))
        {
            InvokeOnMainThread(() =>
            {
                if (ViewModel.IsBusy)
                {
                    LoadingIndicator.Show(EndEditingWhenLoadingIndicator);
                }
                else
                {
                    LoadingIndicator.Hide();
                }
            });
        }
    }

    protected virtual void OnGoBack()
    {
        ViewModel.GoBackCommand.ExecuteAndTrack(null, nameof(OnGoBack));
    }

    /// <summary>
    /// Adds the navigation bar height when there is a navigation controller; for example, a
    /// 44-point bar under a 20-point status bar gives 64.
    /// </summary>
    public nfloat GetViewHeaderHeight() =>
         NavigationController is not null
            ? NavigationController.NavigationBar.Bounds.Height + UIApplication.SharedApplication.StatusBarFrame.Height
            : UIApplication.SharedApplication.StatusBarFrame.Height;

    protected virtual void SetErrorMessage(FloatLabeledTextField textField, ErrorFieldAndMessage validationProperty)
    {
        if (validationProperty != null)
        {
            // Shows the localized message for the error key and focuses the field unless it is a
            // dropdown. A null validation result clears the error.
            textField.SetError(ResourceService.GetString(validationProperty.MessageKey));
            if (!textField.IsDropdownField)
            {
                _ = textField.BecomeFirstResponder();
            }
        }
        else
        {
            textField.ClearError();
        }
    }

    protected virtual void SetErrorMessage(GenericLabelWithError label, ErrorFieldAndMessage validationProperty)
    {
        if (validationProperty != null)
        {
            label.SetError(ResourceService.GetString(validationProperty.MessageKey));
        }
        else
        {
            label.ClearError();
        }
    }

    protected virtual void ResignActiveNotification()
    {
    }

    protected virtual void BecomeActiveNotification()
    {
    }

    /// <summary>
    /// These callbacks pass notifications on to parameterless hooks, so subclasses only override
    /// ResignActiveNotification or BecomeActiveNotification.
    /// </summary>
    protected virtual void ResignActiveNotificationCallback(NSNotification notification)
    {
        ResignActiveNotification();
    }

    protected virtual void BecomeActiveNotificationCallback(NSNotification notification)
    {
        BecomeActiveNotification();
    }

    /// <summary>
    /// Updated in OnKeyboardNotification before OnKeyboardChanged runs, so overrides can read the
    /// current value.
    /// </summary>
    protected nfloat CurrentKeyboardHeight { get; private set; }

    public virtual bool HandlesKeyboardNotifications() => false;

    protected virtual void RegisterForKeyboardNotifications()
    {
        _keyboardWillHideNotification = NSNotificationCenter.DefaultCenter.AddObserver(UIKeyboard.WillHideNotification, OnKeyboardNotification);
        _keyboardDidShowNotification = NSNotificationCenter.DefaultCenter.AddObserver(UIKeyboard.WillShowNotification, OnKeyboardNotification);
        _keyboardWillChangeFrameNotification = NSNotificationCenter.DefaultCenter.AddObserver(UIKeyboard.WillChangeFrameNotification, OnKeyboardNotification);
    }

    private void UnregisterFromKeyboardNotification()
    {
        if (_keyboardDidShowNotification != null)
        {
            NSNotificationCenter.DefaultCenter.RemoveObserver(_keyboardDidShowNotification);
        }

        if (_keyboardWillHideNotification != null)
        {
            NSNotificationCenter.DefaultCenter.RemoveObserver(_keyboardWillHideNotification);
        }

        if (_keyboardWillChangeFrameNotification != null)
        {
            NSNotificationCenter.DefaultCenter.RemoveObserver(_keyboardWillChangeFrameNotification);
        }
    }

    private void OnKeyboardNotification(NSNotification notification)
    {
        if (!IsViewLoaded)
        {
            return;
        }

        // A frame change counts as showing and uses the end frame. Hiding uses the begin frame, so
        // on hide the height is the keyboard's size before it leaves, not zero.
        bool isShowing = notification.Name == UIKeyboard.WillShowNotification || notification.Name == UIKeyboard.WillChangeFrameNotification;

        // Layout changes made in OnKeyboardChanged fall between BeginAnimations and
        // CommitAnimations, so they animate with the keyboard's duration and curve.
        UIView.BeginAnimations("AnimateForKeyboard");
        UIView.SetAnimationBeginsFromCurrentState(true);
        UIView.SetAnimationDuration(UIKeyboard.AnimationDurationFromNotification(notification));
        UIView.SetAnimationCurve((UIViewAnimationCurve)(uint)UIKeyboard.AnimationCurveFromNotification(notification));

        var keyboardFrame = isShowing ? UIKeyboard.FrameEndFromNotification(notification) : UIKeyboard.FrameBeginFromNotification(notification);

        // The frame is already in rotated screen coordinates, so its height is used in every orientation.
        CurrentKeyboardHeight = keyboardFrame.Height;

        OnKeyboardChanged(isShowing);

        UIView.CommitAnimations();
    }

    protected virtual void OnKeyboardChanged(bool isShowing)
    {
    }

    protected void DismissKeyboardOnBackgroundTap()
    {
        var tapRecognizer = new UITapGestureRecognizer();
        tapRecognizer.AddTarget(() => View.EndEditing(true));
        // With CancelsTouchesInView false, taps still reach buttons and fields while any tap also
        // ends editing.
        tapRecognizer.CancelsTouchesInView = false;
        View.AddGestureRecognizer(tapRecognizer);
    }

    private void FlipBySemanticContent()
    {
        string currentLanguageCode = NSLocale.CurrentLocale.LanguageCode;
        FilterItem currentSelectedItem = FilterItem.LoadSupportedFilterItems().FirstOrDefault(r => r.AppLanguageCode == currentLanguageCode);

        if (currentSelectedItem == null || View == null)
        {
            return;
        }

        if (currentSelectedItem.AppLanguageCode == currentLanguageCode && currentSelectedItem.RequiresSemanticChange)
        {
            View.SemanticContentAttribute = UISemanticContentAttribute.ForceRightToLeft;
        }
        else
        {
            View.SemanticContentAttribute = UISemanticContentAttribute.ForceLeftToRight;
        }
    }
}
