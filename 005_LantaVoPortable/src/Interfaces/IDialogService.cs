/*
 * Shows messages and errors and tells the caller when they close. The single-button forms only
 * complete, while the two-button forms return a bool for the choice made and also pass it to their
 * optional callback. Each optional callback runs after the dialog hides.
 */
using System;
using System.Threading.Tasks;
using LantaVo.Portable.Common;

namespace LantaVo.Portable.Interfaces
{
    public interface IDialogService
    {
        Task ShowErrorAsync(string message, string title, string buttonText, Action afterHideCallback = null);

        /// <summary>
        /// Takes the exception itself in place of message text.
        /// </summary>
        Task ShowErrorAsync(Exception error, string title, string buttonText, Action afterHideCallback = null);

        Task ShowMessageAsync(string message, string title, string buttonText, Action afterHideCallback = null, bool isWarning = false);

        /// <summary>
        /// The trailing bool marks a warning, not the user's choice.
        /// </summary>
        Task<bool> ShowMessageAsync(string message, string title, string buttonConfirmText, string buttonCancelText, Action<bool> afterHideCallback = null, bool isWarning = false);

        Task ShowGenericMessageAsync(string message, string title, string buttonText, Action afterHideCallback = null, bool isWarning = false);

	    /// <summary>
	    /// Takes no button text, so the button label is up to the implementation.
	    /// </summary>
	    Task ShowMessageBoxAsync(string message, string title);

        /// <summary>
        /// The type picks a predefined dialog, so no text is passed.
        /// </summary>
        Task ShowCustomMessageAsync(CustomMessageType messageType, Action afterHideCallback = null);

        /// <summary>
        /// Here the callback has no default, so a call with just four strings binds to the
        /// cancellable overload instead.
        /// </summary>
        Task<bool> ShowGenericMessageAsync(string message, string title, string buttonConfirmText, string buttonCancelText, Action<bool> afterHideCallback, bool isWarning = false);

        /// <summary>
        /// A cancellable message may also be closed without a choice, which counts as cancel.
        /// </summary>
        Task<bool> ShowGenericMessageAsync(string message, string title, string buttonConfirmText, string buttonCancelText, bool cancellable = false)
            => ShowGenericMessageAsync(message, title, buttonConfirmText, buttonCancelText, null, false);
    }
}
