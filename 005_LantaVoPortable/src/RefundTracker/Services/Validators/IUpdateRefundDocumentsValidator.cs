/*
 * Checks a document id and amount on the client side and an HttpResponseMessage on the server
 * side, both reporting a ValidationError.
 */
using System.Net.Http;
using LantaVo.Portable.Api;

namespace LantaVo.Portable.RefundTracker.Services.Validators
{
    public interface IUpdateRefundDocumentsValidator
    {
        ValidationError GetClientSideValidations(string documentId, decimal amount);
        ValidationError GetServerSideValidations(HttpResponseMessage httpResponseMessage);
    }
}
