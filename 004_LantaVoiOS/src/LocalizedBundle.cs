/*
 * Answers localized-string lookups from a replacement bundle once LoadNewBundle has supplied one,
 * and otherwise from the bundle given at construction.
 */
using Foundation;

namespace LantaVo.iOS
{
	public class LocalizedBundle: NSBundle
	{
		readonly NSBundle _mainBundle;

		NSBundle _bundle;

		public LocalizedBundle(NSBundle bundle)
		{
			_mainBundle = bundle;
		}

		public override NSString GetLocalizedString(NSString key, NSString value, NSString table)
		{
			if (_bundle != null)
			{
				return _bundle.GetLocalizedString (key, value, table);	
			}

			return _mainBundle.GetLocalizedString (key, value, table);
		}

		public void LoadNewBundle(NSBundle bundle)
		{
			_bundle = bundle;
		}
	}
}
