using System;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.Profile
{
    /// <summary>
    /// Turns the alert action the user picks into an UnsavedDataAction for the stored callback.
    /// </summary>
    public class UnsavedDataActionChooser : IUnsavedDataActionChooser
    {
        private readonly IResourceService _resourceService;
        private Action<UnsavedDataAction> _unsavedDataAction;

        private void HandleDeleteAction(UIAlertAction obj)
        {
            // The delete button maps to Discard. The callback must be set before the alert is
            // shown.
            _unsavedDataAction.Invoke(UnsavedDataAction.Discard);
        }

        private void HandleSaveAction(UIAlertAction obj)
        {
            _unsavedDataAction.Invoke(UnsavedDataAction.Save);
        }
    }
}
