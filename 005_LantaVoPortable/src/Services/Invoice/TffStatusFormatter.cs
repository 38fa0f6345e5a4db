/*
 * Chooses the status text shown for an invoice. The default is the localized in-progress string.
 * The fixed text "Action needed" replaces it only when three things hold: the invoice has
 * rejection reasons, the TFF status is "CorrectionRequired", and the invoice's reference is not
 * among the local cache's corrected references.
 */
using System.Linq;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Storage;

namespace LantaVo.Portable.Services.Invoice;

public class TffStatusFormatter : ITffStatusFormatter
{
    private readonly IResourceService _resourceService;
    private readonly ILocalCache _localCache;

    public TffStatusFormatter(IResourceService resourceService, ILocalCache localCache)
    {
        _resourceService = resourceService;
        _localCache = localCache;
    }

    public string FormatSubformStatus(RequestedTffInvoice invoice, RequestedTff requestedTff)
    {
        var status = _resourceService.GetString("TffStatusInProgress");

        if (invoice.RejectionReasons?.Any() == true && requestedTff.Status == "CorrectionRequired")
        {
            if (!_localCache.CorrectedInvoiceReferences.Contains(invoice.Reference.Value))
            {
                status = "Action needed";
            }
        }

        return status;
    }
}
