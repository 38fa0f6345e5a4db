/*
 * Fetches image bytes by URI through the injected client and keeps them in a bounded in-memory
 * cache shared by all callers. Get checks the cache under the lock and loads outside it, so a
 * network wait does not hold up other callers. It then inserts under the lock and evicts if the
 * cache has grown past its size. Each insertion takes the next value of a running counter, and
 * eviction removes the smallest counter. The earliest-inserted image therefore goes first, however
 * often it is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Api;

namespace LantaVo.Portable.Merchants
{
    public class ImageService
    {
        private readonly Dictionary<Uri, byte[]> imagesByUri = new Dictionary<Uri, byte[]>();
        /// <summary>
        /// Maps each insertion counter to its URI. It holds exactly the URIs in imagesByUri,
        /// because both dictionaries are added to and removed from together under the lock.
        /// </summary>
        private readonly Dictionary<long, Uri> imageRequestIndexes = new Dictionary<long, Uri>();
        private readonly object lockObject = new object();
        private readonly IImageLoadClient _client;
        private long _currentRequestIndex;
        private int _cacheSize;

        public ImageService(IImageLoadClient client, int cacheSize)
        {
            _client = client;
            _cacheSize = cacheSize;
        }

        async Task<byte[]> LoadImage(Uri imageUri)
        {
            try
            {
                return await _client.GetByteArrayAsync(imageUri);
            }
            catch (Exception)
            {
                // Any failure becomes null. Get stores that null like any other result, so later
                // calls for the same URI return null from the cache.
                return null;
            }
        }

        public async Task<byte[]> Get(Uri imageUri)
        {
            if (imageUri == null)
            {
                return null;
            }

            byte[] cachedImage;
            // This read is taken under the lock so it cannot race with a concurrent Add or Remove
            // from another caller.
            lock (lockObject)
            {
                if (imagesByUri.TryGetValue(imageUri, out cachedImage))
                {
                    return cachedImage;
                }
            }

            var image = await LoadImage(imageUri);
            lock (lockObject)
            {
                // Another caller may have loaded the same URI while this one awaited. The first to
                // insert wins, and this call still returns its own bytes without touching the
                // cache.
                if (!imagesByUri.ContainsKey(imageUri)) 
                {
                    imagesByUri.Add(imageUri, image);
                    imageRequestIndexes.Add(_currentRequestIndex, imageUri);
                    ++_currentRequestIndex;
                    ClearOldestImageFromCacheIfNeeded();
                }
            }

            return image;
        }

        void ClearOldestImageFromCacheIfNeeded()
        {
            // Example: with cacheSize 2, after loading A, B and C the count is 3, which exceeds 2,
            // so index 0 (A) is evicted. One removal per insertion keeps the count at cacheSize.
            if (imagesByUri.Count <= _cacheSize) return;

            var longMin = imageRequestIndexes.Keys.Min();
            var uri = imageRequestIndexes[longMin];
            imageRequestIndexes.Remove(longMin);
            imagesByUri.Remove(uri);
        }
    }
}
