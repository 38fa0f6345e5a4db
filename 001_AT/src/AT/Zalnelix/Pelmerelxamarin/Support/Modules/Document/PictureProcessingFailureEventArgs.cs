/*
 * Carries the DocumentError passed to OnPictureProcessingFailure; the constructor stores it
 * without a null check and the Error property only reads it back.
 */
using System;

using AT.Zalnelix.Pelmerel.Modules.Document;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document
{
    public class PictureProcessingFailureEventArgs : EventArgs
    {
        private NativeDocumentScanView.DocumentError error;

        public PictureProcessingFailureEventArgs (NativeDocumentScanView.DocumentError error)
        {
            this.error = error;
        }

        public NativeDocumentScanView.DocumentError Error {
            get { return error; }
        }
    }
}
