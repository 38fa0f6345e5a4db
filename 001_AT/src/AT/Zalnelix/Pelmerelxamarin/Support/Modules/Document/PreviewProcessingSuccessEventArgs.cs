/*
 * Wraps the image handed to OnPreviewProcessingSuccess. The constructor stores it as given, null
 * included, and the PelmerelImage property returns that same reference.
 */
using System;
using Android.Runtime;
using AT.Zalnelix.Pelmerel.Models;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document
{
    public class PreviewProcessingSuccessEventArgs : EventArgs
    {
        private PelmerelImage pelmerelImage;

        public PreviewProcessingSuccessEventArgs (PelmerelImage pelmerelImage)
        {
            this.pelmerelImage = pelmerelImage;
        }

        public PelmerelImage PelmerelImage {
            get { return pelmerelImage; }
        }
    }
}
