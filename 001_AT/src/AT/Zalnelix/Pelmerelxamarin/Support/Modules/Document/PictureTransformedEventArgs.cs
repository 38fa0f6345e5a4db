/*
 * Holds the image passed to OnPictureTransformed, stored by the constructor and returned unchanged
 * through the read-only TransformedImage property.
 */
using System;

using AT.Zalnelix.Pelmerel.Models;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document
{
    public class PictureTransformedEventArgs : EventArgs
    {
        private PelmerelImage transformedImage;

        public PictureTransformedEventArgs (PelmerelImage transformedImage)
        {
            this.transformedImage = transformedImage;
        }

        public PelmerelImage TransformedImage {
            get { return transformedImage; }
        }
    }
}
