/*
 * Defines FluentValidation rules for a traveller's identity. First and last names and the document
 * number are always required. Date of birth, images and the remaining document fields are required
 * only for B2C travellers. Two further rules fail when any verification reason carries a given
 * code. Each failing rule reports a fixed error code, and the base class's ValidateTraveller turns
 * these codes into the list of failures.
 */
using System.Linq;

using FluentValidation;
using LantaVo.Portable.Models.Travellers;

namespace LantaVo.Portable.Services.Validators
{
    /// <summary>
    /// Identity Validator
    /// </summary>
    /// <seealso cref="LantaVo.Portable.Services.Validators.TravellerValidatorBase{LantaVo.Portable.Models.Travellers.Traveller}" />
    /// <seealso cref="LantaVo.Portable.Services.Validators.ITravellerIdentityValidator" />
    public class TravellerIdentityValidator : TravellerValidatorBase<Traveller>, ITravellerIdentityValidator
    {
        /// <summary>
        /// Rules are registered in the constructor. Error codes are property names or joined names:
        /// for example, the document type rule yields "Document" + "Type" = "DocumentType".
        /// </summary>
        public TravellerIdentityValidator() : base()
        {
            // Name
            RuleFor(traveller => traveller.FirstName)
                .NotEmpty()
                .WithErrorCode(nameof(Traveller.FirstName));

            RuleFor(traveller => traveller.LastName)
                .NotEmpty()
                .WithErrorCode(nameof(Traveller.LastName));

            // Passport Details
            RuleFor(traveller => traveller.Document != null ? traveller.Document.Number : null)
                .NotEmpty()
                .OverridePropertyName("Document.Number")
                .WithErrorCode("DocumentNumber");

            // B2C - Passport Details
            When(traveller => traveller.IsB2C, () =>
            {
                // Every rule in this block is evaluated only when IsB2C is true, so non-B2C
                // travellers never get these codes.
                RuleFor(traveller => traveller.DateOfBirth)
                    .NotEmpty().WithErrorCode(nameof(Traveller.DateOfBirth));

                RuleFor(traveller => traveller.Images)
                    .NotEmpty().WithErrorCode(nameof(Traveller.Images)); ;

                RuleFor(traveller => traveller.Document.Type)
                    .NotEmpty().WithErrorCode($"{nameof(Traveller.Document)}{nameof(Traveller.Document.Type)}");

                RuleFor(traveller => traveller.Document.Country)
                    .NotEmpty().WithErrorCode($"{nameof(Traveller.Document)}{nameof(Traveller.Document.Country)}");

                RuleFor(traveller => traveller.Document.Nationality)
                    .NotEmpty().WithErrorCode($"{nameof(Traveller.Document)}{nameof(Traveller.Document.Nationality)}");

                RuleFor(traveller => traveller.Document.Images)
                    .NotEmpty().WithErrorCode($"{nameof(Traveller.Document)}{nameof(Traveller.Document.Images)}");

                RuleFor(traveller => traveller.Document.ExpiryDate)
                    .NotEmpty().WithErrorCode($"{nameof(Traveller.Document)}{nameof(Traveller.Document.ExpiryDate)}");
            });

            // Flattens the reasons of every document verification, skipping verifications whose
            // Reasons is null. The rule fails if any reason has code "V_011". For example,
            // verifications with reasons null and ["V_002", "V_011"] give DocumentImagesInvalid.
            // The When clause skips the rule when Document or its Verifications is null.
            RuleFor(traveller => traveller.Document.Verifications)
                .Must(verifications => !verifications.Where(ver => ver.Reasons is not null)
                                                    .SelectMany(ver => ver.Reasons, (v, reason) => reason)
                                                    .Any(reason => reason.Code == "V_011"))
                .When(traveller => traveller.Document?.Verifications is not null)
                .WithErrorCode("DocumentImagesInvalid");

            // Works the same way on the traveller's own verifications: any reason with code
            // "V_009" yields ImagesInvalid, and a null list skips the rule.
            RuleFor(traveller => traveller.Verifications)
                .Must(verifications => !verifications.Where(ver => ver.Reasons is not null)
                                                    .SelectMany(ver => ver.Reasons, (v, reason) => reason)
                                                    .Any(reason => reason.Code == "V_009"))
                .When(traveller => traveller.Verifications is not null)
                .WithErrorCode("ImagesInvalid");
        }
    }
}
