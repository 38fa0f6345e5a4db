/*
 * Packages what the listener's OnDocumentOutlineDetected callback receives, the corner points and
 * a validity flag, together with a Handled flag. Only Handled can change after construction; the
 * other two values are read-only.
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

    public class DocumentOutlineDetectedEventArgs : EventArgs
    {
        private bool handled;
        private IList<PointF> corners;
        private bool documentShapeAndBrightnessValid;

        public DocumentOutlineDetectedEventArgs (bool handled, IList<PointF> corners, bool documentShapeAndBrightnessValid)
        {
            this.handled = handled;
            this.corners = corners;
            this.documentShapeAndBrightnessValid = documentShapeAndBrightnessValid;
        }

        /// <summary>
        /// Handled is the one settable member, so a handler can change it after the object is
        /// built; the constructor supplies only its starting value.
        /// </summary>
        public bool Handled {
            get { return handled; }
            set { handled = value; }
        }

        public IList<PointF> Corners {
            get { return corners; }
        }

        public bool DocumentShapeAndBrightnessValid {
            get { return documentShapeAndBrightnessValid; }
        }
    }
}
