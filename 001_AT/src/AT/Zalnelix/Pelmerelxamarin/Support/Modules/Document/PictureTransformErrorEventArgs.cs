/*
 * Carries the DocumentError given to OnPictureTransformError. It is set once in the constructor
 * and read through Error, which has no setter.
 */
using System;

using AT.Zalnelix.Pelmerel.Modules.Document;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document
{
    public class PictureTransformErrorEventArgs : EventArgs
    {
        private NativeDocumentScanView.DocumentError error;

        public PictureTransformErrorEventArgs (NativeDocumentScanView.DocumentError error)
        {
            this.error = error;
        }

        public NativeDocumentScanView.DocumentError Error {
            get { return error; }
        }
    }
}
