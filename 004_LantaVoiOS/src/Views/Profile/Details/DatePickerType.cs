/*
 * The date a picker edits: date of birth or document expiry.
 */
namespace LantaVo.iOS.Views.Profile.Details
{
    public enum DatePickerType
    {
        DateOfBirth,
        DocumentExpiryDate
    }
}
