/*
 * Supplies a V1 multimedia token response for one requested scope.
 */
using System.Threading.Tasks;
using LantaVo.Portable.Api.Mars.Model;

namespace LantaVo.Portable.Services
{
    public interface IMultimediaTokenProvider
    {
        Task<MultimediaTokenResponseV1> ProvideToken(MultimediaScope scope);
    }
}
