/*
 * Requests correction of a tax free form through the Mars service once the stored traveller's
 * verifications pass and the form reports correction as available, then clears the cached
 * corrected references on success.
 */
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Services;
using LantaVo.Portable.Services.Invoice;
using LantaVo.Portable.Services.Travellers;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Strategies;

public sealed class TffStrategy : ITffStrategy
{
    private readonly IMarsService _marsService;
    private readonly ILocalCache _localCache;
    private readonly ITravellerRepository _travellerRepository;

    public TffStrategy(
        IMarsService marsService,
        ITravellerRepository travellerRepository,
        ILocalCache localCache)
    {
        _marsService = marsService;
        _localCache = localCache;
        _travellerRepository = travellerRepository;
    }

    public async Task<bool?> CorrectForm(RequestedTff taxFreeForm)
    {
        var travellerInfo = _travellerRepository.Load();

        var areTravellerVerificationsReady = Check(travellerInfo.Verifications) && Check(travellerInfo.Document.Verifications);

        if (areTravellerVerificationsReady && taxFreeForm.GetCorrectionAvailability(_localCache))
        {
            var correctionSucceeded = await _marsService.CorrectInvoiceCandidateAsync(taxFreeForm.Reference);

            if (correctionSucceeded)
            {
                _localCache.CorrectedInvoiceReferences.Clear();
            }

            return correctionSucceeded;
        }

        // Null means the correction was not attempted, unlike false, which means the service call
        // reported failure.
        return null;
    }

    /// <summary>
    /// Check passes when the list is null or every item has Status true: null?.All gives null, and
    /// null != false is true; an empty list also passes, since All is true for it.
    /// </summary>
    private static bool Check<T>(System.Collections.Generic.List<T> verifications) where T : Models.AccountVerification.Verification
    {
        return verifications?.All(r => r.Status) != false;
    }
}
