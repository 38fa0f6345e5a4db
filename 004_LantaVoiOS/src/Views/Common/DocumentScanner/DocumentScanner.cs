using System;
using System.Collections.Generic;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.Portable.DocumentScanner;
using UIKit;

namespace LantaVo.iOS.Views.Common.DocumentScanner
{
	/// <summary>
	/// Takes a document page with the back camera, over the topmost screen, and hands it on as JPEG bytes. A cancelled
	/// camera hands on nothing.
	/// </summary>
	public class DocumentScanner : IDocumentScanner
	{
		public void ScanForDocuments(Action<IEnumerable<byte[]>> documentsScanned)
		{
			TakePicture(UIImagePickerControllerCameraDevice.Rear, picture => documentsScanned(new[] { picture.AsJPEG().ToArray() }));
		}

		internal static void TakePicture(UIImagePickerControllerCameraDevice cameraDevice, Action<UIImage> pictureTaken)
		{
			var camera = new UIImagePickerController
			{
				SourceType = UIImagePickerControllerSourceType.Camera,
				CameraDevice = cameraDevice
			};
			camera.FinishedPickingMedia += (sender, e) => camera.DismissViewController(true, () => pictureTaken(e.OriginalImage));
			camera.Canceled += (sender, e) => camera.DismissViewController(true, null);
			UIApplication.SharedApplication.FindPresentedViewController()?.PresentViewController(camera, true, null);
		}
	}
}
