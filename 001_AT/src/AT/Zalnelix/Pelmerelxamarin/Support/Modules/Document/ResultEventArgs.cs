/*
 * Holds the DocumentResult that OnResult receives. It is set once by the constructor and read back
 * through ScanResult, which has no setter.
 */
using System;

using Android.Graphics;
using AT.Zalnelix.Pelmerel.Models;
using Java.Lang;
using Java.Util;
using AT.Zalnelix.Pelmerel.Modules.Document;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document
{
    public class ResultEventArgs : EventArgs
    {
        private DocumentResult scanResult;

        public ResultEventArgs (DocumentResult scanResult)
        {
            this.scanResult = scanResult;
        }

        public DocumentResult ScanResult {
            get { return scanResult; }
        }
    }
}
