using System;
using Android.Runtime;
using AT.Zalnelix.Pelmerel.Models;

namespace AT.Zalnelix.Pelmerel
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='at.zalnelix.pelmerel']/interface[@name='ImageProvider']"
    [Register("at/zalnelix/pelmerel/ImageProvider", "", "AT.Zalnelix.Pelmerel.IImageProviderInvoker")]
    public partial interface IImageProvider : IDisposable, IJavaObject
    {
        /// <summary>
        /// Bound to Java hasNewImage with JNI signature ()Z, so it returns a Java boolean. The
        /// connector string must match a handler method on IImageProviderInvoker.
        /// </summary>
        bool HasNewImage {
            // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel']/interface[@name='ImageProvider']/method[@name='hasNewImage' and count(parameter)=0]"
            [Register("hasNewImage", "()Z", "GetHasNewImageHandler:AT.Zalnelix.Pelmerel.IImageProviderInvoker, ZendaVik.Droid")]
            get;
        }

        /// <summary>
        /// Maps to getNewImage, whose signature returns PelmerelImage, so the C# type must stay that
        /// bound class.
        /// </summary>
        PelmerelImage NewImage {
            // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel']/interface[@name='ImageProvider']/method[@name='getNewImage' and count(parameter)=0]"
            [Register("getNewImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;", "GetGetNewImageHandler:AT.Zalnelix.Pelmerel.IImageProviderInvoker, ZendaVik.Droid")]
            get;
        }

    }
}
