/*
 * Filters rather than orders: keeps the input strings that begin with the user's text, ignoring
 * case, in their original order; e.g. "ma" keeps "Madrid" and "MALTA" and drops "Amman".
 */
using System;
using System.Collections.Generic;
using LantaVo.iOS.Views.Common.Controls.AutoComplete.Interfaces;

namespace LantaVo.iOS.Views.Common.Controls.AutoComplete.Default
{
    public class DefaultSortingAlgorithm : ISortingAlghorithm
    {
        public DefaultSortingAlgorithm()
        {
        }

        public ICollection<string> DoSort(string userInput, ICollection<string> inputStrings)
        {
            var sortedArray = new List<string>();

            foreach (var item in inputStrings)
            {
                // An empty userInput matches every item, so all suggestions are returned.
                if (item.StartsWith(userInput, StringComparison.OrdinalIgnoreCase))
                {
                    sortedArray.Add(item);
                }
            }

            return sortedArray;
        }
    }
}
