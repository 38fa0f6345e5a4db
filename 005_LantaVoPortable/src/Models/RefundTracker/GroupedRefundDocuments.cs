/*
 * Refund documents grouped under one currency name, with a decimal total for that group.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.Models.RefundTracker
{
    public class GroupedRefundDocuments
    {
        public string CurrencyName { get; set; }

        public decimal CurrencyTotal { get; set; }

        public List<RefundDocument> RefundDocuments { get; set; }
    }
}
