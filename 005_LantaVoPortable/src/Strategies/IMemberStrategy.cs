/*
 * Declares asynchronous member update, member deletion, and retrieval of a member pass as a
 * stream.
 */
using System.IO;
using System.Threading.Tasks;
using LantaVo.Portable.Models.Members;

namespace LantaVo.Portable.Strategies
{
    public interface IMemberStrategy
    {
        Task<bool> UpdateMember(Models.Dto.TravellerUpdateDto traveller);
        
        Task<bool> DeleteMember();
        
        Task<Stream> GetMemberPkPass();
    }
}
