/*
 * Native-sized unsigned enums exchanged with the native side, whose members count up from zero in
 * declaration order.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS {

	[Serializable]
	[Native]
	public enum ALCompassSimplePosition : ulong {
		Top,
		Right,
		Bottom,
		Left,
		TopLeft,
		BottomRight,
		BottomLeft,
		TopRight,
		None,
		Custom,
	}

	[Serializable]
	[Native]
	public enum ALCompositeProcessingMode : ulong {
		OneAndOne,
		NAndOne,
	}
}
