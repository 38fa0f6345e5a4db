/*
 * Shows Android alert dialogs and exposes each as an awaitable Task, and also shows a few custom
 * dialog types. Every message overload goes through CreateDialog, which builds a colored
 * AlertDialog on the current activity and pairs it with a TaskCompletionSource. The OK button, the
 * optional cancel button and the dismiss listener each try to complete that source, so whichever
 * runs first sets the result. The callers' after-hide callbacks are wrapped so that they run at
 * most once per dialog.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;

using LantaVo.Portable.Interfaces;
using LantaVo.Droid.Activities;
using LantaVo.Portable.Common;
using LantaVo.Droid.Dialogs;
using Android.OS;
using LantaVo.Droid.Utils;

namespace LantaVo.Droid.Services
{
	public class DialogService : IDialogService
	{
	    public Task ShowErrorAsync(string message, string title, string buttonText, Action afterHideCallback)
		{
		    // Both the OK handler and the dismiss listener can invoke this wrapper for the same
		    // dialog. Clearing the captured callback after the first call means the caller's
		    // action runs only once.
		    var info = CreateDialog(message, title, buttonText, afterHideCallbackWithResponse: r =>
		        {
		            if (afterHideCallback != null)
		            {
		                afterHideCallback();
		                afterHideCallback = null;
		            }
		        });
            info.Dialog.Show();
		    return info.Tcs.Task;
		}

		public Task ShowErrorAsync(Exception error, string title, string buttonText, Action afterHideCallback)
		{
		    var info = CreateDialog(error.Message, title, buttonText, afterHideCallbackWithResponse: r =>
		    {
		        if (afterHideCallback != null)
		        {
		            afterHideCallback();
		            afterHideCallback = null;
		        }
		    });
		    info.Dialog.Show();
			return info.Tcs.Task;
		}

		public Task ShowMessageAsync(string message, string title)
		{
		    // No callback and a single OK button: the task completes when OK is pressed or when
		    // the dialog is dismissed in any other way.
		    var info = CreateDialog(message, title);
		    info.Dialog.Show();
		    return info.Tcs.Task;
        }

		public Task ShowMessageAsync(string message, string title, string buttonText, Action afterHideCallback, bool isWarning = false)
        {
		    var info = CreateDialog(message, title, buttonText, afterHideCallbackWithResponse: r =>
		    {
		        if (afterHideCallback != null)
		        {
		            afterHideCallback();
		            afterHideCallback = null;
		        }
		    }, isWarning: isWarning);
		    info.Dialog.Show();
		    return info.Tcs.Task;
        }

		public Task ShowGenericMessageAsync(string message, string title, string buttonText, Action afterHideCallback = null, bool isWarning = false)
        {
            return ShowMessageAsync(message, title, buttonText, afterHideCallback, isWarning);
        }

	    /// <summary>
	    /// The task's result is true for the confirm button and false for the cancel button or any
	    /// other dismissal, such as the back key. Only the first of these results is kept.
	    /// </summary>
	    public Task<bool> ShowMessageAsync(string message, string title, string buttonConfirmText, string buttonCancelText, Action<bool> afterHideCallback, bool isWarning = false)
        {
            var c = new Action<bool>(r =>
	        {
	            if (afterHideCallback != null)
	            {
	                afterHideCallback(r);
	                afterHideCallback = null;
	            }
	        });
            // When no cancel text is given, "Cancel" is used, so this overload always produces a
            // two-button dialog. The single-button overloads pass no cancel text, so their dialogs
            // get only OK.
            var info = CreateDialog(message, title, buttonConfirmText, buttonCancelText ?? "Cancel", c, isWarning);
	        info.Dialog.Show();
            return info.Tcs.Task;
        }

		public Task<bool> ShowGenericMessageAsync(string message, string title, string buttonConfirmText, string buttonCancelText, Action<bool> afterHideCallback, bool isWarning = false)
        {
            return ShowMessageAsync(message, title, buttonConfirmText, buttonCancelText, afterHideCallback, false);
        }

		public Task ShowMessageBoxAsync(string message, string title)
		{
            return ShowMessageAsync(message, title);
		}
        /// <summary>
        /// Lets the caller show the dialog first and then return the task that its buttons or
        /// dismissal will complete.
        /// </summary>
        private struct AlertDialogInfo
        {
            public AlertDialog Dialog;
            public TaskCompletionSource<bool> Tcs;
        }


        /// <summary>
        /// Builds the dialog but does not show it. The caller must call Show and then await
        /// Tcs.Task. Button texts default to "OK", and a negative button is added only when
        /// cancelText is non-null.
        /// </summary>
        static AlertDialogInfo CreateDialog(string content, string title, string okText = null, string cancelText = null, Action<bool> afterHideCallbackWithResponse = null, bool isWarning = false)
        {
            var tcs = new TaskCompletionSource<bool>();

            // The dialog is attached to whatever activity ActivityBase reports as current when
            // this method is called.
            var builder = new AlertDialog.Builder(ActivityBase.CurrentActivity);

            try
            {
                var colorToUse = isWarning ? Resource.Color.red_a200.GetColor() : Resource.Color.crimson_oygt.GetColor();
                var content2 = new SpannableString(content);
                // Solucion https://stackoverflow.com/questions/7432398/changing-the-color-of-a-dialog-message
                var balanceColor = new ForegroundColorSpan(colorToUse);
                // The span covers the whole message, so for "Hi" it runs from 0 to 2.
                // ExclusiveExclusive keeps the color from spreading to text later inserted at
                // either edge.
                content2.SetSpan(balanceColor, 0, content.Length, SpanTypes.ExclusiveExclusive);
                builder.SetMessage(content2);
            }
            catch (Exception)
            {
                // If coloring fails for any reason, such as a null content that makes
                // content.Length throw, the dialog still shows the message, uncolored.
                builder.SetMessage(content);
            }

            builder.SetTitle(title);

            // The button lambdas capture this variable, and it is assigned only after Create.
            // Clicks can happen only after Show, so by then the variable holds the dialog.
            AlertDialog dialog = null;

            builder.SetPositiveButton(okText ?? "OK", (d, index) =>
            {
                // TrySetResult is used because the dismiss listener also completes this source.
                // Whichever call comes second is ignored instead of throwing.
                tcs.TrySetResult(true);

                if (dialog != null)
                {
                    dialog.Dismiss();
                    dialog.Dispose();
                }

                afterHideCallbackWithResponse?.Invoke(true);
            });

            if (cancelText != null)
                builder.SetNegativeButton(cancelText, (d, index) =>
                {
                    tcs.TrySetResult(false);

                    if (dialog != null)
                    {
                        dialog.Dismiss();
                        dialog.Dispose();
                    }

                    afterHideCallbackWithResponse?.Invoke(false);
                });

            // Runs for the back key, an outside tap and programmatic dismissal, including the
            // Dismiss issued by the button handlers. After a button click, its TrySetResult(false)
            // has no effect.
            builder.SetOnDismissListener(new OnDismissListener(() =>
            {
                tcs.TrySetResult(false);

                if (afterHideCallbackWithResponse != null)
                {
                    afterHideCallbackWithResponse(false);
                }
            }));
            dialog = builder.Create();


            return new AlertDialogInfo()
            {
                Dialog = dialog,
                Tcs = tcs
            };
        }

        /// <summary>
        /// None and RepeatPasswordReset show nothing, and values outside the enum throw. The
        /// returned task is already completed and does not wait for the custom dialog to close.
        /// </summary>
        public Task ShowCustomMessageAsync(CustomMessageType messageType, Action afterHideCallback = null)
        {
            switch (messageType)
            {
                case CustomMessageType.None:
                    break;
                case CustomMessageType.PasswordReseted:
                    new PasswordResetDialog().ShowDialog(afterHideCallback);
                    break;
                case CustomMessageType.WhereToFindDocId:
                    new WhereToFindDocIdDialog().ShowDialog(afterHideCallback);
                    break;
                case CustomMessageType.RepeatPasswordReset:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(messageType), messageType, null);
            }
            return Task.CompletedTask;

        }

        /// <summary>
        /// Removes any fragment already shown under the same tag so that two copies do not stack,
        /// then adds the transaction to the back stack so the back key closes the dialog.
        /// </summary>
        void ShowDialogFragment(DialogFragment fragmentToShow, string fragmentName)
        {
            var transaction = ActivityBase.CurrentActivity.FragmentManager.BeginTransaction();
            var prev = ActivityBase.CurrentActivity.FragmentManager.FindFragmentByTag(fragmentName);

            if (prev != null)
                transaction.Remove(prev);

            transaction.AddToBackStack(null);
            transaction.SetTransition(FragmentTransit.FragmentOpen);

            fragmentToShow.Show(transaction, fragmentName);
        }

        /// <summary>
        /// Adapts a .NET Action to Android's Java listener interface. Deriving from
        /// Java.Lang.Object is what lets a managed class implement a Java interface in Xamarin.
        /// </summary>
        sealed class OnDismissListener : Java.Lang.Object, IDialogInterfaceOnDismissListener
        {
            readonly Action _action;

            public OnDismissListener(Action action)
            {
                _action = action;
            }

            public void OnDismiss(IDialogInterface dialog)
            {
                _action();
            }
        }
    }
}
