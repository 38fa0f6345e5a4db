/*
 * Asks the user what to do with unsaved data through a three-button alert and reports the choice
 * through a callback. Save maps to Save, delete maps to Discard, and cancel maps to Cancel.
 */
using System;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Resources;
using UIKit;
using LantaVo.iOS.Utilities.Extensions;

namespace LantaVo.iOS.Views.Profile
{
    public class UnsavedDataActionChooser : IUnsavedDataActionChooser
    {
        private readonly IResourceService _resourceService;
        private Action<UnsavedDataAction> _unsavedDataAction;

        public UnsavedDataActionChooser(IResourceService resourceService)
        {
            _resourceService = resourceService;
        }

        /// <summary>
        /// Asks on the topmost screen whether to save, discard (delete) or stay (cancel).
        /// </summary>
        public void ChooseUnsavedDataAction(Action<UnsavedDataAction> unsavedDataAction)
        {
            // Kept in a field because the alert handlers run later. Each call replaces the
            // previous callback, so only the latest caller gets an answer.
            _unsavedDataAction = unsavedDataAction;
            // A null title and message leave only the three buttons in the alert.
            var alert = UIAlertController.Create(null, null, UIAlertControllerStyle.Alert);
            alert.AddAction(UIAlertAction.Create(_resourceService.GetString("ProfileDetailsButtonSave"), UIAlertActionStyle.Default, HandleSaveAction));
            alert.AddAction(UIAlertAction.Create(_resourceService.GetString("ProfileRefundMethodButtonDelete"), UIAlertActionStyle.Destructive, HandleDeleteAction));
            alert.AddAction(UIAlertAction.Create(_resourceService.GetString("CommonLabelCancel"), UIAlertActionStyle.Cancel, _ => _unsavedDataAction.Invoke(UnsavedDataAction.Cancel)));
            // If no presented controller is found, no alert appears and the callback is never
            // called.
            UIApplication.SharedApplication.FindPresentedViewController()?.PresentViewController(alert, true, null);
        }

        private void HandleDeleteAction(UIAlertAction obj)
        {
            _unsavedDataAction.Invoke(UnsavedDataAction.Discard);
        }

        private void HandleSaveAction(UIAlertAction obj)
        {
            _unsavedDataAction.Invoke(UnsavedDataAction.Save);
        }
    }
}
