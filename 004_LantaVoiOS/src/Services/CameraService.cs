/*
 * The iOS implementation of ICameraService, whose TakePhoto takes a selfie flag plus start,
 * success, error and cancel callbacks.
 */
using System;
using AVFoundation;
using CoreFoundation;
using Foundation;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Models.Camera;

namespace LantaVo.iOS.Services
{
	public class CameraService : ICameraService
	{
		public void TakePhoto(bool isSelfie, Action onStart, Action<TakePhotoResult> onSuccess, Action<Exception> onError, Action onCancel)
		{ }

    }
}
