/*
 * Carries the name and final value of a text field whose editing has ended, on top of the
 * field-name event data.
 */
namespace LantaVo.Portable.Onboarding
{
	public class TextFieldEditingEndedEventArgs : TrackFieldEventArgs
	{
		public string TextFieldValue { get; set; }

	    public TextFieldEditingEndedEventArgs(string textFieldName, string textFieldValue)
			: base(textFieldName)
		{
			this.TextFieldValue = textFieldValue;
		}
	}
}
