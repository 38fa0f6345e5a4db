/*
 * Builds a ValidationError asynchronously from an HttpResponseMessage.
 */
using System.Net.Http;
using System.Threading.Tasks;

using LantaVo.Portable.Api;

namespace LantaVo.Portable.Profile.Services.Validators
{
    public interface IProfileValidator
    {
        Task<ValidationError> GetServerSideValidations(HttpResponseMessage httpResponseMessage);
    }
}
