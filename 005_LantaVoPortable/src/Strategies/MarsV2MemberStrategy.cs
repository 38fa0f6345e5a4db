/*
 * Implements member operations by delegating each one to the Mars service: profile update, account
 * deletion and the member pass stream.
 */
using System.IO;
using System.Threading.Tasks;
using LantaVo.Portable.Models.Dto;
using LantaVo.Portable.Services;

namespace LantaVo.Portable.Strategies;

public class MarsV2MemberStrategy : IMemberStrategy
{
    private readonly IMarsService _marsService;

    public MarsV2MemberStrategy(IMarsService marsService)
    {
        _marsService = marsService;
    }

    public async Task<bool> UpdateMember(TravellerUpdateDto traveller)
    {
        // The DTO is mapped to a request, and any non-null response counts as success; a null
        // response becomes false.
        var request = traveller.ToUpdateMemberRequest();
        var response = await _marsService.UpdateMember(request);
        return response != null;
    }

    public async Task<bool> DeleteMember()
    {
        return await _marsService.DeleteMember();
    }

    public async Task<Stream> GetMemberPkPass()
    {
        return await _marsService.GetProfilePkPass();
    }
}
