/*
 * Carries the Java Throwable given to OnTakePictureError as a plain value for handlers to inspect;
 * it is stored, never thrown.
 */
using System;

using Java.Lang;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document
{
    public class TakePictureErrorEventArgs : EventArgs
    {
        private Throwable error;

        public TakePictureErrorEventArgs (Throwable error)
        {
            this.error = error;
        }

        public Throwable Error {
            get { return error; }
        }
    }
}
