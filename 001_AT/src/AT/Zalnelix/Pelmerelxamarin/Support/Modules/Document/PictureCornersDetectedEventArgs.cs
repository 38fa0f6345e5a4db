/*
 * Holds the full frame image and the corner points that the listener's OnPictureCornersDetected
 * callback receives. The constructor sets both once and they are exposed read-only, so a handler
 * cannot replace them.
 */
using System;
using System.Collections.Generic;

using Android.Graphics;
using AT.Zalnelix.Pelmerel.Models;
using Java.Lang;
using Java.Util;
using AT.Zalnelix.Pelmerel.Modules.Document;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document
{
    public class PictureCornersDetectedEventArgs : EventArgs
    {
        private PelmerelImage fullFrame;
        private IList<PointF> corners;

        public PictureCornersDetectedEventArgs (PelmerelImage fullFrame, IList<PointF> corners)
        {
            this.fullFrame = fullFrame;
            this.corners = corners;
        }

        public PelmerelImage FullFrame {
            get { return fullFrame; }
        }

        public IList<PointF> Corners {
            get { return corners; }
        }
    }
}
