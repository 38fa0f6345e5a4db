/*
 * Delivers the picked images to the callback as byte arrays.
 */
using System;
using System.Collections.Generic;

namespace LantaVo.Portable.DocumentScanner
{
    public interface IDocumentImagePicker
    {
        void PickImages(Action<IEnumerable<byte[]>> pickedImagesAction);
    }
}
