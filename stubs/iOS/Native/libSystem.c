/* Stands in for the phone's /usr/lib/libSystem.dylib, the one call of it the app makes: sysctlbyname, which reads a
 * kernel value by name. The stand-in phone knows one: "hw.machine", its model identifier. Any other name fails as
 * sysctlbyname fails for an unknown name (errno ENOENT, -1). Given no buffer, it tells the length the value needs;
 * given one too short, it fails with ENOMEM. It sets nothing (newp is not read).
 * UIApplication.Main maps "/usr/lib/libSystem.dylib" to this library; Stubs.iOS.csproj compiles it with cc. */
#include <errno.h>
#include <stddef.h>
#include <string.h>

/* An iPhone 13 Pro: the 390 x 844 point screen at scale 3 of the stand-in UIScreen. */
static const char machine[] = "iPhone14,2";

int sysctlbyname(const char *name, void *oldp, size_t *oldlenp, void *newp, size_t newlen)
{
    (void)newp;
    (void)newlen;
    if (name == NULL || strcmp(name, "hw.machine") != 0)
    {
        errno = ENOENT;
        return -1;
    }
    if (oldp == NULL)
    {
        if (oldlenp != NULL)
            *oldlenp = sizeof machine;
        return 0;
    }
    if (oldlenp == NULL || *oldlenp < sizeof machine)
    {
        errno = ENOMEM;
        return -1;
    }
    memcpy(oldp, machine, sizeof machine);
    *oldlenp = sizeof machine;
    return 0;
}
