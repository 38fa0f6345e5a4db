/*
 * Lets a native delegate object that has no managed class be used as an IALScanViewDelegate
 * through its handle.
 */
using ObjCRuntime;
using Foundation;

#nullable enable

namespace Pelmerel.SDK.NET.iOS {
	internal sealed class ALScanViewDelegateWrapper : BaseWrapper, IALScanViewDelegate {
		[Preserve (Conditional = true)]
		public ALScanViewDelegateWrapper (NativeHandle handle, bool owns)
			: base (handle, owns)
		{
		}
	}
}
