/*
 * Lets the user pick photos for document scanning. A PHPicker is shown over the topmost presented
 * screen. When picking ends, each image is loaded as bytes, run through the image processing
 * pipeline, and the whole batch is handed to the caller's callback at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Foundation;
using PhotosUI;
using LantaVo.Portable.DocumentScanner;
using LantaVo.Portable.ImageProcessing;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Common.DocumentScanner
{
	public class DocumentImagePicker : IDocumentImagePicker
	{
		readonly IImageProcessingPipeline _imageProcessingPipeline;

		public DocumentImagePicker(IImageProcessingPipeline imageProcessingPipeline)
		{
			_imageProcessingPipeline = imageProcessingPipeline;
		}

		/// <summary>
		/// Shows the photo picker over the topmost screen; a selection limit of 0 lets the user pick several images.
		/// </summary>
		public void PickImages(Action<IEnumerable<byte[]>> pickedImagesAction)
		{
			var picker = new PHPickerViewController(new PHPickerConfiguration { SelectionLimit = 0 })
			{
				Delegate = new PickerDelegate(_imageProcessingPipeline, pickedImagesAction)
			};
			var presenter = UIApplication.SharedApplication.KeyWindow.RootViewController;
			// Walks up to the topmost presented controller, since UIKit will not present from a
			// controller that is already presenting another.
			while (presenter.PresentedViewController != null)
				presenter = presenter.PresentedViewController;
			presenter.PresentViewController(picker, true, null);
		}

        class PickerDelegate : PHPickerViewControllerDelegate
        {
            readonly IImageProcessingPipeline _imageProcessingPipeline;
            readonly Action<IEnumerable<byte[]>> _action;

            public PickerDelegate(IImageProcessingPipeline imageProcessingPipeline, Action<IEnumerable<byte[]>> action)
            {
                _imageProcessingPipeline = imageProcessingPipeline;
                _action = action;
            }

            public override async void DidFinishPicking(PHPickerViewController picker, PHPickerResult[] results)
            {
                // The picker is dismissed before the images load, so the callback can run after
                // the picker is gone.
                picker.DismissViewController(true, null);

                // All images load in parallel and null results are dropped, so the callback can
                // get fewer images than were picked, or an empty array on cancel.
                var result = (await Task.WhenAll(results.Select(r => r.ImageAsByteArray()))).Where(x => x != null)
                        .Select(x => _imageProcessingPipeline.ProcessImage(x)).ToArray();
                _action(result);
            }
        }
    }
}
