/*
 * Shows an action sheet with two image source choices and a cancel entry, then calls back with the
 * chosen DocumentImageSource. All three titles come from resource keys.
 */
using System;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.Portable.DocumentScanner;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.Common.DocumentScanner
{
	/// <summary>
	/// Asks on the topmost screen where the document images come from: the camera scanner or the photo library.
	/// Cancel chooses nothing.
	/// </summary>
	public class DocumentImageSourceChooser : IDocumentImageSourceChooser
	{
		readonly IResourceService _resourceService;

		public DocumentImageSourceChooser(IResourceService resourceService)
		{
			_resourceService = resourceService;
		}

		public void ChooseDocumentImageSource(Action<DocumentImageSource> sourceChosenAction)
		{
			// A null title and a null message give a sheet that holds only its buttons.
			var sheet = UIAlertController.Create(null, null, UIAlertControllerStyle.ActionSheet);
			sheet.AddAction(UIAlertAction.Create(_resourceService.GetString("DocumentImageSourceCameraScanner"), UIAlertActionStyle.Default, _ => sourceChosenAction(DocumentImageSource.CameraScanner)));
			sheet.AddAction(UIAlertAction.Create(_resourceService.GetString("DocumentImageSourcePhotoLibrary"), UIAlertActionStyle.Default, _ => sourceChosenAction(DocumentImageSource.PhotoLibrary)));
			// The cancel action has no handler, so a cancel never invokes the callback.
			sheet.AddAction(UIAlertAction.Create(_resourceService.GetString("CommonLabelCancel"), UIAlertActionStyle.Cancel, null));
			// If no presented controller is found, the sheet is not shown and the callback never
			// runs.
			UIApplication.SharedApplication.FindPresentedViewController()?.PresentViewController(sheet, true, null);
		}
	}
}
