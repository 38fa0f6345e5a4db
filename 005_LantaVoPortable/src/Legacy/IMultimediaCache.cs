/*
 * Saves images as byte arrays under a DocumentId and retrieves them by that id.
 */
using System.Collections.Generic;

using LantaVo.Portable.Identifiers;

namespace LantaVo.Portable.Legacy
{
    public interface IMultimediaCache
    {
        void Save(DocumentId docId, IEnumerable<byte[]> images);

        IEnumerable<byte[]> Retrieve(DocumentId documentId);
    }
}
