/*
 * Event data holding only the name of a field, for field-tracking events.
 */
namespace LantaVo.Portable.Onboarding
{
	using System;

	public class TrackFieldEventArgs : EventArgs
	{
		public string FieldName { get; set; }

	    public TrackFieldEventArgs(string fieldName)
		{
			this.FieldName = fieldName;
		}
	}
}
