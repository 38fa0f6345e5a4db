// Plays Android's part for the LantaVo Android app (003), as the phone would: loads the app, makes its [Application]
// class and calls OnCreate (which runs the Bootstrapper), starts the MainLauncher activity, runs the activity and
// fragment lifecycles, inflates layouts from the app's Resources, and prints each screen that comes up (its class and
// the texts it shows). Then it reads user actions from standard input, one a line, until the input ends:
//   tap <text or id>     taps the view (button, text, tab, list row, dialog button) with that id name or text;
//                        a toolbar's id taps its navigation (back) arrow
//   type <id> <text>     types the text into the text field with that id name (a spinner: picks that choice)
//   back                 the back button
// LANTAVO_SERVER must name the server stand-in (stubs/Server). The app's code runs on one thread, the main loop; what
// it posts there (and the continuations of its awaits) runs before the next line is read.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace LantaVo.DroidHost
{
    static class Program
    {
        static readonly TimeSpan Quiet = TimeSpan.FromSeconds(5);
        static readonly TimeSpan Patience = TimeSpan.FromSeconds(60);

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

            Android.Content.Host.StartActivity = (context, intent) => loop.Post(_ => {
                activities.Start(intent);
                screen.PrintIfChanged();
            }, null);
            Android.App.Host.FinishActivity = activity => loop.Post(_ => activities.Finish(activity), null);
            Android.App.Host.RecreateActivity = activity => loop.Post(_ => activities.Recreate(activity), null);
            Android.App.Host.ShowDialog = dialog => loop.OnMain(() => screen.DialogShown(dialog));
            FragmentManager.Changed += (sender, manager) => loop.OnMain(() => activities.FragmentsChanged(manager));
            Toast.Shown += (sender, toast) => Console.WriteLine("[toast] " + toast.Text);
            Android.Support.V4.App.ActivityCompat.Host = (activity, permissions, requestCode) => loop.OnMain(() => AskPermissions(activity, permissions, requestCode));

            Run(loop, () => application.OnCreate(), screen);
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
                    default:
                        Console.WriteLine("[host] unknown action; use: tap <text or id> | type <id> <text> | back");
                        break;
                }
            }
            if (activities.Top == null)
                Console.WriteLine("[host] no activity left: the app has closed");
            return 0;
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
