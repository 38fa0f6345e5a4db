/*
 * Event payload carrying the merchant view model the user selected, set once at construction.
 */
using System;

namespace LantaVo.Portable.Merchants
{
    public class MerchantSelectedEventArgs : EventArgs
    {
        public MerchantViewModel Merchant { get; private set; }

        public MerchantSelectedEventArgs(MerchantViewModel merchant)
        {
            Merchant = merchant;
        }
    }
}
