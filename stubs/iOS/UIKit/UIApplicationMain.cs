// Stands in for Xamarin.iOS UIApplication.Main and the main run loop: plays the phone's part for the app. Main makes
// the app delegate and calls FinishedLaunching (then OnActivated), on this thread, which becomes the main thread. It
// prints each screen that comes up (the class of the controller on top and the texts its views show) and then reads
// user actions from standard input, one a line, until the input ends:
//   tap <text or id>     taps the thing with that id or text: a button or other control, a text, a view with a tap
//                        gesture, a table row, a tab, a bar button item, an alert's action. The id is the view's
//                        AccessibilityIdentifier or the name of the field (or property) that holds it in the
//                        controller or in a view of the app, with or without its leading underscore; case is ignored.
//                        Without a thing of that id, the first one whose text is the given one (or holds it) is used.
//   type <id> <text>     types the text into the text field (or search bar) with that id, placeholder or text: the
//                        field starts editing, the old text goes and each character is offered as a key press
//                        (ShouldChangeCharacters, then EditingChanged)
//   back                 the back button: an alert's cancel action, else the top navigation controller's left bar
//                        button item (where the screen puts its own back button) or a pop, else dismissing what is
//                        presented; on a system prompt, Don't Allow
//   location <lat> <lon> a position fix (degrees), to the location managers that update the location or asked for it
//                        once, when location is allowed
//   enter <region id>    the phone enters the monitored region of that identifier: its location managers are told
//   push <json payload>  a push notification arrives with that payload (e.g. {"aps":{"alert":{"title":"t","body":"b"}},
//                        "url":"..."}): the app's notification delegate is asked whether to show it
//   notification         the user taps the last notification posted or received: the app's notification delegate
//                        gets the response
//   pick                 in the photo picker or camera the app shows, the user picks the photo library's one photo
//                        (a blank JPEG)
// When the app asks for a permission (location, camera, notifications) the system prompt comes up as a screen and
// waits for `tap Allow` or `tap Don't Allow`. The phone has location services on.
// What the app posts to the main thread (InvokeOnMainThread, MainThread, the continuations of awaits started on it)
// runs between the lines, until the app is idle or waits on the user; a step that keeps it busy longer than a minute
// is left running. Lines starting with # are skipped. The phone's /usr/lib/libSystem.dylib is the stand-in library
// libSystem.so beside the app (stubs/iOS/Native/libSystem.c).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Loader;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using CoreLocation;
using Foundation;
using UserNotifications;

namespace UIKit
{
    public partial class UIApplication
    {
        static readonly TimeSpan Quiet = TimeSpan.FromSeconds(5);
        static readonly TimeSpan Patience = TimeSpan.FromSeconds(60);

