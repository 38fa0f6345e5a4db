/*
 * Stores transaction lists: full replacement, appending one or many, loading, and cache clearing.
 */
using System.Collections.Generic;
using LantaVo.Portable.Models.RefundTracker;

namespace LantaVo.Portable.Services
{
	public interface ITransactionsRepository
	{
		void Save(List<TransactionInfo> transactions);
		void Add(List<TransactionInfo> transactions);
		void Add(TransactionInfo transaction);
		List<TransactionInfo> Load();
		void ClearCache();
	}
}
