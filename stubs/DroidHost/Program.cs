// Plays Android's part for the LantaVo Android app (003), as the phone would: loads the app, makes its [Application]
// class and calls OnCreate (which runs the Bootstrapper), starts the MainLauncher activity, runs the activity and
// fragment lifecycles, inflates layouts from the app's Resources, and prints each screen that comes up (its class and
// the texts it shows). Then it reads user actions from standard input, one a line, until the input ends:
//   tap <text or id>     taps the view (button, text, tab, list row, dialog button) with that id name or text;
//                        a toolbar's id taps its navigation (back) arrow
//   type <id> <text>     types the text into the text field with that id name, key by key as a keyboard sends it
//                        (after deleting what the field held); a spinner: picks that choice
//   back                 the back button
//   swipe left|right     turns the pager on the screen to the next (left) or previous (right) page
//   boot                 the phone has restarted: the geofences are gone, BOOT_COMPLETED goes to the app's receivers
//   location <lat> <lon> a position fix (degrees) for the location manager
//   enter <fence id>     the phone enters that geofence: fires the PendingIntent the app registered for it
//   push <key=value …>   a push message to the app's MESSAGING_EVENT service (title and body its notification part,
//                        the other pairs its data; a word without = belongs to the value before it)
//   notification         taps the last notification posted: sends its content intent
// LANTAVO_SERVER must name the server stand-in (stubs/Server). The app's code runs on one thread, the main loop; what
// it posts there (and the continuations of its awaits) runs before the next line is read. The app's files live in a
// folder made fresh for the run, taken away at the end; at its first start Firebase makes the push token and tells the
// app's INSTANCE_ID_EVENT service.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Gms.Location;
using Android.Locations;
using Android.Views;
using Android.Widget;

namespace LantaVo.DroidHost
{
    static class Program
    {
        static readonly TimeSpan Quiet = TimeSpan.FromSeconds(5);
        static readonly TimeSpan Patience = TimeSpan.FromSeconds(60);
        static readonly TimeSpan BroadcastLimit = TimeSpan.FromSeconds(10);

        static int Main(string[] args)
        {
            // The app talks to the servers' stand-in only, never to the hosts its code names.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("LANTAVO_SERVER"))) {
                Console.Error.WriteLine("[host] set LANTAVO_SERVER to the server stand-in (e.g. http://127.0.0.1:5080)");
                return 2;
            }
            var loop = new MainLoop();
            SynchronizationContext.SetSynchronizationContext(loop);
            Android.App.Host.MainThread = loop;
            Microsoft.Maui.ApplicationModel.MainThread.SetMainThread(loop);

            var app = Assembly.Load("LantaVo.Droid");
            var folder = AppContext.BaseDirectory;
            var layouts = new Layouts(app, Path.Combine(folder, "Resources"));
            LayoutInflater.Inflater = layouts.Inflate;
            Android.Content.Res.AssetManager.Folder = Path.Combine(folder, "Assets");
            var manifest = Path.Combine(folder, "Resources", "AndroidManifest.xml");
            if (File.Exists(manifest))
                Install(XDocument.Load(manifest).Root);

            // The stand-in phone has its location switched on (no position fix comes, though).
            Android.Locations.LocationManager.EnabledProviders.Add(Android.Locations.LocationManager.GpsProvider);
            Android.Locations.LocationManager.EnabledProviders.Add(Android.Locations.LocationManager.NetworkProvider);

            var types = app.GetTypes();
            var applicationType = types.FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>(false) != null && typeof(Application).IsAssignableFrom(t));
            var application = applicationType == null ? new Application() : Make(applicationType);
            var activities = new Activities(application);
            var screen = new Screen(activities, layouts);
            var components = new Components(application, types);

            Android.Content.Host.StartActivity = (context, intent) => loop.Post(_ => {
                activities.Start(intent);
                screen.PrintIfChanged();
            }, null);
            Android.App.Host.FinishActivity = activity => loop.Post(_ => activities.Finish(activity), null);
            Android.App.Host.RecreateActivity = activity => loop.Post(_ => activities.Recreate(activity), null);
            Android.App.Host.ShowDialog = dialog => loop.OnMain(() => screen.DialogShown(dialog));
            FragmentManager.Changed += (sender, manager) => loop.OnMain(() => activities.FragmentsChanged(manager));
            Toast.Shown += (sender, toast) => Console.WriteLine("[toast] " + toast.Text);
            NotificationManager.Shown += (sender, notification) => Console.WriteLine($"[notification] {notification.Title}: {notification.Text}");
            Android.Content.Host.SendBroadcast = (context, intent) => loop.OnMain(() => components.SendBroadcast(intent));
            Android.Support.V4.App.ActivityCompat.Host = (activity, permissions, requestCode) => loop.OnMain(() => AskPermissions(activity, permissions, requestCode));