        public static void Main(string[] args, Type principalClass, Type delegateClass)
        {
            // The app's sandbox, fresh for the run: HOME is its container, as on the phone, so the app's Documents
            // folder is the one in it.
            var sandbox = Directory.CreateTempSubdirectory("lantavo-ios-").FullName;
            Directory.CreateDirectory(Path.Combine(sandbox, "Documents"));
            Directory.CreateDirectory(Path.Combine(sandbox, "Library", "Caches"));
            Environment.SetEnvironmentVariable("HOME", sandbox);
            AssemblyLoadContext.Default.ResolvingUnmanagedDll += (assembly, name) => name == "/usr/lib/libSystem.dylib"
                ? NativeLibrary.Load(Path.Combine(AppContext.BaseDirectory, "libSystem.so")) : IntPtr.Zero;

            var mainThread = new MainThreadContext();
            SynchronizationContext.SetSynchronizationContext(mainThread);
            MainThreadContext.App = mainThread;
            Microsoft.Maui.ApplicationModel.MainThread.SetMainThread(mainThread);
            Microsoft.Maui.Devices.DeviceInfo.SetPlatform(Microsoft.Maui.Devices.DevicePlatform.iOS);
            Microsoft.Maui.Devices.DeviceDisplay.SetMainDisplayInfo(new Microsoft.Maui.Devices.DisplayInfo(
                UIScreen.MainScreen.Bounds.Width * UIScreen.MainScreen.Scale, UIScreen.MainScreen.Bounds.Height * UIScreen.MainScreen.Scale, UIScreen.MainScreen.Scale));
            Microsoft.Maui.ApplicationModel.Permissions.RequestHandler = Microsoft.Maui.ApplicationModel.Platform.RequestPermission;
            CLLocationManager.LocationServicesEnabled = true;

            var screen = new HostScreen();
            UIViewController.CameUp = screen.CameUp;
            mainThread.AfterTurn = screen.LayOut;
            var app = SharedApplication;
            Run(mainThread, screen, () =>
            {
                app.Delegate = (UIApplicationDelegate)Activator.CreateInstance(delegateClass);
                app.Delegate.FinishedLaunching(app, null);
                app.ApplicationState = UIApplicationState.Active;
                app.Delegate.OnActivated(app);
                NSNotificationCenter.DefaultCenter.PostNotificationName(DidBecomeActiveNotification, null);
            });

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                Console.WriteLine("> " + line);
                var parts = line.Split(' ', 2);
                var rest = parts.Length > 1 ? parts[1].Trim() : string.Empty;
                switch (parts[0].ToLowerInvariant())
                {
                    case "tap":
                        Run(mainThread, screen, () => screen.Tap(rest));
                        break;
                    case "type":
                        var field = rest.Split(' ', 2);
                        Run(mainThread, screen, () => screen.Type(field[0], field.Length > 1 ? field[1] : string.Empty));
                        break;
                    case "back":
                        Run(mainThread, screen, screen.Back);
                        break;
                    case "location":
                        var degrees = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                        if (degrees.Length == 2 && double.TryParse(degrees[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude)
                            && double.TryParse(degrees[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude))
                            Run(mainThread, screen, () => Tell(CLLocationManager.Fix(new CLLocation(latitude, longitude)),
                                "no location manager takes the fix (location not allowed, or none updates it)"));
                        else
                            Console.WriteLine("[host] use: location <latitude> <longitude>");
                        break;
                    case "enter":
                        Run(mainThread, screen, () => Tell(CLLocationManager.Enter(rest),
                            $"no region \"{rest}\" is monitored; monitored: {CLLocationManager.MonitoredIdentifiers}"));
                        break;
                    case "push":
                        NSDictionary payload;
                        try
                        {
                            payload = FromJson(JsonNode.Parse(rest)) as NSDictionary;
                        }
                        catch (JsonException)
                        {
                            payload = null;
                        }
                        if (payload == null)
                            Console.WriteLine("[host] use: push <json object>");
                        else
                            Run(mainThread, screen, () => UNUserNotificationCenter.Current.Receive(payload));
                        break;
                    case "notification":
                        Run(mainThread, screen, () => Tell(UNUserNotificationCenter.Current.TapLast(), "no notification was posted or received"));
                        break;
                    case "pick":
                        Run(mainThread, screen, () => Tell(HostScreen.Pick(), "no photo picker or camera is up"));
                        break;
                    default:
                        Console.WriteLine("[host] unknown action; use: tap <text or id> | type <id> <text> | back | location <lat> <lon> | enter <region id> | push <json payload> | notification | pick");
                        break;
                }
            }

            // The run is over and its sandbox goes with it (a file the app is still writing may keep it).
            try
            {
                Directory.Delete(sandbox, true);
            }
            catch (IOException)
            {
            }
        }

        public static void Main(string[] args, string principalClassName, string delegateClassName)
            => Main(args, null, Type.GetType(delegateClassName, true));

        static void Tell(bool told, string otherwise)
        {
            if (!told)
                Console.WriteLine("[host] " + otherwise);
        }

        // A push payload as iOS hands it to the app: objects become dictionaries, arrays arrays, strings strings,
        // numbers and booleans numbers.
        static NSObject FromJson(JsonNode node)
        {
            switch (node)
            {
                case JsonObject json:
                    var dictionary = new NSMutableDictionary();
                    foreach (var pair in json)
                        dictionary.Add(new NSString(pair.Key), FromJson(pair.Value));
                    return dictionary;
                case JsonArray array:
                    return NSArray.FromNSObjects(array.Select(FromJson).ToArray());
                case JsonValue value when value.TryGetValue<string>(out var text):
                    return new NSString(text);
                case JsonValue value when value.TryGetValue<bool>(out var flag):
                    return NSNumber.FromBoolean(flag);
                case JsonValue value:
                    return new NSNumber(value.GetValue<double>());
                default:
                    return null;
            }
        }

        // Does a step on the main thread, runs what it set going until the app is idle, and prints the screen if it
        // changed.
        static void Run(MainThreadContext mainThread, HostScreen screen, Action step)
        {
            mainThread.Execute(step);
            if (!mainThread.RunUntilIdle(screen.WaitsOnUser, Quiet, Patience))
                Console.WriteLine($"[host] the app is still busy after {Patience.TotalSeconds} s; reading on");
            screen.PrintIfChanged();
        }

        public static void EnsureUIThread() { }
    }

