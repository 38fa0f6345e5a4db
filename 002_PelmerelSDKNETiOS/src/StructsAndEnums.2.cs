/*
 * Enum values the binding passes to and from native code; [Native] with a ulong base gives each
 * enum the platform's native unsigned integer size, and the numbers must match the native
 * library's, since only the number crosses over.
 */
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS
{
	[Native]
	public enum ALCaptureViewResolution : ulong
	{
		ALCaptureViewResolution1080 = 0,
		ALCaptureViewResolution720 = 1,
		ALCaptureViewResolution480 = 2
	}

	[Native]
	public enum ALCompositeProcessingMode : ulong
	{
		Sequential = 0,
		Parallel = 1
	}

	[Native]
	public enum ALCutoutAlignment : ulong
	{
		Top = 0,
		TopHalf = 1,
		Center = 2,
		BottomHalf = 3,
		Bottom = 4
	}

	[Native]
	public enum ALCutoutAnimationStyle : ulong
	{
		None = 0,
		Fade = 1,
		Zoom = 2
	}

	[Native]
	public enum ALFeedbackAnimationStyle : ulong
	{
		TraverseSingle = 0,
		TraverseMulti = 1,
		Kitt = 2,
		Blink = 3,
		Resize = 4,
		Pulse = 5,
		PulseRandom = 6,
		None = 7
	}

	[Native]
	public enum ALFlashAlignment : ulong
	{
		Top = 0,
		TopLeft = 1,
		TopRight = 2,
		Bottom = 3,
		BottomLeft = 4,
		BottomRight = 5
	}

	[Native]
	public enum ALFlashMode : ulong
	{
		Manual = 0,
		None = 1,
		Auto = 2,
		ManualOff = 3,
		ManualOn = 4
	}

	[Native]
	public enum ALPictureResolution : ulong
	{
		None = 0,
		Highest = 1,
		/// <summary>
		/// Numbering differs from ALCaptureViewResolution: 1080 is 2 here but 0 there, so convert
		/// by name, not by casting.
		/// </summary>
		ALPictureResolution1080 = 2,
		ALPictureResolution720 = 3,
		ALPictureResolution480 = 4
	}

	[Native]
	public enum ALScanFeedbackStyle : ulong
	{
		Rect = 0,
		ContourRect = 1,
		/// <summary>
		/// ContourRect, ContourUnderline and ContourPoint all equal 1, so they compare equal and a
		/// stored value cannot tell them apart.
		/// </summary>
		ContourUnderline = 1,
		ContourPoint = 1,
		AnimatedRect = 2,
		None = 3
	}
}
