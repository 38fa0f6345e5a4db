/*
 * Parses a response into grouped refund documents, or fills in an existing RefundDocument's detail
 * from a response; the second returns void, so it changes the passed document in place.
 */
using System.Collections.Generic;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.RefundTracker;

namespace LantaVo.Portable.RefundTracker.Services
{
    public interface ITripResponseParser
    {
        IList<GroupedRefundDocuments> ParseListGroupedRefundDocumentsDto(string responseContent);

        void UpdateRefundDocumentDetailWithResponseDto(string responseContent, RefundDocument refundDocument);
    }
}
