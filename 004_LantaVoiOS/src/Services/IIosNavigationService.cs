/*
 * Contracts iOS screens use to register or remove navigation controllers and push or pop views,
 * plus a navigation key for sheets.
 */
using UIKit;

namespace LantaVo.iOS.Services
{
    public interface IIosNavigationService
    {
        void RegisterAsActiveNavigationController(UINavigationController navigationController);
        void RemoveFromActiveNavigationControllers(UINavigationController viewController);
        void PushViewController(UIViewController viewController);
		void PopViewController();
	}

    public interface ISheetPresentable
    {
        string ControllerNavigationKey { get; }
    }
}
