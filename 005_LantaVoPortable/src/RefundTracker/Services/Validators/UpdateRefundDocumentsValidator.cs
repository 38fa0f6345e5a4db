/*
 * Checks a document id and amount before a request, and maps two HTTP statuses of a response to
 * field errors.
 */
using System.Net;
using System.Net.Http;
using LantaVo.Portable.Api;

namespace LantaVo.Portable.RefundTracker.Services.Validators
{
    public class UpdateRefundDocumentsValidator : IUpdateRefundDocumentsValidator
    {
		private const int DOCUMENT_ID_LENGTH_LONG = 20;		
        private const int DOCUMENT_ID_LENGTH_SHORT = 16;

        public ValidationError GetClientSideValidations(string documentId, decimal amount)
        {
            var validationError = new ClientSideValidationError();

            if (string.IsNullOrEmpty(documentId))
            {
                validationError.Add("DocumentId", ValidationMessageKeys.RefundTrackerRegister.FieldValueMissing);
            }
            else
            {
                // Only lengths 16 and 20 pass: a 20-character id is accepted, while a 19- or
                // 21-character one gets InvalidLength.
                if (documentId.Length != DOCUMENT_ID_LENGTH_LONG 
                    && documentId.Length != DOCUMENT_ID_LENGTH_SHORT)
				{
					validationError.Add("DocumentId", ValidationMessageKeys.RefundTrackerRegister.InvalidLength);
				}
            }

			// Zero or a negative amount is reported as missing; both fields are checked, so one
			// call can return two errors.
			if (amount <= 0)
			{
				validationError.Add("Amount", ValidationMessageKeys.RefundTrackerRegister.FieldValueMissing);
			}

            return validationError;
        }

        public ValidationError GetServerSideValidations(HttpResponseMessage httpResponseMessage)
        {
            var validationError = new ServerSideValidationError();

            // 409 Conflict maps to an amount mismatch and 404 to an unknown document id; any other
            // status yields an error object with nothing added.
            if (httpResponseMessage.StatusCode == HttpStatusCode.Conflict)
            {
				validationError.Add("Amount", ValidationMessageKeys.RefundTrackerRegister.AmountDoesNotMatch);
			}
			else if (httpResponseMessage.StatusCode == HttpStatusCode.NotFound)
			{
				validationError.Add("DocumentId", ValidationMessageKeys.RefundTrackerRegister.DocIdNotFound);
			}

            return validationError;
        }
    }
}
