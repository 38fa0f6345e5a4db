/*
 * Stores refund documents as transactions: Save takes a whole list, Add accepts one document or a
 * list, and Load returns a list.
 */
using System.Collections.Generic;
using LantaVo.Portable.Models.RefundTracker;

namespace LantaVo.Portable.RefundTracker.Services
{
    public interface ITransactionsRepository
    {
        void Save(List<RefundDocument> transactions);
        void Add(List<RefundDocument> transactions);
        void Add(RefundDocument transaction);
        List<RefundDocument> Load();
        void ClearCache();
    }
}
