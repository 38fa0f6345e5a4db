/*
 * Holds shared layout measurements and reads the device's hardware model through the C
 * sysctlbyname call. Margins and card sizes are fixed. The close-button paddings scale with the
 * main screen's bounds, computed once at type initialization.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using LantaVo.iOS.Utilities.Extensions;
using UIKit;

namespace LantaVo.iOS.Statics
{
	public static class Layout
	{
		#region DLL Import

		[DllImport("/usr/lib/libSystem.dylib", EntryPoint = "sysctlbyname")]
		internal static extern int sysctlbyname([MarshalAs(UnmanagedType.LPStr)] string property, IntPtr output, IntPtr oldLen, IntPtr newp, uint newlen);


		public static string DeviceType
		{
			get
			{
				return GetSystemProperty("hw.machine");
			}
		}

		private static string GetSystemProperty(string property)
		{
			// A two-call pattern: the first call passes no output buffer and only writes the
			// required byte length into lengthPtr. That length sizes the buffer the second call
			// fills with a null-terminated string, and both allocations are freed before
			// returning.
			var lengthPtr = Marshal.AllocHGlobal(IntPtr.Size);
			sysctlbyname(property, IntPtr.Zero, lengthPtr, IntPtr.Zero, 0);
			var machinePtr = Marshal.AllocHGlobal(Marshal.ReadIntPtr(lengthPtr));
			sysctlbyname(property, machinePtr, lengthPtr, IntPtr.Zero, 0);
			var value = Marshal.PtrToStringAnsi(machinePtr);
			Marshal.FreeHGlobal(machinePtr);
			Marshal.FreeHGlobal(lengthPtr);
			return value;
		}

		#endregion

		public static readonly float ButtonStandardHeight = 50;
		public static readonly float ConstraintMargin = 16f;
		public static readonly float ConstraintDoubleMargin = ConstraintMargin * 2;
		/// <summary>
		/// Example: a screen 800 points tall gives 48 top padding, and 400 wide gives 2.4 left
		/// padding.
		/// </summary>
		public static readonly NFloat CloseButtonTopPadding = UIScreen.MainScreen.Bounds.Size.Height * 0.06f;
		public static readonly NFloat CloseButtonLeftPadding = UIScreen.MainScreen.Bounds.Size.Width * 0.006f;

		public static readonly float CardHeight = 95f;
		public static readonly float CardWidth = 280f;
		public static readonly float CardHorizontalPadding = 10f;
		public static readonly float CardBottomPadding = 15f;
	}
}
