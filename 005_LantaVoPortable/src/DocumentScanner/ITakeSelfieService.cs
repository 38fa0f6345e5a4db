/*
 * Takes a photo with callbacks for processing start, processing finish and the image bytes.
 */
using System;

namespace LantaVo.Portable.DocumentScanner
{
    public interface ITakeSelfieService
    {
        void TakePhoto(Action selfieProcessingStarted, Action selfieProcessingFinished, Action<byte[]> selfieTaken);
    }
}
