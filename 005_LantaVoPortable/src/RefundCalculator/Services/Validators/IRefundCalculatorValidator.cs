/*
 * Checks an amount on the client side and an HttpResponseMessage on the server side, each reported
 * as a ValidationError.
 */
using System.Net.Http;
using LantaVo.Portable.Api;

namespace LantaVo.Portable.RefundCalculator.Services.Validators
{
    public interface IRefundCalculatorValidator
    {
        ValidationError GetClientSideValidations(decimal amount);
        ValidationError GetServerSideValidations(HttpResponseMessage httpResponseMessage);
    }
}
