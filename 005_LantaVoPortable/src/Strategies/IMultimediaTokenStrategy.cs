/*
 * Gets an access token string for one multimedia scope.
 */
using System.Threading.Tasks;
using LantaVo.Portable.Api.Mars.Model;

namespace LantaVo.Portable.Strategies
{
    public interface IMultimediaTokenStrategy
    {
        Task<string> GetAccessToken(MultimediaScope multimediaScope);
    }
}
