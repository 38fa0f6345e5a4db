/*
 * Marker interfaces, one for each part of a traveller's data, that add no members to
 * ITravellerValidatorBase. Each part validator therefore has its own interface type.
 */
namespace LantaVo.Portable.Services.Validators
{
    public interface ITravellerAddressValidator : ITravellerValidatorBase
    {
    }

    public interface ITravellerContactDetailsValidator : ITravellerValidatorBase
    {
    }

    public interface ITravellerDocumentVerificationValidator : ITravellerValidatorBase
    {
    }

    public interface ITravellerIdentityValidator : ITravellerValidatorBase
    {
    }

    public interface ITravellerRefundValidator : ITravellerValidatorBase
    {
    }

    public interface ITravellerTravelDetailsValidator : ITravellerValidatorBase
    {
    }
}
