/*
 * Caches refund documents as JSON in an encrypted content store and in an in-memory list, which is
 * loaded lazily from the store on the first Load or Add. Save writes the file and replaces the
 * list, Add appends documents whose DocId is not yet held and rewrites the file, and ClearCache
 * deletes both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Storage;
using Newtonsoft.Json;

namespace LantaVo.Portable.RefundTracker.Services
{
    public class TransactionsRepository: ITransactionsRepository
    {
        const string TransactionsFileName = "Transactions.json";
        const string OldCacheFileName = "RefundDocuments.json";

        private readonly IContentStore _contentStore;      
        private readonly ITrackingService _trackingService;

        /// <summary>
        /// Null until first loaded or saved, and again after ClearCache.
        /// </summary>
        List<RefundDocument> _transactions;
        TransactionsComparer _comparer = new TransactionsComparer();
            
        public TransactionsRepository(EncryptedContentStore contentStore, ITrackingService trackingService)
        {
            _contentStore = contentStore;   
            _trackingService = trackingService;     
        }

        public void Save(List<RefundDocument> transactions)
        {
            string json = JsonConvert.SerializeObject(transactions);
            _contentStore.Save(json, TransactionsFileName);
            _transactions = transactions;
        }

        public void Add(List<RefundDocument> transactions)
        {
            foreach (var t in transactions)
            {
                Add(t);
            }
        }

        public void Add(RefundDocument transaction)
        {
            if (_transactions == null)
            {
                // Loads the file first so that the rewrite below keeps what is already stored
                // instead of saving only the new item.
                _transactions = TryLoadTransactions() ?? new List<RefundDocument>();
            }

            // Duplicates by DocId are dropped without a write.
            if (_transactions.Contains(transaction, _comparer))
            {
                return;
            }

            _transactions.Add(transaction);
            Save(_transactions);
        }       

        public List<RefundDocument> Load()
        {
            // An empty list is reloaded from the store too; the result is null when the file is
            // missing or unreadable.
            if (_transactions == null || _transactions.Count == 0)
            {
                _transactions = TryLoadTransactions();
            }

            return _transactions;
        }

        /// <summary>
        /// Removes the file and the list held in memory.
        /// </summary>
        public void ClearCache()
        {
            _contentStore.Delete(TransactionsFileName);
            _transactions = null;
        }

        /// <summary>
        /// A missing file returns null silently; any other failure, such as bad JSON, is tracked
        /// and also returns null.
        /// </summary>
        private List<RefundDocument> TryLoadTransactions()
        {
            try
            {
                return JsonConvert.DeserializeObject<List<RefundDocument>>(_contentStore.Load(TransactionsFileName));
            }
            catch (System.IO.FileNotFoundException)
            {
                return null;
            }
            catch (Exception ex)
            {
                _trackingService.TrackException(string.Format("TransactionsFileRepository :: TryLoadTransactions :: Error :: ({0})", ex.Message), false, ex);
                return null;
            }
        }
    }

    public class TransactionsComparer : IEqualityComparer<RefundDocument>
    {
        /// <summary>
        /// Two documents are equal when their DocId strings match, whatever their other fields
        /// hold.
        /// </summary>
        public bool Equals(RefundDocument t1, RefundDocument t2)
        {
            return t1.DocId == t2.DocId;
        }

        public int GetHashCode(RefundDocument transaction)
        {
            return transaction.GetHashCode();
        }
    }
}
