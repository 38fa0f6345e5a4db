/*
 * Loads a card's pass by number, checks whether it is already in the wallet library, and returns
 * it as an untyped object.
 */
using System.Threading.Tasks;

namespace LantaVo.Portable.Interfaces
{
    public interface IAppleWalletService
    {
        Task LoadGbCard(string gbNumber);

        bool IsPassAlreadyInLibrary();

        object GetGbCardToPkPassLibrary();
    }
}
