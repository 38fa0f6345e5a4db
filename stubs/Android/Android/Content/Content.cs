// Stand-in for Android.Content (Mono.Android): Context, Intent, IntentFilter, BroadcastReceiver, shared preferences and
// dialog listeners. A context hands out its resources, preferences and system services; StartActivity and
// SendBroadcast pass the intent to the host stand-in (Host), which starts the activity or receiver it names.
using System;
using System.Collections.Generic;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x4000000,
        NewTask = 0x10000000,
        ClearTask = 0x8000,
        SingleTop = 0x20000000,
    }

    public enum FileCreationMode
    {
        Private = 0,
    }

    public enum TrimMemory
    {
        RunningModerate = 5,
        RunningLow = 10,
        RunningCritical = 15,
        UiHidden = 20,
        Background = 40,
        Moderate = 60,
        Complete = 80,
    }

    /// <summary>What the host stand-in does with the intents the app sends; with no host nothing starts.</summary>
    public static class Host
    {
        public static Action<Context, Intent> StartActivity { get; set; }
        public static Action<Context, Intent> SendBroadcast { get; set; }
    }

    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string LocationService = "location";
        public const string TelephonyService = "phone";
        public const string NotificationService = "notification";

        static readonly Dictionary<string, SharedPreferences> preferences = new Dictionary<string, SharedPreferences>();
        static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object>();
        Resources resources;

        protected Context() { }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The package named in the app's manifest; the host sets it.</summary>
        public static string AppPackageName { get; set; } = string.Empty;

        public virtual Resources Resources => resources ?? (resources = new Resources());
        public virtual string PackageName => AppPackageName;
        public virtual PackageManager PackageManager { get; } = new PackageManager();
        public virtual AssetManager Assets { get; } = new AssetManager();
        /// <summary>
        /// In this stub every read builds a new theme from Resources, unlike Android, where a
        /// context keeps and returns one theme.
        /// </summary>
        public virtual Resources.Theme Theme => Resources.NewTheme();
        public virtual ContentResolver ContentResolver { get; } = new ContentResolver();

        /// <summary>The app's own folder on the phone (its files and cache), made fresh for the run the first time it is
        /// asked for; the preferences live beside it, in memory, for the same run.</summary>
        public static string AppDataFolder => dataFolder.Value;

        static readonly Lazy<string> dataFolder = new Lazy<string>(() => System.IO.Directory.CreateTempSubdirectory("lantavo-droid-").FullName);

        public virtual Java.IO.File CacheDir
        {
            get {
                var path = System.IO.Path.Combine(AppDataFolder, "cache");
                System.IO.Directory.CreateDirectory(path);
                return new Java.IO.File(path);
            }
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            lock (preferences) {
                if (!preferences.TryGetValue(name ?? string.Empty, out var store))
                    preferences[name ?? string.Empty] = store = new SharedPreferences();
                return store;
            }
        }

        /// <summary>One stand-in service a name (input method, location, telephony, notifications).</summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            lock (services) {
                if (!services.TryGetValue(name, out var service)) {
                    service = name switch {
                        InputMethodService => new Android.Views.InputMethods.InputMethodManager(),
                        LocationService => new Android.Locations.LocationManager(),
                        TelephonyService => new Android.Telephony.TelephonyManager(),
                        NotificationService => new Android.App.NotificationManager(),
                        _ => null,
                    };
                    if (service != null)
                        services[name] = service;
                }
                return service;
            }
        }

        /// <summary>
        /// In this stub the configuration is ignored and the same context comes back, unlike
        /// Android, which returns a new context whose resources follow the overriding
        /// configuration.
        /// </summary>
        public virtual Context CreateConfigurationContext(Configuration overrideConfiguration) => this;

        public string GetString(int resId) => Resources.GetString(resId);

        /// <summary>
        /// With no host action set, this stub does nothing, unlike Android, which throws
        /// ActivityNotFoundException when no activity matches the intent.
        /// </summary>
        public virtual void StartActivity(Intent intent) => Host.StartActivity?.Invoke(this, intent);

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public virtual void SendBroadcast(Intent intent) => Host.SendBroadcast?.Invoke(this, intent);
    }

    [Register("android/content/ContextWrapper", DoNotGenerateAcw = true)]
    public class ContextWrapper : Context
    {
        public ContextWrapper() { }

        public ContextWrapper(Context baseContext)
        {
            BaseContext = baseContext;
        }

        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Nothing in this stub delegates to the base context, so resources, preferences and
        /// services come from Context itself, unlike Android's ContextWrapper, which forwards each
        /// call to its base.
        /// </summary>
        public Context BaseContext { get; private set; }

        /// <summary>
        /// Setting the base again just replaces it here, unlike Android, which throws
        /// IllegalStateException when a base context is already attached.
        /// </summary>
        protected virtual void AttachBaseContext(Context @base) => BaseContext = @base;

        /// <summary>Hands the base context over, as the host does before an activity's OnCreate.</summary>
        public void PerformAttachBaseContext(Context @base) => AttachBaseContext(@base);
    }

    [Register("android/content/ContentResolver", DoNotGenerateAcw = true)]
    public class ContentResolver : Java.Lang.Object
    {
    }

    [Register("android/content/Intent", DoNotGenerateAcw = true)]
    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string CategoryDefault = "android.intent.category.DEFAULT";

        readonly List<string> categories = new List<string>();

        public Intent() { }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri) : this(action)
        {
            Data = uri;
        }

        /// <summary>
        /// The package context is ignored here and only the class is kept, unlike Android, which
        /// builds the component name from the context's package and the class.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public Intent(Intent other)
        {
            Action = other.Action;
            Data = other.Data;
            Type = other.Type;
            Component = other.Component;
            Flags = other.Flags;
            categories.AddRange(other.categories);
            if (other.Extras != null)
                foreach (var key in other.Extras.KeySet())
                    Put(key, other.Extras.Get(key));
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public ActivityFlags Flags { get; set; }
        public Bundle Extras { get; private set; }
        /// <summary>
        /// Gives an empty collection when no category was added, unlike Android's getCategories,
        /// which returns null then.
        /// </summary>
        public ICollection<string> Categories => categories;

        /// <summary>The activity, service or receiver class the intent names (its component).</summary>
        public Type Component { get; set; }

        internal Intent Put(string name, object value)
        {
            Extras = Extras ?? new Bundle();
            Extras.Put(name, value);
            return this;
        }

        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, string[] value) => Put(name, value);
        public Intent PutExtra(string name, bool value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, long value) => Put(name, value);
        public Intent PutExtra(string name, Bundle value) => Put(name, value);

        public string GetStringExtra(string name) => Extras?.GetString(name);
        public bool GetBooleanExtra(string name, bool defaultValue) => Extras == null ? defaultValue : Extras.GetBoolean(name, defaultValue);
        public int GetIntExtra(string name, int defaultValue) => Extras == null ? defaultValue : Extras.GetInt(name, defaultValue);
        public Bundle GetBundleExtra(string name) => Extras?.GetBundle(name);
        public bool HasExtra(string name) => Extras != null && Extras.ContainsKey(name);

        /// <summary>
        /// In this stub SetData leaves Type alone and SetType leaves Data alone, unlike Android,
        /// where each clears the other.
        /// </summary>
        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        /// <summary>
        /// A repeated category is stored twice here, unlike Android, which keeps categories as a
        /// set.
        /// </summary>
        public Intent AddCategory(string category)
        {
            categories.Add(category);
            return this;
        }

        public static Intent CreateChooser(Intent target, string title) =>
            new Intent(ActionChooser).PutExtra(ExtraTitle, title).Put(ExtraIntent, target);
    }

    [Register("android/content/IntentFilter", DoNotGenerateAcw = true)]
    public class IntentFilter : Java.Lang.Object
    {
        readonly List<string> actions = new List<string>();

        public IntentFilter() { }

        public IntentFilter(string action)
        {
            actions.Add(action);
        }

    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
        public bool DirectBootAware { get; set; }
        public string Name { get; set; }
    }

    [Register("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver() { }

        protected BroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        PendingResult pendingResult;

        public abstract void OnReceive(Context context, Intent intent);

        public PendingResult GoAsync() => pendingResult = new PendingResult();

        /// <summary>Whether the receiver is done with its broadcast: OnReceive returned, and what it went on with after
        /// GoAsync has finished (for the host stand-in).</summary>
        public bool IsDone => pendingResult == null || pendingResult.IsFinished;

        [Register("android/content/BroadcastReceiver$PendingResult", DoNotGenerateAcw = true)]
        public sealed class PendingResult : Java.Lang.Object
        {
            volatile bool finished;

            public bool IsFinished => finished;

            /// <summary>
            /// Always hands out a fresh bundle or null, so this stub keeps no result extras across
            /// calls, unlike Android, which returns the broadcast's own result extras.
            /// </summary>
            public Bundle GetResultExtras(bool makeMap) => makeMap ? new Bundle() : null;

            public void Finish() => finished = true;
        }
    }

    [Register("android/content/ActivityNotFoundException", DoNotGenerateAcw = true)]
    public class ActivityNotFoundException : Java.Lang.Exception
    {
        public ActivityNotFoundException() { }

        public ActivityNotFoundException(string message) : base(message) { }
    }

    [Register("android/content/SharedPreferences", "", "")]
    public interface ISharedPreferences : IJavaObject
    {
        IDictionary<string, object> All { get; }
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        string GetString(string key, string defValue);
    }

    [Register("android/content/SharedPreferences$Editor", "", "")]
    public interface ISharedPreferencesEditor : IJavaObject
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
    }

    /// <summary>Preferences kept in memory for the run; an editor's changes land on Commit or Apply.</summary>
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public IDictionary<string, object> All
        {
            get { lock (values) return new Dictionary<string, object>(values); }
        }

        public bool Contains(string key)
        {
            lock (values) return values.ContainsKey(key);
        }

        public ISharedPreferencesEditor Edit() => new Editor(this);

        T Get<T>(string key, T defValue)
        {
            // A stored value of another type gives the default here, unlike Android, which throws
            // ClassCastException.
            lock (values) return values.TryGetValue(key, out var value) && value is T typed ? typed : defValue;
        }

        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public long GetLong(string key, long defValue) => Get(key, defValue);
        public string GetString(string key, string defValue) => Get(key, defValue);

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences owner;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            readonly List<string> removed = new List<string>();
            bool clear;

            public Editor(SharedPreferences owner)
            {
                this.owner = owner;
            }

            ISharedPreferencesEditor Put(string key, object value)
            {
                changes[key] = value;
                return this;
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);

            /// <summary>
            /// Removals are applied before puts at Commit, so a key both put and removed in one
            /// editor keeps the put value in either order, unlike Android, where the later call
            /// wins.
            /// </summary>
            public ISharedPreferencesEditor Remove(string key)
            {
                removed.Add(key);
                return this;
            }

            public ISharedPreferencesEditor Clear()
            {
                clear = true;
                return this;
            }

            public bool Commit()
            {
                lock (owner.values) {
                    if (clear)
                        owner.values.Clear();
                    foreach (var key in removed)
                        owner.values.Remove(key);
                    foreach (var change in changes) {
                        if (change.Value == null)
                            owner.values.Remove(change.Key);
                        else
                            owner.values[change.Key] = change.Value;
                    }
                }
                return true;
            }

            public void Apply() => Commit();
        }
    }

    [Register("android/content/DialogInterface", "", "")]
    public interface IDialogInterface : IJavaObject
    {
        void Cancel();
        void Dismiss();
    }

    [Register("android/content/DialogInterface$OnClickListener", "", "")]
    public interface IDialogInterfaceOnClickListener : IJavaObject
    {
        void OnClick(IDialogInterface dialog, int which);
    }

    [Register("android/content/DialogInterface$OnDismissListener", "", "")]
    public interface IDialogInterfaceOnDismissListener : IJavaObject
    {
        void OnDismiss(IDialogInterface dialog);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }
}
