/*
 * Contract for ordering suggestion strings against the user's current input.
 */
using System.Collections.Generic;

namespace LantaVo.iOS.Views.Common.Controls.AutoComplete.Interfaces
{
	public interface ISortingAlghorithm
	{
		ICollection<string> DoSort(string userInput, ICollection<string> inputStrings);
	}
}
