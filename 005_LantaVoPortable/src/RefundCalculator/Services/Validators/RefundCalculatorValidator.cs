/*
 * Produces field-keyed validation errors: client-side checks from an amount, and server-side
 * checks from an HTTP reply's status code. Each method returns its error object even when no entry
 * was added.
 */
using System.Net;
using System.Net.Http;
using LantaVo.Portable.Api;

namespace LantaVo.Portable.RefundCalculator.Services.Validators
{
    public class RefundCalculatorValidator : IRefundCalculatorValidator
    {
        public ValidationError GetClientSideValidations(decimal amount)
        {
            var result = new ClientSideValidationError();

            // Zero and negative amounts are both reported under the Amount field with the
            // FieldValueMissing key.
            if (amount <= decimal.Zero)
            {
                result.Add("Amount",
                    ValidationMessageKeys.RefundTrackerRegister.FieldValueMissing);
            }
            return result;
        }

        public ValidationError GetServerSideValidations(HttpResponseMessage httpResponseMessage)
        {
            var result = new ServerSideValidationError();

            // Only 409 Conflict and 404 NotFound add entries. Any other status, including other
            // errors, returns the object with nothing added.
            if (httpResponseMessage.StatusCode == HttpStatusCode.Conflict)
            {
                result.Add("Amount",
                    ValidationMessageKeys.RefundTrackerRegister.AmountDoesNotMatch);
            }
            else if (httpResponseMessage.StatusCode == HttpStatusCode.NotFound)
            {
                result.Add("DocumentId",
                    ValidationMessageKeys.RefundTrackerRegister.DocIdNotFound);
            }
            return result;
        }
    }
}
