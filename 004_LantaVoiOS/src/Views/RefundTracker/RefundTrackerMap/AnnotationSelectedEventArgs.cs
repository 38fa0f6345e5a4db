/*
 * Carries the map annotation that was selected, so a selection event can hand the chosen point to
 * its subscribers.
 */
using System;
using LantaVo.Portable.RefundTracker;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerMap
{
    public class AnnotationSelectedEventArgs : EventArgs
    {
        public PointLocationAnnotation Annotation { get; private set; }
        public AnnotationSelectedEventArgs(PointLocationAnnotation annotation)
        {
            Annotation = annotation;
        }
    }
}
