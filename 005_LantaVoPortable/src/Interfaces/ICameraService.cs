/*
 * Takes a photo, flagged as a selfie or not. It reports start, a TakePhotoResult, an exception or
 * a cancellation through separate callbacks.
 */
using System;

using LantaVo.Portable.Models.Camera;

namespace LantaVo.Portable.Interfaces
{
    public interface ICameraService
    {
        void TakePhoto(
            bool isSelfie,
            Action onStart,
            Action<TakePhotoResult> onSuccess,
            Action<Exception> onError,
            Action onCancel);
    }
}
