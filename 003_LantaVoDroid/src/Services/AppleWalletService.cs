/*
 * Android implementation of the wallet-pass interface that does nothing: it offers no pass object,
 * never reports a pass as present, and finishes loading at once.
 */
using System.Threading.Tasks;
using LantaVo.Portable.Interfaces;

namespace LantaVo.Droid.Services
{
    public class AppleWalletService : IAppleWalletService
    {
        public object GetGbCardToPkPassLibrary()
        {
            return null;
        }

        public bool IsPassAlreadyInLibrary()
        {
            return false;
        }

        public Task LoadGbCard(string gbNumber)
        {
            // Returns a task that is already complete, and the card number is ignored.
            return Task.FromResult(false);
        }
    }
}
