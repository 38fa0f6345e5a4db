// Stand-in for Android's delivery of intents to an app's broadcast receivers and services: a broadcast goes to the
// declared receiver the intent names, else to each declared receiver whose intent filter holds its action (OnReceive on
// the main thread; a receiver that calls GoAsync stays busy until it finishes); a service is made, created, handed the
// intent and destroyed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;

namespace LantaVo.DroidHost
{
    sealed class Components
    {
        readonly Context application;
        readonly Type[] types;
        readonly List<BroadcastReceiver> busy = new List<BroadcastReceiver>();

        public Components(Context application, Type[] types)
        {
            this.application = application;
            this.types = types;
        }

        /// <summary>The declared classes (receivers or services) the intent is for.</summary>
        IEnumerable<Type> For<TKind, TDeclared>(Intent intent) where TDeclared : Attribute =>
            types.Where(t => typeof(TKind).IsAssignableFrom(t) && !t.IsAbstract && t.GetCustomAttribute<TDeclared>(false) != null)
                .Where(t => intent.Component != null
                    ? t == intent.Component
                    : t.GetCustomAttributes<IntentFilterAttribute>(false).Any(f => f.Actions.Contains(intent.Action)));

        static string Named(Intent intent) => intent.Component?.FullName ?? intent.Action ?? "no action";

        public void SendBroadcast(Intent intent)
        {
            var receivers = For<BroadcastReceiver, BroadcastReceiverAttribute>(intent).ToList();
            if (receivers.Count == 0)
                Console.WriteLine($"[host] no receiver of the app takes the broadcast ({Named(intent)})");
            foreach (var type in receivers) {
                Console.WriteLine($"[host] broadcast {intent.Action ?? "(explicit)"} to {type.FullName}");
                var receiver = (BroadcastReceiver) Activator.CreateInstance(type, true);
                receiver.OnReceive(application, intent);
                busy.Add(receiver);
            }
        }

        /// <summary>Whether every receiver has finished (those that went async too).</summary>
        public bool Idle
        {
            get {
                busy.RemoveAll(r => r.IsDone);
                return busy.Count == 0;
            }
        }

        public void StartService(Intent intent)
        {
            var services = For<Service, ServiceAttribute>(intent).ToList();
            if (services.Count == 0)
                Console.WriteLine($"[host] no service of the app takes the intent ({Named(intent)})");
            foreach (var type in services) {
                Console.WriteLine($"[host] {intent.Action ?? "intent"} to the service {type.FullName}");
                var service = (Service) Activator.CreateInstance(type, true);
                service.PerformAttachBaseContext(application);
                service.OnCreate();
                service.PerformStartCommand(intent);
                service.OnDestroy();
            }
        }
    }
}
