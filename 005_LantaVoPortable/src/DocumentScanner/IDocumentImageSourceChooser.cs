/*
 * Reports the chosen DocumentImageSource through a callback rather than a return value.
 */
using System;

namespace LantaVo.Portable.DocumentScanner
{
    public interface IDocumentImageSourceChooser
    {
        void ChooseDocumentImageSource(Action<DocumentImageSource> sourceChosenAction);
    }
}
