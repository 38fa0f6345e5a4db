/*
 * Shows alerts and pop-ups for the shared code in three forms: native UIAlertController alerts
 * presented from the topmost controller found by GetCurrentViewController, custom pop-up views
 * shown through their own PopUp call, and fixed pop-ups chosen by CustomMessageType. Choices and
 * closes travel back through a TaskCompletionSource that a button or close handler completes after
 * the caller's callback has run. The explicit IDialogService members turn the nullable-bool
 * results into plain bools, where null and false both become false.
 */
using System;
using System.Threading.Tasks;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.iOS.Views.RefundTracker.Views;
using LantaVo.iOS.Views.Onboarding.Views;
using UIKit;

namespace LantaVo.iOS.Services
{
    public class DialogService : IDialogService
    {
        /// <summary>
        /// Returns the presentation task, so awaiting it waits for the alert to appear, not for the
        /// tap; the callback runs later, when the button is pressed.
        /// </summary>
        public Task ShowErrorAsync(string message, string title, string buttonText, Action afterHideCallback = null)
        {
            var taskCompletionSource = new TaskCompletionSource<bool>();
            var okAlertController = UIAlertController.Create(title, message, UIAlertControllerStyle.Alert); //Creates a new Alert Dialog
            okAlertController.AddAction(UIAlertAction.Create(buttonText, UIAlertActionStyle.Default, alert =>
            {
                if (afterHideCallback != null)
                    afterHideCallback();
            })); //Adds a action to the alert dialog with a handler

            // Presenting from the topmost controller matters because UIKit won't present from a
            // controller that is already presenting another one.
            var currentController = GetCurrentViewController();
            return currentController.PresentViewControllerAsync(okAlertController, true); //Shows the dialog
        }

        /// <summary>
        /// Only the exception's Message is shown; its type and stack trace are dropped.
        /// </summary>
        public Task ShowErrorAsync(Exception error, string title, string buttonText, Action afterHideCallback = null)
        {
            return ShowErrorAsync(error.Message, title, buttonText, afterHideCallback);
        }

        /// <summary>
        /// Same single-button alert as ShowErrorAsync, and the returned task likewise finishes once
        /// the alert is on screen.
        /// </summary>
        public Task ShowMessageAsync(string message, string title, string buttonText, Action afterHideCallback = null, bool isWarning = false)
        {
            var okAlertController = UIAlertController.Create(title, message, UIAlertControllerStyle.Alert); //Creates a new Alert Dialog
            okAlertController.AddAction(UIAlertAction.Create(buttonText, UIAlertActionStyle.Default, alert =>
            {
                if (afterHideCallback != null)
                    afterHideCallback();
            })); //Adds a action to the alert dialog with a handler

            var currentController = GetCurrentViewController();
            return currentController.PresentViewControllerAsync(okAlertController, true); //Shows the dialog
        }

        /// <summary>
        /// Unlike the single-button forms, the returned task completes only when a button is
        /// tapped: true for confirm, false for cancel, so this path never yields null.
        /// </summary>
        public Task<bool?> ShowMessageAsync(string message, string title, string buttonConfirmText, string buttonCancelText, Action<bool?> afterHideCallback = null, bool isWarning = false)
        {
            var tcs = new TaskCompletionSource<bool?>();

            var okAlertController = UIAlertController.Create(title, message, UIAlertControllerStyle.Alert); //Creates a new Alert Dialog
            okAlertController.AddAction(UIAlertAction.Create(buttonConfirmText, UIAlertActionStyle.Default, alert =>
            {
                if (afterHideCallback != null)
                    afterHideCallback(true);

                // Set after the callback, so code awaiting the task sees whatever the callback
                // changed.
                tcs.SetResult(true);
            })); //Adds a action to the alert dialog with a handler

            okAlertController.AddAction(UIAlertAction.Create(buttonCancelText, UIAlertActionStyle.Cancel, alert =>
            {
                if (afterHideCallback != null)
                    afterHideCallback(false);

                tcs.SetResult(false);
            })); //Adds a action to the alert dialog with a handler

            var currentController = GetCurrentViewController();
            // Not awaited: the method returns tcs.Task at once while the presentation runs on its
            // own.
            currentController.PresentViewControllerAsync(okAlertController, true); //Shows the dialog

            return tcs.Task;
        }

        /// <summary>
        /// Shows the custom GenericMessageView instead of a native alert, passing isWarning and
        /// boldMarker to the view; the task completes when the view raises PopWillClose.
        /// </summary>
        public Task ShowGenericMessageAsync(string message, string title, string buttonText, Action afterHideCallback = null, bool isWarning = false, string boldMarker = null)
        {
            var tcsDocId = new TaskCompletionSource<bool>();

            var docIdView = new GenericMessageView(title, message, buttonText, isWarning, boldMarker);
            docIdView.PopWillClose += () =>
            {
                if (afterHideCallback != null)
                    afterHideCallback();

                tcsDocId.SetResult(true);
            };

            docIdView.PopUp(true, null);

            return tcsDocId.Task;
        }

