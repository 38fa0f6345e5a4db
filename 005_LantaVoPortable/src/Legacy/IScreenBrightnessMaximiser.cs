/*
 * Activate raises the screen to maximum brightness and Deactivate ends that.
 */
namespace LantaVo.Portable.Legacy
{
    public interface IScreenBrightnessMaximiser
    {
        void Activate();

        void Deactivate();
    }
}
