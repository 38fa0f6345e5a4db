/*
 * Reports the chosen UnsavedDataAction through a callback.
 */
using System;

namespace LantaVo.Portable.Profile
{
    public interface IUnsavedDataActionChooser
    {
        void ChooseUnsavedDataAction(Action<UnsavedDataAction> unsavedDataAction);
    }
}
