using System.Threading.Tasks;
using LantaVo.Portable.Models.PaymentTarget;
using LantaVo.Portable.Services;
using LantaVo.Portable.Services.Travellers;

namespace LantaVo.Portable.Strategies;

/// <summary>
/// Assigns a refund payment target to the member and keeps the locally stored traveller in step
/// with the server.
/// </summary>
public class MarsV2PaymentStrategy : IPaymentStrategy
{
    private readonly IMarsService _marsService;
    private readonly ITravellerRepository _travellerRepository;
    private readonly ITravellerService _travellerService;

    public MarsV2PaymentStrategy(
        IMarsService marsService,
        ITravellerRepository travellerRepository,
        ITravellerService travellerService)
    {
        _marsService = marsService;
        _travellerRepository = travellerRepository;
        _travellerService = travellerService;
    }

    public async Task<bool> ChangeRefundTargetToTraveller(
        PaymentStrategyInfo paymentStrategyInfo)
    {
        // Need to get logged in user's profile in order to save it to local repository
        // when it gets changed. This is so the settlement details can be kept
        // up-to-date after making changes until next login / app initiation
        var currentTraveller = _travellerRepository.Load();

        // For non-card payment types the caller's Ncid is assigned as given.
        var ncid = paymentStrategyInfo.Ncid;

        // Payment card target must be created before assigning
        if (paymentStrategyInfo.PaymentType == PaymentTypes.PaymentCard)
        {
            var paymentTargetResponse = await _marsService.AddOrRetrievePaymentTarget(
                new PostPaymentTargetRequest
                {
                    Number = paymentStrategyInfo.EncryptedCardNumber,
                    ExpiryMonth = paymentStrategyInfo.CardExpiryMonth,
                    ExpiryYear = paymentStrategyInfo.CardExpiryYear,
                    Type = PaymentTypes.PaymentCard.ToString()
                });

            // A null response means the card target could not be created, so nothing is assigned.
            if (paymentTargetResponse == null)
            {
                return false;
            }

            // The card target's own Ncid replaces the caller's value before assignment.
            ncid = paymentTargetResponse.Ncid;
        }

        var updatedSuccessfully = await _marsService.AssignPaymentTargetToMember(ncid);

        // On a failed assignment the local repository is left untouched, so it never shows a
        // target the server rejected.
        if (!updatedSuccessfully)
        {
            return false;
        }

        // Update the traveller in the local repository only after POST has been successful
        var traveller = await _travellerService.UpdateTravellerInCacheAsync(currentTraveller);

        // Verifications are re-fetched so the saved traveller carries the state current after the
        // change.
        var verifications = await _marsService.GetVerificationsAsync();

        // Save the changed traveller with the verifications response 
        _travellerRepository.Save(traveller, verifications);

        return updatedSuccessfully;
    }

    /// <summary>
    /// Asks the server for an existing or new payment target by login id and type, without card
    /// details.
    /// </summary>
    public async Task<PostPaymentTargetResponse> GetUserPaymentInfo(
        PaymentStrategyInfo paymentStrategyInfo)
    {
        return await _marsService.AddOrRetrievePaymentTarget(
            new PostPaymentTargetRequest
            {
                LoginId = paymentStrategyInfo.LoginId,
                Type = paymentStrategyInfo.PaymentType.ToString()
            });
    }
}
