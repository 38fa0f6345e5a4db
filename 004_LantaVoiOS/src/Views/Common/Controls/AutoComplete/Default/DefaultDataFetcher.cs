/*
 * Serves a fixed suggestion list: PerformFetch passes the stored collection, unfiltered, straight
 * to the completion handler and finishes synchronously, since the method has no await.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LantaVo.iOS.Views.Common.Controls.AutoComplete.Interfaces;

namespace LantaVo.iOS.Views.Common.Controls.AutoComplete.Default
{
    public class DefaultDataFetcher : IDataFetcher
    {
        private readonly ICollection<string> _unsortedData;

        /// <summary>
        /// The collection is kept by reference, so later changes to it appear in the next fetch.
        /// </summary>
        public DefaultDataFetcher(ICollection<string> unsortedData)
        {
            _unsortedData = unsortedData;
        }

        public async Task PerformFetch(AutoComplete.AutoCompleteTextField textfield, Action<ICollection<string>> completionHandler)
        {
            completionHandler(_unsortedData);
        }
    }
}
