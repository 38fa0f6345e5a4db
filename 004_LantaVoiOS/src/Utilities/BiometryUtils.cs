/*
 * Detects which biometric sensor can be used, asks the system to authenticate the device owner,
 * and picks a string key for the prompt text by sensor and purpose. Every call builds a fresh
 * LAContext, so the methods share no state and can be called in any order.
 */
using LocalAuthentication;
using UIKit;

namespace LantaVo.iOS.Utilities
{
	public static class BiometryUtils
	{
		public enum ActionType
		{
			SignIn,
			Setup
		}

		public static LABiometryType GetSupportedBiometryType()
		{
			LAContext context = new LAContext();
			Foundation.NSError authError;

			// When the biometrics-only policy cannot be evaluated, the result is None.
			if (context.CanEvaluatePolicy(LAPolicy.DeviceOwnerAuthenticationWithBiometrics, out authError))
			{
				// Before iOS 11 any usable sensor is reported as TouchId; from 11 on, anything
				// other than TouchId is reported as FaceId.
				if (UIDevice.CurrentDevice.CheckSystemVersion(11, 0))
				{
					if (context.BiometryType != LABiometryType.TouchId)
					{
						return LABiometryType.FaceId;
					}
					return LABiometryType.TouchId;
				}
				return LABiometryType.TouchId;
			}
			return LABiometryType.None;
		}

		public static void AuthenticateMe(string message, LAContextReplyHandler handler)
		{
			LAContext context = new LAContext();
			Foundation.NSError authError;

			// The owner policy allows the passcode as a fallback; if it cannot be evaluated, the
			// handler is never called.
			if (context.CanEvaluatePolicy(LAPolicy.DeviceOwnerAuthentication, out authError))
			{
				context.EvaluatePolicy(LAPolicy.DeviceOwnerAuthentication, message, handler);
			}
		}

		public static string GetMessage(LABiometryType biometryType, ActionType actionType)
		{
			switch (biometryType)
			{
				case LABiometryType.FaceId:
					switch (actionType)
					{
						case ActionType.SignIn:
							return "BiometryUtilsFaceIdSignIn";
						case ActionType.Setup:
							return "BiometryUtilsFaceIdSetup";
					}
					break;
				case LABiometryType.TouchId:
					switch (actionType)
					{
						case ActionType.SignIn:
							return "BiometryUtilsTouchIdSignIn";
						case ActionType.Setup:
							return "BiometryUtilsTouchIdSetup";
					}
					break;
			}
			// Any other sensor type, including None, falls through to this key.
			return "Not Found";
		}
	}
}
