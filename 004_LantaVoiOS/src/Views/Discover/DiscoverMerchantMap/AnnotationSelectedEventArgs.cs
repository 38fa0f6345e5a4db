/*
 * Carries the merchant annotation chosen on the map when the map delegate raises its selection
 * event.
 */
using System;

namespace LantaVo.iOS.Views.Discover.DiscoverMerchantMap
{
    public class AnnotationSelectedEventArgs : EventArgs
    {
        public AnnotationSelectedEventArgs(MerchantLocationAnnotation annotation)
        {
            Annotation = annotation;
        }

        public MerchantLocationAnnotation Annotation { get; private set; }
    }
}
