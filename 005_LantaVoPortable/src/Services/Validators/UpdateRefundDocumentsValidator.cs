/*
 * Validates a refund document registration. Client-side checks cover the document id and the
 * amount, and server status codes are mapped to field errors. Both methods return a validation
 * error object that may be empty.
 */
using System.Net;
using LantaVo.Portable.Api;

namespace LantaVo.Portable.Services.Validators
{
    public class UpdateRefundDocumentsValidator : IUpdateRefundDocumentsValidator
    {
        private const int DOCUMENT_ID_LENGTH_LONG = 20;
        private const int DOCUMENT_ID_LENGTH_SHORT = 16;
        /// <summary>
        /// A document id must be exactly 16 or 20 characters long, so an 18-character id gets
        /// InvalidLength and an empty one gets only FieldValueMissing. A zero or negative amount is
        /// reported as missing.
        /// </summary>
        public ValidationError GetClientSideValidations(string documentId, decimal amount)
        {
            var clientSideValidationError = new ClientSideValidationError();

            if (string.IsNullOrEmpty(documentId))
            {
                clientSideValidationError.Add("DocumentId", ValidationMessageKeys.RefundTrackerRegister.FieldValueMissing);
            }
            else if (documentId.Length != DOCUMENT_ID_LENGTH_LONG && documentId.Length != DOCUMENT_ID_LENGTH_SHORT)
            {
                clientSideValidationError.Add("DocumentId", ValidationMessageKeys.RefundTrackerRegister.InvalidLength);
            }

            if (amount <= decimal.Zero)
            {
                clientSideValidationError.Add("Amount", ValidationMessageKeys.RefundTrackerRegister.FieldValueMissing);
            }

            return clientSideValidationError;
        }

        /// <summary>
        /// Conflict (409) is read as an amount mismatch and NotFound (404) as an unknown document
        /// id. Any other status, success included, returns an empty error.
        /// </summary>
        public ValidationError GetServerSideValidations(System.Net.Http.HttpResponseMessage httpResponseMessage)
        {
            var serverSideValidationError = new ServerSideValidationError();

            if (httpResponseMessage.StatusCode == HttpStatusCode.Conflict)
            {
                serverSideValidationError.Add("Amount", ValidationMessageKeys.RefundTrackerRegister.AmountDoesNotMatch);
            }
            else if (httpResponseMessage.StatusCode == HttpStatusCode.NotFound)
            {
                serverSideValidationError.Add("DocumentId", ValidationMessageKeys.RefundTrackerRegister.DocIdNotFound);
            }

            return serverSideValidationError;
        }
    }
}
