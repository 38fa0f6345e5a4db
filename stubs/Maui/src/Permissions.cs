// Stands in for Microsoft.Maui.Essentials' Permissions (Microsoft.Maui.ApplicationModel): the status of each permission is
// what the host (or the user, through it) has granted; nothing is granted until then.
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace Microsoft.Maui.ApplicationModel
{
    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Disabled,
        Granted,
        Restricted,
        Limited
    }

    public static class Permissions
    {
        private static readonly ConcurrentDictionary<Type, PermissionStatus> Statuses = new();

        /// <summary>Asked when a permission is requested; the host asks its user and answers when they have. With none set, a request is denied.</summary>
        public static Func<Type, Task<PermissionStatus>> RequestHandler { get; set; }

        public abstract class BasePermission
        {
        }

        public class LocationWhenInUse : BasePermission
        {
        }

        public class LocationAlways : LocationWhenInUse
        {
        }

        public static void SetStatus<TPermission>(PermissionStatus status) where TPermission : BasePermission
            => Statuses[typeof(TPermission)] = status;

        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new()
            => Task.FromResult(Statuses.TryGetValue(typeof(TPermission), out var status) ? status : PermissionStatus.Unknown);

        public static async Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
        {
            var status = Statuses.TryGetValue(typeof(TPermission), out var current) ? current : PermissionStatus.Unknown;
            if (status != PermissionStatus.Granted)
            {
                status = RequestHandler == null ? PermissionStatus.Denied : await RequestHandler(typeof(TPermission));
                Statuses[typeof(TPermission)] = status;
            }
            return status;
        }
    }
}
