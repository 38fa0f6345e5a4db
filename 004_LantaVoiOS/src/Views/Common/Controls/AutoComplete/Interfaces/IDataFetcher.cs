/*
 * Contract for fetching autocomplete suggestions for a text field and delivering them to a
 * completion callback.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LantaVo.iOS.Views.Common.Controls.AutoComplete.Interfaces
{
	public interface IDataFetcher
	{
		Task PerformFetch(AutoCompleteTextField textField, Action<ICollection<string>> completionHandler);
	}
}
