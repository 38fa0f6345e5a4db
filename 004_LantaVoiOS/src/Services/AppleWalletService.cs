using System.IO;
using System.Threading.Tasks;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.Portable.Api;
using LantaVo.Portable.Interfaces;
using PassKit;

namespace LantaVo.iOS.Services
{
    /// <summary>
    /// Loads the traveller's membership card as a wallet pass from the member API and tells
    /// whether the wallet already holds it.
    /// </summary>
    public class AppleWalletService : IAppleWalletService
    {
        private readonly IMercuryApiClient _mercuryApiClient;
        private PKPass _gbCardPass;

        public AppleWalletService(IMercuryApiClient mercuryApiClient)
        {
            _mercuryApiClient = mercuryApiClient;
        }

        /// <summary>
        /// A failed request or an empty answer leaves no pass loaded.
        /// </summary>
        public async Task LoadGbCard(string gbNumber)
        {
            _gbCardPass = null;

            var response = await _mercuryApiClient.GetGbCardRequestAsync(gbNumber);
            if (response == null || !response.IsSuccessStatusCode)
            {
                return;
            }

            var bytes = await response.Content.ReadAsByteArrayAsync();
            _gbCardPass = new MemoryStream(bytes).ToPKPass();
        }

        public bool IsPassAlreadyInLibrary()
        {
            return _gbCardPass != null && PKPassLibrary.IsAvailable && new PKPassLibrary().Contains(_gbCardPass);
        }

        /// <summary>
        /// The loaded pass, a PKPass, or null before LoadGbCard has loaded one.
        /// </summary>
        public object GetGbCardToPkPassLibrary()
        {
            return _gbCardPass;
        }
    }
}
