/*
 * Contract for screens that run an action about unsaved data.
 */
namespace LantaVo.iOS.Views.Profile
{
    public interface IUnsavedDataActionViewController
    {
        void RunUnsavedDataActionViewController();
    }
}
