// Stand-in for Android.App (Mono.Android): Application, Activity, Fragment and FragmentManager, dialogs, services,
// notifications, pending intents and the manifest attributes. An activity runs the lifecycle the host stand-in drives
// (OnCreate, OnStart, OnResume, OnPause, OnStop, OnDestroy); a committed fragment transaction is applied on the main
// thread after the current step; a dialog keeps its title, message and buttons until the host taps one; a pending
// intent, when sent, starts its activity or sends its broadcast.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Theme { get; set; }
        public bool NoHistory { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public string Icon { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public bool LargeHeap { get; set; }
        public string Label { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public bool Exported { get; set; }
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
        public string[] Categories { get; set; }
    }

    [Register("android/app/Application", DoNotGenerateAcw = true)]
    public class Application : ContextWrapper
    {
        public Application()
        {
            Context = this;
        }

        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Context = this;
        }

        /// <summary>The running app (the last Application made).</summary>
        public static Context Context { get; private set; }

        public virtual void OnCreate() { }

        public virtual void OnTrimMemory(TrimMemory level) { }

        public virtual void OnLowMemory() { }
    }

    [Register("android/app/Activity", DoNotGenerateAcw = true)]
    public class Activity : ContextWrapper
    {
        View content;
        FragmentManager fragmentManager;

        public Activity() { }

        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Intent Intent { get; set; }
        public bool IsFinishing { get; private set; }
        public bool IsDestroyed { get; private set; }
        public ScreenOrientation RequestedOrientation { get; set; }
        public ActionBar ActionBar { get; private set; }
        public Application Application => Android.App.Application.Context as Application;
        public virtual FragmentManager FragmentManager => fragmentManager ?? (fragmentManager = new FragmentManager(this));
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public Window Window { get; } = new Window();

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        /// <summary>
        /// IsDestroyed is set only by this base body, so an override that skips base leaves it
        /// false; Android instead throws when an onDestroy override does not call the base.
        /// </summary>
        protected virtual void OnDestroy() => IsDestroyed = true;
        protected virtual void OnRestart() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }

        /// <summary>The lifecycle steps, for the host stand-in that drives the activity.</summary>
        public void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);
        public void PerformStart()
        {
            FragmentManager.ExecutePendingTransactions();
            OnStart();
        }
        public void PerformResume() => OnResume();
        public void PerformPause() => OnPause();
        public void PerformStop() => OnStop();
        public void PerformDestroy() => OnDestroy();
        public void PerformRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) =>
            OnRequestPermissionsResult(requestCode, permissions, grantResults);

        /// <summary>Back, as the host delivers it: by default the activity finishes.</summary>
        public virtual void OnBackPressed()
        {
            if (FragmentManager.BackStackEntryCount > 0)
                FragmentManager.PopBackStackImmediate();
            else
                Finish();
        }

        public virtual void Finish()
        {
            IsFinishing = true;
            Host.FinishActivity?.Invoke(this);
        }

        public virtual void Recreate() => Host.RecreateActivity?.Invoke(this);

        public void SetContentView(int layoutResID) => SetContentView(LayoutInflater.Inflate(layoutResID, null));

        public virtual void SetContentView(View view)
        {
            content = view;
            view.Context = view.Context ?? this;
        }

        /// <summary>A view of the content by id; Android.Resource.Id.Content is the content's root.</summary>
        public View FindViewById(int id) => content?.FindViewById(id) ?? (id == Android.Resource.Id.Content ? content : null);

        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;

        public void SetActionBar(Android.Widget.Toolbar toolbar) => ActionBar = new ActionBar(toolbar);

        /// <summary>Runs the action on the host's main thread: at once when already there, else posted to it.</summary>
        public void RunOnUiThread(Action action)
        {
            var main = Host.MainThread;
            if (main == null || System.Threading.SynchronizationContext.Current == main)
                action();
            else
                main.Post(_ => action(), null);
        }

        public void RequestPermissions(string[] permissions, int requestCode) =>
            Android.Support.V4.App.ActivityCompat.RequestPermissions(this, permissions, requestCode);
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }

    /// <summary>What the host stand-in does when an activity finishes or is recreated or a dialog shows.</summary>
    public static class Host
    {
        public static Action<Activity> FinishActivity { get; set; }
        public static Action<Activity> RecreateActivity { get; set; }
        public static Action<Dialog> ShowDialog { get; set; }

        /// <summary>The host's main (UI) thread, where RunOnUiThread posts work.</summary>
        public static System.Threading.SynchronizationContext MainThread { get; set; }
    }

    [Register("android/view/Window", DoNotGenerateAcw = true)]
    public class Window : Java.Lang.Object
    {
        public SoftInput SoftInputMode { get; private set; }

        /// <summary>
        /// The flags are ignored in this stub, unlike Android, which applies them to the window
        /// (KeepScreenOn keeps the screen on while it shows).
        /// </summary>
        public void AddFlags(WindowManagerFlags flags) { }

    }

    [Flags]
    public enum WindowManagerFlags
    {
        KeepScreenOn = 128,
    }

    [Register("android/app/ActionBar", DoNotGenerateAcw = true)]
    public class ActionBar : Java.Lang.Object
    {
        public ActionBar(Android.Widget.Toolbar toolbar)
        {
            Toolbar = toolbar;
        }

        public Android.Widget.Toolbar Toolbar { get; }

        public string Title
        {
            get => Toolbar?.Title;
            set {
                if (Toolbar != null)
                    Toolbar.Title = value;
            }
        }

        public bool DisplayHomeAsUpEnabled { get; private set; }
        public bool HomeButtonEnabled { get; private set; }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => DisplayHomeAsUpEnabled = showHomeAsUp;

        public void SetHomeButtonEnabled(bool enabled) => HomeButtonEnabled = enabled;
    }

    [Register("android/app/Fragment", DoNotGenerateAcw = true)]
    public class Fragment : Java.Lang.Object
    {
        public Fragment() { }

        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Activity Activity { get; internal set; }
        public Context Context => Activity;
        /// <summary>
        /// An unattached fragment gets empty resources here; Android throws IllegalStateException
        /// when getResources is called on a fragment not attached to an activity.
        /// </summary>
        public Android.Content.Res.Resources Resources => Activity?.Resources ?? new Android.Content.Res.Resources();
        public FragmentManager FragmentManager => Activity?.FragmentManager;
        public View View { get; private set; }
        public Bundle Arguments { get; set; }
        public string Tag { get; internal set; }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroy() { }
        public virtual void OnLowMemory() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }

        /// <summary>Makes the fragment's view, for the host stand-in that shows the fragment.</summary>
        public View PerformCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View = OnCreateView(inflater, container, savedInstanceState);
            if (View != null)
                OnViewCreated(View, savedInstanceState);
            return View;
        }

        public string GetString(int resId) => Resources.GetString(resId);

        /// <summary>
        /// Without an activity this does nothing; Android throws for a fragment not attached to an
        /// activity.
        /// </summary>
        public void StartActivity(Intent intent) => Activity?.StartActivity(intent);
    }

    [Register("android/app/DialogFragment", DoNotGenerateAcw = true)]
    public class DialogFragment : Fragment
    {
        public DialogFragment() { }

        protected DialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Dialog Dialog { get; protected set; }

        public void Show(FragmentManager manager, string tag) => manager.BeginTransaction().Add(this, tag).Commit();

        public int Show(FragmentTransaction transaction, string tag) => transaction.Add(this, tag).Commit();

        /// <summary>
        /// Only the fragment is removed; Android's dismiss also dismisses the fragment's dialog,
        /// which this stub never creates or closes.
        /// </summary>
        public void Dismiss() => FragmentManager?.BeginTransaction().Remove(this).Commit();
    }

    public enum FragmentTransit
    {
        None = 0,
        EnterMask = 4096,
        FragmentOpen = 4097,
        FragmentClose = 8194,
        FragmentFade = 4099,
    }

    /// <summary>The fragments an activity shows, each in a container (or none), with a back stack of transactions. A
    /// committed transaction waits on the main thread until the current step is done (or the activity starts, or the
    /// back stack is popped at once).</summary>
    [Register("android/app/FragmentManager", DoNotGenerateAcw = true)]
    public class FragmentManager : Java.Lang.Object
    {
        readonly List<KeyValuePair<int, Fragment>> added = new List<KeyValuePair<int, Fragment>>();
        readonly Stack<List<KeyValuePair<int, Fragment>>> backStack = new Stack<List<KeyValuePair<int, Fragment>>>();
        readonly Queue<Action> pending = new Queue<Action>();

        public FragmentManager(Activity activity)
        {
            Activity = activity;
        }

        public Activity Activity { get; }

        /// <summary>Raised after each change, so the host stand-in can show the fragments now added.</summary>
        public static event EventHandler<FragmentManager> Changed;

        public IList<Fragment> Fragments
        {
            get {
                var list = new List<Fragment>();
                foreach (var entry in added)
                    list.Add(entry.Value);
                return list;
            }
        }

        public int BackStackEntryCount => backStack.Count;

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        public Fragment FindFragmentByTag(string tag)
        {
            foreach (var entry in added)
                if (entry.Value.Tag == tag)
                    return entry.Value;
            return null;
        }

        /// <summary>The id of the container the fragment is shown in (0 for none), for the host stand-in.</summary>
        public int ContainerOf(Fragment fragment)
        {
            foreach (var entry in added)
                if (entry.Value == fragment)
                    return entry.Key;
            return 0;
        }

        /// <summary>Whether a back stack entry brings the fragment back, for the host stand-in (it destroys the others
        /// it takes away).</summary>
        public bool OnBackStack(Fragment fragment)
        {
            foreach (var entry in backStack)
                if (entry.Exists(pair => pair.Value == fragment))
                    return true;
            return false;
        }

        public bool PopBackStackImmediate()
        {
            ExecutePendingTransactions();
            if (backStack.Count == 0)
                return false;
            added.Clear();
            // The whole added list is replaced by the snapshot, so fragments committed since
            // without AddToBackStack vanish too; Android only reverses the popped transaction.
            added.AddRange(backStack.Pop());
            Changed?.Invoke(this, this);
            return true;
        }

        /// <summary>Applies the committed transactions that still wait.</summary>
        internal void ExecutePendingTransactions()
        {
            if (Activity.IsDestroyed)
                pending.Clear();
            while (pending.Count > 0)
                pending.Dequeue()();
        }

        internal void Enqueue(Action transaction)
        {
            pending.Enqueue(transaction);
            if (Host.MainThread == null)
                ExecutePendingTransactions();
            else
                Host.MainThread.Post(_ => ExecutePendingTransactions(), null);
        }

        internal void Apply(List<Action<List<KeyValuePair<int, Fragment>>>> operations, bool addToBackStack)
        {
            if (addToBackStack)
                backStack.Push(new List<KeyValuePair<int, Fragment>>(added));
            foreach (var operation in operations)
                operation(added);
            foreach (var entry in added)
                entry.Value.Activity = Activity;
            Changed?.Invoke(this, this);
        }
    }

    [Register("android/app/FragmentTransaction", DoNotGenerateAcw = true)]
    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action<List<KeyValuePair<int, Fragment>>>> operations = new List<Action<List<KeyValuePair<int, Fragment>>>>();
        bool addToBackStack;

        public FragmentTransaction(FragmentManager manager)
        {
            this.manager = manager;
        }

        public FragmentTransit Transition { get; private set; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Add(containerViewId, fragment, null);

        public FragmentTransaction Add(Fragment fragment, string tag) => Add(0, fragment, tag);

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            operations.Add(list => {
                fragment.Tag = tag;
                list.Add(new KeyValuePair<int, Fragment>(containerViewId, fragment));
            });
            return this;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Replace(containerViewId, fragment, null);

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            operations.Add(list => {
                list.RemoveAll(entry => entry.Key == containerViewId);
                fragment.Tag = tag;
                list.Add(new KeyValuePair<int, Fragment>(containerViewId, fragment));
            });
            return this;
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            operations.Add(list => list.RemoveAll(entry => entry.Value == fragment));
            return this;
        }

        /// <summary>
        /// The name is ignored; Android keeps it on the back stack entry so a pop can go back to it
        /// by name.
        /// </summary>
        public FragmentTransaction AddToBackStack(string name)
        {
            addToBackStack = true;
            return this;
        }

        public FragmentTransaction SetTransition(FragmentTransit transit)
        {
            Transition = transit;
            return this;
        }

        public int Commit()
        {
            // Commit can be called more than once here, queuing the operations again; Android
            // throws IllegalStateException on a second commit.
            manager.Enqueue(() => manager.Apply(operations, addToBackStack));
            // This returns the back stack count before the transaction runs, whether or not
            // AddToBackStack was called; Android returns the entry's identifier, or a negative
            // number when the transaction was not added to the back stack.
            return manager.BackStackEntryCount;
        }

    }

    [Register("android/app/Dialog", DoNotGenerateAcw = true)]
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        public Dialog(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        public bool IsShowing { get; private set; }

        public event EventHandler DismissEvent;

        public virtual void Show()
        {
            IsShowing = true;
            Host.ShowDialog?.Invoke(this);
        }

        public virtual void Dismiss()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            DismissEvent?.Invoke(this, EventArgs.Empty);
            OnDismissed();
        }

        /// <summary>
        /// Cancel is plain Dismiss here; Android's cancel also notifies a set cancel listener
        /// before dismissing.
        /// </summary>
        public void Cancel() => Dismiss();

        protected virtual void OnDismissed() { }
    }

    [Register("android/app/AlertDialog", DoNotGenerateAcw = true)]
    public class AlertDialog : Dialog
    {
        public const int ButtonPositive = -1;
        public const int ButtonNegative = -2;

        protected internal AlertDialog(Context context) : base(context) { }

        public string Title { get; internal set; }
        public string Message { get; internal set; }
        public View View { get; internal set; }
        public string PositiveText { get; internal set; }
        public string NegativeText { get; internal set; }
        internal EventHandler<DialogClickEventArgs> Positive;
        internal EventHandler<DialogClickEventArgs> Negative;
        internal IDialogInterfaceOnDismissListener DismissListener;

        /// <summary>A tap on a button (ButtonPositive or ButtonNegative), as the host delivers it.</summary>
        public void PerformButton(int which)
        {
            var handler = which == ButtonPositive ? Positive : Negative;
            handler?.Invoke(this, new DialogClickEventArgs(which));
            Dismiss();
        }

        protected override void OnDismissed() => DismissListener?.OnDismiss(this);

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder(Context context)
            {
                dialog = new AlertDialog(context);
            }

            public Builder SetTitle(string title)
            {
                dialog.Title = title;
                return this;
            }

            public Builder SetTitle(int titleId) => SetTitle(dialog.Context.GetString(titleId));

            public Builder SetMessage(string message)
            {
                dialog.Message = message;
                return this;
            }

            public Builder SetMessage(int messageId) => SetMessage(dialog.Context.GetString(messageId));

            public Builder SetMessage(Java.Lang.ICharSequence message) => SetMessage(message?.ToString());

            public Builder SetView(View view)
            {
                dialog.View = view;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.PositiveText = text;
                dialog.Positive = handler;
                return this;
            }

            /// <summary>
            /// Android.Resource.String.Ok becomes a fixed English "OK" in this stub, where Android
            /// uses its own localized text; Cancel below is handled the same way.
            /// </summary>
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) =>
                SetPositiveButton(textId == Android.Resource.String.Ok ? "OK" : dialog.Context.GetString(textId), handler);

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.NegativeText = text;
                dialog.Negative = handler;
                return this;
            }

            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) =>
                SetNegativeButton(textId == Android.Resource.String.Cancel ? "Cancel" : dialog.Context.GetString(textId), handler);

            public Builder SetOnDismissListener(IDialogInterfaceOnDismissListener listener)
            {
                dialog.DismissListener = listener;
                return this;
            }

            public AlertDialog Create() => dialog;

            public AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }
        }
    }

    [Register("android/widget/DatePicker", DoNotGenerateAcw = true)]
    public class DatePicker : View
    {
        public long MinDate { get; set; }
        public long MaxDate { get; set; }
    }

    [Register("android/app/DatePickerDialog", DoNotGenerateAcw = true)]
    public class DatePickerDialog : AlertDialog
    {
        readonly EventHandler<DateSetEventArgs> callBack;

        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            this.callBack = callBack;
            Date = new DateTime(year, monthOfYear + 1, dayOfMonth);
        }

        public DatePicker DatePicker { get; } = new DatePicker();
        public DateTime Date { get; private set; }

        /// <summary>A date picked, as the host delivers it.</summary>
        public void PerformDateSet(DateTime date)
        {
            // Any date is accepted, outside MinDate and MaxDate too, whereas Android's picker does
            // not let the user pick a date outside them.
            Date = date;
            callBack?.Invoke(this, new DateSetEventArgs(date));
            Dismiss();
        }

        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(DateTime date)
            {
                Date = date;
            }

            public DateTime Date { get; }
        }
    }

    [Register("android/app/Service", DoNotGenerateAcw = true)]
    public abstract class Service : ContextWrapper
    {
        protected Service() { }

        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual void OnCreate() { }

        public virtual void OnDestroy() { }

        /// <summary>An intent for the service, as the host hands it over when it starts the service.</summary>
        public virtual void PerformStartCommand(Intent intent) { }
    }

    [Register("android/app/IntentService", DoNotGenerateAcw = true)]
    public abstract class IntentService : Service
    {
        protected IntentService() { }

        protected IntentService(string name) { }

        protected IntentService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected abstract void OnHandleIntent(Intent intent);

        /// <summary>
        /// OnHandleIntent runs at once on the caller's thread; Android's IntentService runs it on a
        /// worker thread and stops itself when its queue is empty.
        /// </summary>
        public override void PerformStartCommand(Intent intent) => OnHandleIntent(intent);
    }

    public enum NotificationImportance
    {
        None = 0,
        Min = 1,
        Low = 2,
        Default = 3,
        High = 4,
    }

    [Register("android/app/NotificationChannel", DoNotGenerateAcw = true)]
    public sealed class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, Java.Lang.ICharSequence name, NotificationImportance importance)
            : this(id, name?.ToString(), importance) { }

        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public int LightColor { get; set; }
        public bool ShouldVibrate { get; private set; }

        public void EnableVibration(bool vibration) => ShouldVibrate = vibration;

    }

    [Register("android/app/Notification", DoNotGenerateAcw = true)]
    public sealed class Notification : Java.Lang.Object
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public PendingIntent ContentIntent { get; set; }
        public bool AutoCancel { get; set; }
    }

    /// <summary>The notifications posted, kept in memory, the last posted last.</summary>
    [Register("android/app/NotificationManager", DoNotGenerateAcw = true)]
    public class NotificationManager : Java.Lang.Object
    {
        readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();

        /// <summary>Raised when a notification is posted, so the host stand-in can print it.</summary>
        public static event EventHandler<Notification> Shown;

        public IList<KeyValuePair<int, Notification>> Posted { get; } = new List<KeyValuePair<int, Notification>>();

        public static NotificationManager FromContext(Context context) =>
            (NotificationManager) context.GetSystemService(Context.NotificationService);

        public void CreateNotificationChannel(NotificationChannel channel) => channels[channel.Id] = channel;

        public NotificationChannel GetNotificationChannel(string channelId) =>
            channels.TryGetValue(channelId, out var channel) ? channel : null;

        /// <summary>
        /// Always true here; Android reports whether the user has blocked the app's notifications.
        /// </summary>
        public bool AreNotificationsEnabled() => true;

        public void Notify(int id, Notification notification)
        {
            lock (Posted) {
                Cancel(id);
                Posted.Add(new KeyValuePair<int, Notification>(id, notification));
            }
            Shown?.Invoke(this, notification);
        }

        public void Cancel(int id)
        {
            lock (Posted)
                for (int i = Posted.Count - 1; i >= 0; i--)
                    if (Posted[i].Key == id)
                        Posted.RemoveAt(i);
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 0x40000000,
        NoCreate = 0x20000000,
        CancelCurrent = 0x10000000,
        UpdateCurrent = 0x8000000,
        Immutable = 0x4000000,
    }

    [Register("android/app/PendingIntent", DoNotGenerateAcw = true)]
    public sealed class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            Context = context;
            RequestCode = requestCode;
            Intent = intent;
            Flags = flags;
        }

        public Context Context { get; }
        public int RequestCode { get; }
        public Intent Intent { get; }
        public PendingIntentFlags Flags { get; }

        /// <summary>
        /// Flags are stored but not acted on: NoCreate still creates, where Android returns null
        /// when no matching pending intent exists, and OneShot or CancelCurrent change nothing.
        /// </summary>
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) =>
            new PendingIntent(context, requestCode, intent, flags);

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) =>
            new PendingIntent(context, requestCode, intent, flags) { IsActivity = true };

        bool IsActivity { get; set; }

        /// <summary>Does what the intent was made for, with the extras given added to it: starts its activity or sends
        /// its broadcast.</summary>
        public void Send(Context context, Result code, Intent intent)
        {
            // The code argument is ignored here; Android hands it to a broadcast target as its
            // result code.
            var fill = new Intent(Intent);
            if (intent?.Extras != null)
                foreach (var key in intent.Extras.KeySet())
                    fill.Put(key, intent.Extras.Get(key));
            if (IsActivity)
                Context.StartActivity(fill);
            else
                Context.SendBroadcast(fill);
        }

    }
}

namespace Android.App.Admin
{
    /// <summary>
    /// An empty class in this stub, where Android's DevicePolicyManager has many members.
    /// </summary>
    [Register("android/app/admin/DevicePolicyManager", DoNotGenerateAcw = true)]
    public class DevicePolicyManager : Java.Lang.Object
    {
    }
}
