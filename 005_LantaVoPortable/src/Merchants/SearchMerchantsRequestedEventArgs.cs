/*
 * Event payload carrying the search term for a merchant search request, set once at construction.
 */
using System;

namespace LantaVo.Portable.Merchants
{
    public class SearchMerchantsRequestedEventArgs : EventArgs
    {
        public string SearchTerm { get; private set; }

        public SearchMerchantsRequestedEventArgs(string searchTerm)
        {
            SearchTerm = searchTerm;
        }
    }
}