            Run(loop, () => application.OnCreate(), screen);
            Run(loop, () => components.StartService(new Intent(Firebase.Iid.FirebaseInstanceIdService.InstanceIdEvent)), screen);
            var launcher = types.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>(false)?.MainLauncher == true);
            if (launcher == null) {
                Console.Error.WriteLine("[host] the app has no MainLauncher activity");
                return 1;
            }
            Run(loop, () => application.StartActivity(new Intent(application, launcher) { Action = "android.intent.action.MAIN" }), screen);

            string line;
            while (activities.Top != null && (line = Console.ReadLine()) != null) {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                Console.WriteLine("> " + line);
                var parts = line.Split(' ', 2);
                var rest = parts.Length > 1 ? parts[1].Trim() : string.Empty;
                switch (parts[0].ToLowerInvariant()) {
                    case "tap":
                        Run(loop, () => screen.Tap(rest), screen);
                        break;
                    case "type":
                        var field = rest.Split(' ', 2);
                        Run(loop, () => screen.Type(field[0], field.Length > 1 ? field[1] : string.Empty), screen);
                        break;
                    case "back":
                        Run(loop, () => {
                            if (screen.TopDialog is Dialog dialog)
                                dialog.Cancel();
                            else
                                activities.Top?.OnBackPressed();
                        }, screen);
                        break;
                    case "swipe":
                        Run(loop, () => screen.Swipe(rest.ToLowerInvariant()), screen);
                        break;
                    case "boot":
                        // A phone that restarts has lost the geofences Play services kept.
                        Run(loop, () => {
                            LocationServices.GetGeofencingClient(application).Geofences.Clear();
                            components.SendBroadcast(new Intent(Intent.ActionBootCompleted));
                        }, screen);
                        break;
                    case "location":
                        var degrees = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                        if (degrees.Length == 2 && double.TryParse(degrees[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude)
                            && double.TryParse(degrees[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude))
                            Run(loop, () => ((LocationManager) application.GetSystemService(Context.LocationService))
                                .Deliver(new Location(LocationManager.GpsProvider) { Latitude = latitude, Longitude = longitude, Accuracy = 10 }), screen);
                        else
                            Console.WriteLine("[host] a position is written: location <latitude> <longitude>, e.g. location 52.52 13.405");
                        break;
                    case "enter":
                        Run(loop, () => EnterGeofence(application, rest), screen);
                        break;
                    case "push":
                        var message = Message(rest);
                        if (message == null)
                            Console.WriteLine("[host] a push message is written: push <key=value …>, e.g. push body=Hello url=<link>");
                        else
                            Run(loop, () => components.StartService(message), screen);
                        break;
                    case "notification":
                        Run(loop, () => TapNotification(application), screen);
                        break;
                    default:
                        Console.WriteLine("[host] unknown action; use: tap <text or id> | type <id> <text> | back | swipe left|right | boot | location <lat> <lon> | enter <fence id> | push <key=value …> | notification");
                        break;
                }
                // A broadcast receiver gets its time to finish (Android gives it 10 s).
                var end = DateTime.UtcNow + BroadcastLimit;
                while (!components.Idle && DateTime.UtcNow < end)
                    Run(loop, () => { }, screen);
            }
            if (activities.Top == null)
                Console.WriteLine("[host] no activity left: the app has closed");
            Directory.Delete(Context.AppDataFolder, true);
            return 0;
        }

        /// <summary>Google Play services' part when the phone enters a geofence: the PendingIntent the app registered
        /// for it is sent, with the enter transition and the fence's id.</summary>
        static void EnterGeofence(Context application, string id)
        {
            var fences = LocationServices.GetGeofencingClient(application).Geofences;
            if (!fences.TryGetValue(id, out var pendingIntent)) {
                Console.WriteLine($"[host] no geofence \"{id}\" is registered (registered: {(fences.Count == 0 ? "none" : string.Join(", ", fences.Keys))})");
                return;
            }
            var transition = new Intent()
                .PutExtra(GeofencingEvent.ExtraTransition, Geofence.GeofenceTransitionEnter)
                .PutExtra(GeofencingEvent.ExtraGeofenceId, id);
            pendingIntent.Send(application, Result.Ok, transition);
        }

        /// <summary>The MESSAGING_EVENT intent for a push message written as key=value pairs, or null.</summary>
        static Intent Message(string pairs)
        {
            var message = new Intent(Firebase.Messaging.FirebaseMessagingService.MessagingEvent);
            string key = null;
            foreach (var word in pairs.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
                int equals = word.IndexOf('=');
                if (equals > 0) {
                    key = word.Substring(0, equals);
                    message.PutExtra(key, word.Substring(equals + 1));
                } else if (key != null) {
                    message.PutExtra(key, message.GetStringExtra(key) + " " + word);
                } else {
                    return null;
                }
            }
            return key == null ? null : message;
        }

        /// <summary>A tap on the last notification posted: it goes when it cancels itself, and its content intent is
        /// sent.</summary>
        static void TapNotification(Context application)
        {
            var manager = NotificationManager.FromContext(application);
            var last = manager.Posted.LastOrDefault();
            if (last.Value == null) {
                Console.WriteLine("[host] no notification to tap");
                return;
            }
            Console.WriteLine($"[host] tapping the notification \"{last.Value.Title}: {last.Value.Text}\"");
            if (last.Value.AutoCancel)
                manager.Cancel(last.Key);
            last.Value.ContentIntent?.Send(application, Result.Ok, null);
        }

        /// <summary>Does a step on the main loop, runs what it set going until the app is idle, and prints the screen
        /// if it changed.</summary>
        static void Run(MainLoop loop, Action step, Screen screen)
        {
            loop.Post(_ => step(), null);
            if (!loop.RunUntilIdle(() => screen.TopDialog != null, Quiet, Patience))
                Console.WriteLine($"[host] the app is still busy after {Patience.TotalSeconds} s; reading on");
            screen.PrintIfChanged();
        }

        /// <summary>The system's question when the app asks for permissions: Allow grants them all, Deny (or back)
        /// grants none; the activity gets the answer.</summary>
        static void AskPermissions(Activity activity, string[] permissions, int requestCode)
        {
            bool answered = false;
            void Answer(bool allow)
            {
                if (answered)
                    return;
                answered = true;
                if (allow)
                    foreach (var permission in permissions)
                        Android.Support.V4.Content.ContextCompat.Granted.Add(permission);
                var results = permissions.Select(p => Android.Support.V4.Content.ContextCompat.CheckSelfPermission(activity, p)).ToArray();
                activity.PerformRequestPermissionsResult(requestCode, permissions, results);
            }
            var names = string.Join(", ", permissions.Select(p => p.Substring(p.LastIndexOf('.') + 1)));
            var dialog = new AlertDialog.Builder(activity)
                .SetTitle("Allow the app to use: " + names + "?")
                .SetPositiveButton("Allow", (sender, e) => Answer(true))
                .SetNegativeButton("Deny", (sender, e) => Answer(false))
                .Create();
            dialog.DismissEvent += (sender, e) => Answer(false);
            dialog.Show();
        }

        /// <summary>The package as its manifest describes it: name, version and the permissions it asks for.</summary>
        static void Install(XElement manifest)
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            Context.AppPackageName = (string) manifest.Attribute("package") ?? string.Empty;
            var app = Android.Content.PM.PackageManager.App;
            app.VersionName = (string) manifest.Attribute(android + "versionName") ?? app.VersionName;
            app.VersionCode = (int?) manifest.Attribute(android + "versionCode") ?? app.VersionCode;
            app.RequestedPermissions = manifest.Elements("uses-permission").Select(p => (string) p.Attribute(android + "name")).ToList();
        }

        static Application Make(Type type)
        {
            var withHandle = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { typeof(IntPtr), typeof(Android.Runtime.JniHandleOwnership) }, null);
            return withHandle != null
                ? (Application) withHandle.Invoke(new object[] { IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer })
                : (Application) Activator.CreateInstance(type, true);
        }
    }
}