        /// <summary>
        /// Two-button custom pop-up whose result is the PopWillClose argument, which is a nullable
        /// bool; with hideOnTouchOut, a tap anywhere on the key window closes it through
        /// Close(null, true).
        /// </summary>
        public Task<bool?> ShowGenericMessageAsync(string message, string title, string buttonConfirmText, string buttonCancelText,
            Action<bool?> afterHideCallback, bool isWarning = false, bool hideOnTouchOut = false)
        {
            var tcsDocId = new TaskCompletionSource<bool?>();

            var docIdView = new GenericMessageWithResultView(title, message, buttonConfirmText, buttonCancelText, isWarning);
            // Created unconditionally; the close handler removes it from the key window in every
            // case.
            var windowTapRecognizer = new UITapGestureRecognizer(() => docIdView.Close(null, true));

            if (hideOnTouchOut)
            {
                UIApplication.SharedApplication.KeyWindow.AddGestureRecognizer(windowTapRecognizer);
            }
            docIdView.PopWillClose += (result) =>
            {
                if (afterHideCallback != null)
                    afterHideCallback(result);

                // The task completes before the window recognizer is detached, and the callback
                // has already run by then.
                tcsDocId.SetResult(result);
                UIApplication.SharedApplication.KeyWindow.RemoveGestureRecognizer(windowTapRecognizer);
            };

            docIdView.PopUp(true, null);

            return tcsDocId.Task;
        }
        /// <summary>
        /// Fixed "OK" button with no handler; as in ShowErrorAsync, the task finishes once the
        /// alert is shown.
        /// </summary>
        public Task ShowMessageBoxAsync(string message, string title)
        {
            var taskCompletionSource = new TaskCompletionSource<bool>();
            var okAlertController = UIAlertController.Create(title, message, UIAlertControllerStyle.Alert); //Creates a new Alert Dialog
            okAlertController.AddAction(UIAlertAction.Create("OK", UIAlertActionStyle.Default, null)); //Adds a action to the alert dialog

            var currentController = GetCurrentViewController();
            return currentController.PresentViewControllerAsync(okAlertController, true); //Shows the dialog
        }

        /// <summary>
        /// WhereToFindDocID and PasswordRecovered open their own pop-ups and complete when those
        /// close, None and ShouldForwardToBanks show nothing, and any other value falls back to a
        /// plain alert.
        /// </summary>
        public Task ShowCustomMessageAsync(CustomMessageType messageType, Action afterHideCallback = null)
        {
            switch (messageType)
            {
                case  CustomMessageType.WhereToFindDocID:
                    var tcsDocId = new TaskCompletionSource<bool>();

                    var docIdView = new WhereToFindDocIdView();
                    docIdView.PopWillClose += () =>
                    {
                        if (afterHideCallback != null)
                            afterHideCallback();

                        tcsDocId.SetResult(true);
                    };

                    docIdView.PopUp(true, null);

                    return tcsDocId.Task;

                case CustomMessageType.PasswordRecovered:
                    var tcsPasswordRecovered = new TaskCompletionSource<bool>();

                    var passwordRecovered = new PasswordRecoveredView();
                    passwordRecovered.PopWillClose += () =>
                    {
                        if (afterHideCallback != null)
                            afterHideCallback();

                        tcsPasswordRecovered.SetResult(true);
                    };

                    passwordRecovered.PopUp(true, null);

                    return tcsPasswordRecovered.Task;

                case CustomMessageType.None:
                case CustomMessageType.ShouldForwardToBanks:
                    // Returns an already completed task, and afterHideCallback is not called for
                    // these two types.
                    return Task.FromResult(false);

                default:
                    // Example: an unlisted value named X shows an alert titled "X" with the text
                    // "Custom message" and a "Close" button.
                    return ShowMessageAsync("Custom message", messageType.ToString(), "Close", afterHideCallback);
            }
        }

        // The interface's two-button forms report a bool: a pop-up closed without a choice counts as cancel.
        async Task<bool> IDialogService.ShowMessageAsync(string message, string title, string buttonConfirmText, string buttonCancelText, Action<bool> afterHideCallback, bool isWarning)
            => await ShowMessageAsync(message, title, buttonConfirmText, buttonCancelText, afterHideCallback == null ? null : result => afterHideCallback(result == true), isWarning) == true;

        /// <summary>
        /// No hideOnTouchOut argument is passed, so a window tap never closes this form.
        /// </summary>
        async Task<bool> IDialogService.ShowGenericMessageAsync(string message, string title, string buttonConfirmText, string buttonCancelText, Action<bool> afterHideCallback, bool isWarning)
            => await ShowGenericMessageAsync(message, title, buttonConfirmText, buttonCancelText, afterHideCallback == null ? null : result => afterHideCallback(result == true), isWarning) == true;

        /// <summary>
        /// The interface's cancellable flag becomes hideOnTouchOut, so a cancellable pop-up closes
        /// on a tap in the key window; with no callback, only the awaited bool reports the choice.
        /// </summary>
        async Task<bool> IDialogService.ShowGenericMessageAsync(string message, string title, string buttonConfirmText, string buttonCancelText, bool cancellable)
            => await ShowGenericMessageAsync(message, title, buttonConfirmText, buttonCancelText, null, false, cancellable) == true;

        Task IDialogService.ShowGenericMessageAsync(string message, string title, string buttonText, Action afterHideCallback, bool isWarning)
            => ShowGenericMessageAsync(message, title, buttonText, afterHideCallback, isWarning);

        /// <summary>
        /// Starts at the key window's root controller and follows PresentedViewController links to
        /// the end of the chain, so a dialog opened while a sheet or another alert is up appears
        /// above it.
        /// </summary>
        private UIViewController GetCurrentViewController()
        {
            // get root view controller:
            var currentController = UIApplication.SharedApplication.KeyWindow.RootViewController;

            // if presenting a controller, find last one
            while (currentController.PresentedViewController != null)
                currentController = currentController.PresentedViewController;
            return currentController;
        }
    }
}
