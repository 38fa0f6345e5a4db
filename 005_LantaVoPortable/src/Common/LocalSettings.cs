/*
 * A single shared instance of two flags; the private constructor leaves Instance as the only copy.
 */
namespace LantaVo.Portable.Common;

public sealed class LocalSettings
{
    public static LocalSettings Instance { get; } = new LocalSettings();

    public bool ShouldAskForLocation { get; set; }

    public bool UserHasNotificationsEnabled { get; set; }

    private LocalSettings()
    {
    }
}
