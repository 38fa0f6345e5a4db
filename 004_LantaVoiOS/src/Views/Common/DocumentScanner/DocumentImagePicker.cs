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

        /// <summary>
        /// Dismisses the picker, loads every result, drops images that could not be read, and
        /// passes each remaining image through the processing pipeline.
        /// </summary>
        class PickerDelegate : PHPickerViewControllerDelegate
        {
            readonly IImageProcessingPipeline _imageProcessingPipeline;
            readonly Action<IEnumerable<byte[]>> _action;

            /// <summary>
            /// Async void, so an exception thrown after the await is not seen by the picker.
            /// </summary>
            public override async void DidFinishPicking(PHPickerViewController picker, PHPickerResult[] results)
            {
                picker.DismissViewController(true, null);

                var result = (await Task.WhenAll(results.Select(r => r.ImageAsByteArray()))).Where(x => x != null)
                        .Select(x => _imageProcessingPipeline.ProcessImage(x)).ToArray();
                _action(result);
            }
        }
    }
}
