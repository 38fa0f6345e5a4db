using System;
using LantaVo.Portable.DocumentScanner;
using UIKit;

namespace LantaVo.iOS.Views.Common.DocumentScanner
{
	/// <summary>
	/// Takes a selfie with the front camera; the start and finish hooks bracket turning the picture into bytes.
	/// </summary>
	public class TakeSelfieService : ITakeSelfieService
	{
		public void TakePhoto(Action selfieProcessingStarted, Action selfieProcessingFinished, Action<byte[]> selfieTaken)
		{
			DocumentScanner.TakePicture(UIImagePickerControllerCameraDevice.Front, picture =>
			{
				selfieProcessingStarted();
				var selfie = picture.AsJPEG().ToArray();
				selfieProcessingFinished();
				selfieTaken(selfie);
			});
		}
	}
}
