/*
 * Carries the DocumentError passed to OnPreviewProcessingFailure; the constructor stores it once
 * and Error returns it, with no setter to change it afterwards.
 */
using System;

using AT.Zalnelix.Pelmerel.Modules.Document;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document
{
    public class PreviewProcessingFailureEventArgs : EventArgs
    {
        private NativeDocumentScanView.DocumentError error;

        public PreviewProcessingFailureEventArgs (NativeDocumentScanView.DocumentError error)
        {
            this.error = error;
        }

        public NativeDocumentScanView.DocumentError Error {
            get { return error; }
        }
    }
}
