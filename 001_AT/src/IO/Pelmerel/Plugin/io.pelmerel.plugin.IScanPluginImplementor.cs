/*
 * Carries a scan result, held as a generic Java object, to managed event handlers through the
 * read-only Result property.
 */
using System;

using Android.Runtime;

namespace IO.Pelmerel.Plugin
{
	public class ScanResultEventArgs : global::System.EventArgs
	{
		public ScanResultEventArgs (global::Java.Lang.Object result)
		{
			this.result = result;
		}

		global::Java.Lang.Object result;
		public global::Java.Lang.Object Result {
			get { return result; }
		}
	}
}
