/*
 * Logger for the image-loading library that writes debug and error messages to the console,
 * appending exception text on a new line.
 */
using System;
using FFImageLoading.Helpers;

namespace LantaVo.iOS.Utilities
{
	public class MiniLogger : IMiniLogger
	{
		public void Debug(string message)
		{
			Console.WriteLine(message);
		}

		public void Error(string errorMessage)
		{
			Console.WriteLine(errorMessage);
		}

		public void Error(string errorMessage, Exception ex)
		{
			Error(errorMessage + Environment.NewLine + ex.ToString());
		}
	}
}
