/*
 * Keeps refund documents as a lazily loaded in-memory list of groups that is backed by one JSON
 * file in the content store. The first read or write call loads the file. Reads flatten the groups
 * or search them by document id. Updates and removals change the cached list and then serialize
 * the whole list back to the same file. A load that fails with an I/O error is recorded, so that
 * Update does not overwrite the stored data with only the incoming groups.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker.Services;
using LantaVo.Portable.Storage;

namespace LantaVo.Portable.RefundTracker.Services
{
    public class RefundDocumentsFileRepository : IRefundDocumentsRepository
    {
        private const string RefundsFileName = "RefundDocuments.json";
        private readonly IContentStore _contentStore;
        private readonly ITrackingService _trackingService;
        private IList<GroupedRefundDocuments> _allGroupedRefundDocuments;
        /// <summary>
        /// Set by TryLoadRefundDocuments when the last load failed with an I/O error other than a
        /// missing file; Update checks it before writing.
        /// </summary>
        private bool _loadFailedTransiently;

        public RefundDocument SelectedRefundDocument { get; private set; }

        public RefundDocumentsFileRepository(EncryptedContentStore contentStore, ITrackingService trackingService)
        {
            _contentStore = contentStore;
            _trackingService = trackingService;
        }

        public IList<GroupedRefundDocuments> GetAllGroupedRefundDocuments()
        {
            // The load is retried on every call while the cache is still null, because a missing
            // or unreadable file leaves null behind.
            _allGroupedRefundDocuments ??= TryLoadRefundDocuments();
            return _allGroupedRefundDocuments;
        }

        public IList<RefundDocument> GetAllRefundDocuments()
        {
            _allGroupedRefundDocuments ??= TryLoadRefundDocuments();
            // Returns null when nothing is loaded; otherwise returns the documents of all groups
            // in group order as a new list.
            return _allGroupedRefundDocuments?.SelectMany(group => group.RefundDocuments)?.ToList();
        }

        public RefundDocument GetRefundDocument(string docId)
        {
            _allGroupedRefundDocuments ??= TryLoadRefundDocuments();
            return _allGroupedRefundDocuments?.SelectMany(group => group.RefundDocuments)?.FirstOrDefault(r => r.DocId == docId);
        }

        public void SetSelectedRefundDocument(RefundDocument selecteDocument)
        {
            SelectedRefundDocument = selecteDocument;
        }

        public void Save(IList<GroupedRefundDocuments> groupedRefundDocuments)
        {
            var json = JsonConvert.SerializeObject(groupedRefundDocuments);
            _contentStore.Save(json, RefundsFileName);
            // The cache now holds the caller's list object itself, so later changes the caller
            // makes to that list also show up in the cache.
            _allGroupedRefundDocuments = groupedRefundDocuments;
        }

        public void Update(IList<GroupedRefundDocuments> groupedRefundDocuments)
        {
            _allGroupedRefundDocuments ??= TryLoadRefundDocuments();
            // A null or empty input changes nothing and writes nothing.
            if (groupedRefundDocuments != null && groupedRefundDocuments.Count > 0)
            {
                // Only an I/O failure blocks the write. A missing file (FileNotFoundException is
                // caught first, so the flag stays false) or a JSON error lets a fresh list be
                // built from the incoming groups alone.
                if (_allGroupedRefundDocuments == null && _loadFailedTransiently)
                {
                    throw new IOException("Stored refund documents could not be read.");
                }
                foreach (var group in groupedRefundDocuments)
                {
                    var updated = UpdateRefundDocuments(group);
                    // While the cache is null, UpdateRefundDocuments finds no match and returns
                    // false, so the group is appended to the new list.
                    if (_allGroupedRefundDocuments == null)
                    {
                        _allGroupedRefundDocuments = new List<GroupedRefundDocuments>();
                    }
                    if (!updated)
                    {
                        _allGroupedRefundDocuments.Add(group);
                    }
                }
                Save(_allGroupedRefundDocuments);
            }
        }

        public void Save()
        {
            var json = JsonConvert.SerializeObject(_allGroupedRefundDocuments);
            _contentStore.Save(json, RefundsFileName);
        }

        public void UpdateRefundDocument(RefundDocument refundDocument)
        {
            var doc = GetRefundDocument(refundDocument.DocId);
        }

        public void ClearCache()
        {
            _allGroupedRefundDocuments = null;
            // The file is deleted as well, so the next read finds nothing stored instead of
            // reloading old data.
            _contentStore.Delete(RefundsFileName);
        }

        public void RemoveFromCache(string docId)
        {
            _allGroupedRefundDocuments ??= TryLoadRefundDocuments();
            // The document is removed from its group's list in place; the group stays even when it
            // becomes empty, and the file is written only when the document was found.
            var groupBy = GetGroupBy(docId);
            if (groupBy != null)
            {
                var refundDocument = groupBy.RefundDocuments.FirstOrDefault(r => r.DocId == docId);
                var indexAt = _allGroupedRefundDocuments?.IndexOf(groupBy);
                if (refundDocument != null)
                {
                    groupBy.RefundDocuments.Remove(refundDocument);
                    if (indexAt != null && indexAt < _allGroupedRefundDocuments?.Count)
                    {
                        _allGroupedRefundDocuments[indexAt.Value] = groupBy;
                        Save(_allGroupedRefundDocuments);
                    }
                }
            }
        }

        /// <summary>
        /// Checks the incoming ids in order. The first id found in an existing group makes the
        /// incoming group replace that whole group. For example, stored {A,B} with incoming {B,C}
        /// becomes {B,C}, so A is dropped. Returns false when no id matches.
        /// </summary>
        private bool UpdateRefundDocuments(GroupedRefundDocuments groupedRefDoc)
        {
            var docIds = groupedRefDoc.RefundDocuments.Select(r => r.DocId).ToList();
            foreach (var id in docIds)
            {
                var groupBy = GetGroupBy(id);
                if (groupBy != null)
                {
                    var indexAt = _allGroupedRefundDocuments?.IndexOf(groupBy);
                    if (indexAt != null && indexAt < _allGroupedRefundDocuments?.Count)
                    {
                        _allGroupedRefundDocuments[indexAt.Value] = groupedRefDoc;
                        return true;
                    }
                }
            }
            return false;
        }

        private List<GroupedRefundDocuments> TryLoadRefundDocuments()
        {
            // Reset on every attempt so that the flag describes only the latest load.
            _loadFailedTransiently = false;
            try
            {
                return JsonConvert.DeserializeObject<List<GroupedRefundDocuments>>(_contentStore.Load(RefundsFileName));
            }
            catch (FileNotFoundException)
            {
                return null;
            }
            catch (Exception ex)
            {
                _trackingService.TrackException($"RefundDocumentsFileRepository loadingh failed with: ({ex.Message})", false, ex);
                // Only IOException sets the flag; a JSON parse error leaves it false, so Update
                // may replace the unreadable contents.
                _loadFailedTransiently = ex is IOException;
                return null;
            }
        }

        private GroupedRefundDocuments GetGroupBy(string docId)
        {
            // Returns the first group whose documents include docId, or null when the cache is
            // null, empty or has no match.
            return _allGroupedRefundDocuments != null &&
                          _allGroupedRefundDocuments.Any() ?
                    _allGroupedRefundDocuments.Where(g => g.RefundDocuments.Select(r => r.DocId).Contains(docId)).FirstOrDefault() :
                    null;
        }
    }
}
