/*
 * Carries the IdScanResult passed to a result callback, set once in the constructor and exposed
 * read-only through P0.
 */
using System;

namespace IO.Pelmerel.Xamarin.Support.Plugins.ID
{
	public class IdResultEventArgs : global::System.EventArgs
	{

		public IdResultEventArgs (global::IO.Pelmerel.Xamarin.Support.Plugins.ID.IdScanResult p0)
		{
			this.p0 = p0;
		}

		global::IO.Pelmerel.Xamarin.Support.Plugins.ID.IdScanResult p0;
		public global::IO.Pelmerel.Xamarin.Support.Plugins.ID.IdScanResult P0 {
			get { return p0; }
		}
	}
}
