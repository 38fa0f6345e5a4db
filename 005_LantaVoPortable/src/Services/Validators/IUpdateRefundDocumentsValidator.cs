using System.Net.Http;
using LantaVo.Portable.Api;

namespace LantaVo.Portable.Services.Validators
{
    /// <summary>
    /// Validates the data for response and request made when updating a refund request.
    /// </summary>
    public interface IUpdateRefundDocumentsValidator
    {
        /// <summary>
        /// Gets the client side validations for <see cref="UpdateRefundDocumentsValidator" />.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <param name="amount">The amount.</param>
        /// <returns></returns>
        ValidationError GetClientSideValidations(string documentId, decimal amount);

        /// <summary>
        /// Gets the server side validations for the specified <see cref="HttpResponseMessage" />.
        /// </summary>
        /// <param name="httpResponseMessage">The HTTP response message.</param>
        /// <returns></returns>
        ValidationError GetServerSideValidations(HttpResponseMessage httpResponseMessage);
    }
}