    public partial class UIViewController
    {
        // Told each time a controller has come on screen (after ViewDidAppear).
        internal static Action<UIViewController> CameUp;
    }

    // The main thread of the stand-in host: work posted to it from any thread waits in a queue until the host runs it.
    sealed class MainThreadContext : SynchronizationContext
    {
        readonly Queue<(SendOrPostCallback callback, object state)> _queue = new Queue<(SendOrPostCallback, object)>();
        readonly int _threadId = Environment.CurrentManagedThreadId;
        int _running;
        int _stuck;

        internal static MainThreadContext App { get; set; }

        internal bool IsMainThread => Environment.CurrentManagedThreadId == _threadId;

        // What the phone does at the end of each turn of the main thread (the layout pass).
        internal Action AfterTurn { get; set; }

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (_queue)
            {
                _queue.Enqueue((d, state));
                Monitor.PulseAll(_queue);
            }
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsMainThread)
            {
                d(state);
                return;
            }
            using var done = new ManualResetEventSlim();
            Exception failure = null;
            Post(_ =>
            {
                try { d(state); }
                catch (Exception e) { failure = e; }
                finally { done.Set(); }
            }, null);
            done.Wait();
            if (failure != null)
                throw failure;
        }

        public override SynchronizationContext CreateCopy() => this;

        // Runs the action on a later turn of the main thread (at once when no app runs).
        internal static void Later(Action action)
        {
            if (App == null)
                action();
            else
                App.Post(_ => action(), null);
        }

        // Async void methods started on the main thread count as running until they end.
        public override void OperationStarted() => Interlocked.Increment(ref _running);

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref _running);
            lock (_queue)
                Monitor.PulseAll(_queue);
        }

        // Runs the action and then the end of the turn; what they throw is told, as the app's exception handler would,
        // and the app goes on.
        internal void Execute(Action action)
        {
            try
            {
                action();
                AfterTurn?.Invoke();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("[host] unhandled on the main thread: " + e);
            }
        }

        // Runs the posted work until the app is idle: nothing queued for a short while and no async void method
        // running, unless the app waits on the user or nothing has moved for `quiet` (a method that waits for good;
        // it is not waited for again). Gives up after `limit` and then returns false.
        internal bool RunUntilIdle(Func<bool> waitsOnUser, TimeSpan quiet, TimeSpan limit)
        {
            var end = DateTime.UtcNow + limit;
            var moved = DateTime.UtcNow;
            while (true)
            {
                (SendOrPostCallback callback, object state) item;
                lock (_queue)
                {
                    if (_queue.Count == 0)
                    {
                        var running = Volatile.Read(ref _running);
                        _stuck = Math.Min(_stuck, running);
                        var busy = running > _stuck && !waitsOnUser();
                        if (busy && DateTime.UtcNow - moved >= quiet)
                        {
                            _stuck = running;
                            busy = false;
                        }
                        var left = end - DateTime.UtcNow;
                        if (left <= TimeSpan.Zero)
                            return !busy;
                        Monitor.Wait(_queue, TimeSpan.FromMilliseconds(Math.Min(busy ? 200 : 250, left.TotalMilliseconds)));
                        if (_queue.Count == 0 && !busy)
                            return true;
                        continue;
                    }
                    item = _queue.Dequeue();
                    moved = DateTime.UtcNow;
                }
                Execute(() => item.callback(item.state));
            }
        }
    }
}
