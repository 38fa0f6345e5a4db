/*
 * Builds FluentValidation rules for a traveller's residential address and proof of residence. For
 * B2C travellers, country, first address line and town are required, and the proof-of-residence
 * image type and multimedia id are also required when the travel document's country matches a
 * value in the EU country list. For every traveller, a multimedia id is required once an image
 * type is set, and a verification reason with code V_010 fails validation.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using FluentValidation;
using LantaVo.Portable.Models.AccountVerification;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Storage;

namespace LantaVo.Portable.Services.Validators;

public class TravellerAddressValidator : TravellerValidatorBase<Traveller>, ITravellerAddressValidator
{
    public TravellerAddressValidator(IOnlineResourceService onlineResourceService)
    {
        When(traveller => traveller.IsB2C, () =>
        {
            // Waits on the async fetch while the constructor runs. Both EU-country conditions
            // below reuse this one list, so it is read once per validator instance, not on each
            // validation.
            var euCountries = Task.Run(async () => await onlineResourceService.GetEuCounties()).GetAwaiter().GetResult();
            
            RuleFor(traveller => traveller.ResidentialAddress.ProofOfResidenceImageType)
                .NotEmpty()
                .When(traveller => euCountries.Any(x => x.Value == traveller.Document?.Country))
                .WithErrorCode("ProofOfResidenceDocumentumType");
            
            RuleFor(traveller => traveller.ResidentialAddress.ProofOfResidenceMultimediaId)
                .NotEmpty()
                .When(traveller => euCountries.Any(x => x.Value == traveller.Document?.Country))
                .WithErrorCode("ProofOfResidenceDocumentumImage");
            
            RuleFor(traveller => traveller.ResidentialAddress.Country)
                .NotEmpty()
                .WithErrorCode("ResidentialAddressCountry");
            
            RuleFor(traveller => traveller.ResidentialAddress.AddressLine1)
                .NotEmpty()
                .WithErrorCode("ResidentialAddressAddressLine1");
            
            RuleFor(traveller => traveller.ResidentialAddress.TownCity)
                .NotEmpty()
                .WithErrorCode("ResidentialAddressTown");
        });
        
        // This rule sits outside the B2C block, so it applies to every traveller. A set image type
        // with an empty multimedia id gives ProofOfResidenceDocumentumImage.
        RuleFor(traveller => traveller.ResidentialAddress.ProofOfResidenceMultimediaId)
            .NotEmpty()
            .When(traveller => !string.IsNullOrEmpty(traveller.ResidentialAddress.ProofOfResidenceImageType))
            .WithErrorCode("ProofOfResidenceDocumentumImage");
        
        // The rule is skipped when Verifications is null, and entries whose Reasons are null are
        // ignored. A single V_010 reason on any verification fails the rule.
        RuleFor(traveller => traveller.Verifications)
            .Must(verifications => verifications
                .Where(ver => ver.Reasons != null)
                .SelectMany(ver => ver.Reasons, (v, reason) => reason)
                .Any(reason => reason.Code == "V_010") == false)
            .When(traveller => traveller.Verifications != null)
            .WithErrorCode("ProofOfResidenceDocumentumImageInvalid");
    }
}
