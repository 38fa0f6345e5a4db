// Stands in for Microsoft.Maui.Essentials' DeviceDisplay and DisplayInfo (Microsoft.Maui.Devices), the members LantaVo calls.
namespace Microsoft.Maui.Devices
{
    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density)
        {
            Width = width;
            Height = height;
            Density = density;
        }

        public double Width { get; }
        public double Height { get; }
        public double Density { get; }
    }

    public static class DeviceDisplay
    {
        private static DisplayInfo _mainDisplayInfo = new DisplayInfo(0, 0, 1);

        /// <summary>The host sets the screen it plays.</summary>
        public static void SetMainDisplayInfo(DisplayInfo displayInfo) => _mainDisplayInfo = displayInfo;

        public static DisplayInfo MainDisplayInfo => _mainDisplayInfo;
    }
}
