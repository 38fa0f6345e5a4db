/*
 * Bundles transactions under one currency name with a decimal total, which the caller sets rather
 * than computing it from the list.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.Models.RefundTracker;

public class GroupedTransactions
{
    public string CurrencyName { get; set; }             
    public decimal CurrencyTotal { get; set; }           
    public List<TransactionInfo> Transactions { get; set; }  
}
