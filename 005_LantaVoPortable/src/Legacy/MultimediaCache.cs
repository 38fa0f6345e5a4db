using System.Collections.Generic;

using LantaVo.Portable.Identifiers;

namespace LantaVo.Portable.Legacy
{
    /// <summary>
    /// Keeps the images of each document in memory for the app's run; a document not kept gives null.
    /// </summary>
    public class MultimediaCache : IMultimediaCache
    {
        private readonly Dictionary<DocumentId, IEnumerable<byte[]>> _images = new Dictionary<DocumentId, IEnumerable<byte[]>>();

        public void Save(DocumentId docId, IEnumerable<byte[]> images)
        {
            _images[docId] = images;
        }

        public IEnumerable<byte[]> Retrieve(DocumentId documentId)
        {
            return _images.TryGetValue(documentId, out var images) ? images : null;
        }
    }
}
