/*
 * Keeps a list of TransactionInfo in a field and mirrors it as JSON in one file of the content
 * store; the constructor requires the encrypted store. Add loads the list lazily, drops any entry
 * whose DocId is already kept, and rewrites the whole file after each addition. Load reads the
 * file only while the list is null or empty. ClearCache deletes both the file and the list. A
 * missing or unreadable file makes loading yield null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Storage;
using Newtonsoft.Json;

namespace LantaVo.Portable.Services
{
    /// <summary>
    /// Keeps the traveller's transactions in memory and in an encrypted file, one entry a document id; the newer
    /// generation's counterpart of RefundTracker.Services.TransactionsRepository.
    /// </summary>
    public class TransactionsRepository : ITransactionsRepository
    {
        private const string TransactionsFileName = "TransactionInfos.json";

        private readonly IContentStore _contentStore;
        private readonly ITrackingService _trackingService;

        private List<TransactionInfo> _transactions;

        public TransactionsRepository(EncryptedContentStore contentStore, ITrackingService trackingService)
        {
            _contentStore = contentStore;
            _trackingService = trackingService;
        }

        public void Save(List<TransactionInfo> transactions)
        {
            // The list is serialised whole, and the caller's instance becomes the kept list, so
            // later changes the caller makes to it also change the kept list.
            _contentStore.Save(JsonConvert.SerializeObject(transactions), TransactionsFileName);
            _transactions = transactions;
        }

        /// <summary>
        /// Each item goes through the single Add, so every new item rewrites the file, and
        /// duplicates within the batch are dropped as well.
        /// </summary>
        public void Add(List<TransactionInfo> transactions)
        {
            foreach (var transaction in transactions)
            {
                Add(transaction);
            }
        }

        /// <summary>
        /// A transaction whose document id is already kept is ignored.
        /// </summary>
        public void Add(TransactionInfo transaction)
        {
            // Load may return null when the file is missing or unreadable. In that case an empty
            // list is started and saved on the first addition.
            _transactions ??= Load() ?? new List<TransactionInfo>();
            if (_transactions.Any(t => t.DocId == transaction.DocId))
                return;

            _transactions.Add(transaction);
            Save(_transactions);
        }

        public List<TransactionInfo> Load()
        {
            // An empty kept list counts as not loaded, so after an empty list is saved, each Load
            // reads the file again.
            if (_transactions == null || _transactions.Count == 0)
            {
                _transactions = TryLoadTransactions();
            }

            return _transactions;
        }

        public void ClearCache()
        {
            _contentStore.Delete(TransactionsFileName);
            _transactions = null;
        }

        private List<TransactionInfo> TryLoadTransactions()
        {
            try
            {
                return JsonConvert.DeserializeObject<List<TransactionInfo>>(_contentStore.Load(TransactionsFileName));
            }
            catch (System.IO.FileNotFoundException)
            {
                // A missing file is the normal state before the first save, so it is not tracked.
                return null;
            }
            catch (Exception ex)
            {
                // Any other failure, such as malformed JSON, is reported to tracking and then
                // treated like a missing file.
                _trackingService.TrackException($"TransactionsRepository :: TryLoadTransactions :: Error :: ({ex.Message})", false, ex);
                return null;
            }
        }
    }
}
