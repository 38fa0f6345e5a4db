// Stand-in for the Android support library v4 (Xamarin.Android.Support.v4): ActivityCompat and ContextCompat (runtime
// permissions: the host stand-in grants them, none by default), the support Fragment and FragmentActivity,
// NotificationCompat, NotificationManagerCompat, TaskStackBuilder, ViewPager and PagerAdapter.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        /// <summary>The permissions the user has granted, as the host sets them.</summary>
        public static ISet<string> Granted { get; } = new HashSet<string>();

        /// <summary>
        /// Answers from the static Granted set alone and ignores the context, whereas the real
        /// ContextCompat asks the system whether the app holds the permission.
        /// </summary>
        public static Permission CheckSelfPermission(Context context, string permission) =>
            Granted.Contains(permission) ? Permission.Granted : Permission.Denied;

        public static Android.Graphics.Color GetColor(Context context, int id) => context.Resources.GetColor(id);

        public static Android.Graphics.Drawables.Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id);
    }
}

namespace Android.Support.V4.App
{
    public static class ActivityCompat
    {
        /// <summary>What the host does when the app asks for permissions; with none set the request is answered at
        /// once with the permissions as they stand.</summary>
        public static Action<Activity, string[], int> Host { get; set; }

        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            if (Host != null) {
                Host(activity, permissions, requestCode);
                return;
            }
            // With no Host, the result is delivered synchronously inside this call; on Android the
            // system dialog answers later and asynchronously.
            var results = new Permission[permissions.Length];
            for (int i = 0; i < permissions.Length; i++)
                results[i] = Android.Support.V4.Content.ContextCompat.CheckSelfPermission(activity, permissions[i]);
            activity.PerformRequestPermissionsResult(requestCode, permissions, results);
        }

        /// <summary>
        /// Always false here; the real method returns true after the user has denied the permission
        /// without choosing not to be asked again.
        /// </summary>
        public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission) => false;

        [Register("android/support/v4/app/ActivityCompat$OnRequestPermissionsResultCallback", "", "")]
        public interface IOnRequestPermissionsResultCallback : IJavaObject
        {
            void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults);
        }
    }

    [Register("android/support/v4/app/FragmentActivity", DoNotGenerateAcw = true)]
    public class FragmentActivity : Activity
    {
        public FragmentActivity() { }

        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/support/v4/app/Fragment", DoNotGenerateAcw = true)]
    public class Fragment : Java.Lang.Object
    {
        public Fragment() { }

        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentActivity Activity { get; set; }
        public Context Context => Activity;
        /// <summary>
        /// Gives an empty Resources object when no activity is set, where the real Fragment throws
        /// IllegalStateException if it is not attached.
        /// </summary>
        public Android.Content.Res.Resources Resources => Activity?.Resources ?? new Android.Content.Res.Resources();
        public Android.Views.View View { get; private set; }
        public Bundle Arguments { get; set; }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroy() { }
        public virtual void OnLowMemory() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }

        public Android.Views.View PerformCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) =>
            View = OnCreateView(inflater, container, savedInstanceState);

        public string GetString(int resId) => Resources.GetString(resId);
    }

    public static class NotificationCompat
    {
        [Register("android/support/v4/app/NotificationCompat$Style", DoNotGenerateAcw = true)]
        public abstract class Style : Java.Lang.Object
        {
        }

        [Register("android/support/v4/app/NotificationCompat$BigTextStyle", DoNotGenerateAcw = true)]
        public class BigTextStyle : Style
        {
            public string Text { get; private set; }

            public BigTextStyle BigText(string cs)
            {
                Text = cs;
                return this;
            }
        }

        [Register("android/support/v4/app/NotificationCompat$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            public Builder(Context context) { }

            public Builder(Context context, string channelId)
            {
                ChannelId = channelId;
            }

            public string ChannelId { get; }
            public int SmallIcon { get; private set; }
            public int Color { get; private set; }
            public Style Style { get; private set; }

            public Builder SetContentTitle(string title)
            {
                notification.Title = title;
                return this;
            }

            public Builder SetContentText(string text)
            {
                notification.Text = text;
                return this;
            }

            public Builder SetSmallIcon(int icon)
            {
                SmallIcon = icon;
                return this;
            }

            public Builder SetColor(int argb)
            {
                Color = argb;
                return this;
            }

            public Builder SetAutoCancel(bool autoCancel)
            {
                notification.AutoCancel = autoCancel;
                return this;
            }

            public Builder SetContentIntent(PendingIntent intent)
            {
                notification.ContentIntent = intent;
                return this;
            }

            public Builder SetStyle(Style style)
            {
                Style = style;
                return this;
            }

            /// <summary>
            /// Returns the same Notification object on every call, and that object carries only the
            /// title, text, auto-cancel and content intent. The small icon, colour, style and
            /// channel stay on the builder, whereas the real Build makes a new Notification from
            /// every setting.
            /// </summary>
            public Notification Build() => notification;
        }
    }

    [Register("android/support/v4/app/NotificationManagerCompat", DoNotGenerateAcw = true)]
    public sealed class NotificationManagerCompat : Java.Lang.Object
    {
        readonly NotificationManager manager;

        NotificationManagerCompat(NotificationManager manager)
        {
            this.manager = manager;
        }

        public static NotificationManagerCompat From(Context context) =>
            new NotificationManagerCompat(NotificationManager.FromContext(context));

        public bool AreNotificationsEnabled() => manager.AreNotificationsEnabled();

        public void Notify(int id, Notification notification) => manager.Notify(id, notification);
    }

    [Register("android/support/v4/app/TaskStackBuilder", DoNotGenerateAcw = true)]
    public sealed class TaskStackBuilder : Java.Lang.Object
    {
        readonly Context context;
        readonly List<Intent> intents = new List<Intent>();

        TaskStackBuilder(Context context)
        {
            this.context = context;
        }

        public static TaskStackBuilder Create(Context context) => new TaskStackBuilder(context);

        /// <summary>
        /// Adds nothing, unlike the real method, which pushes the parent activities declared in the
        /// manifest.
        /// </summary>
        public TaskStackBuilder AddParentStack(Java.Lang.Class sourceActivityClass) => this;

        public TaskStackBuilder AddNextIntent(Intent nextIntent)
        {
            intents.Add(nextIntent);
            return this;
        }

        /// <summary>
        /// Wraps only the last added intent, or null when none was added; the real builder wraps
        /// the whole stack of intents.
        /// </summary>
        public PendingIntent GetPendingIntent(int requestCode, int flags) =>
            PendingIntent.GetActivity(context, requestCode, intents.Count > 0 ? intents[intents.Count - 1] : null, (PendingIntentFlags) flags);
    }
}

namespace Android.Support.V4.View
{
    [Register("android/support/v4/view/PagerAdapter", DoNotGenerateAcw = true)]
    public abstract class PagerAdapter : Java.Lang.Object
    {
        protected PagerAdapter() { }

        protected PagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract int Count { get; }

        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) =>
            InstantiateItem((Android.Views.View) container, position);

        public virtual Java.Lang.Object InstantiateItem(Android.Views.View container, int position) =>
            throw new NotSupportedException("Required method instantiateItem was not overridden");

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) =>
            DestroyItem((Android.Views.View) container, position, @object);

        public virtual void DestroyItem(Android.Views.View container, int position, Java.Lang.Object @object) =>
            throw new NotSupportedException("Required method destroyItem was not overridden");

        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;

        /// <summary>
        /// Does nothing, so a ViewPager never refreshes its pages; the real method notifies the
        /// pager to update them.
        /// </summary>
        public void NotifyDataSetChanged() { }
    }

    /// <summary>Pages through the views its adapter makes; the current page is made when the adapter is set, and the
    /// page left is destroyed when another becomes current (a swipe the host delivers sets CurrentItem).</summary>
    [Register("android/support/v4/view/ViewPager", DoNotGenerateAcw = true)]
    public class ViewPager : ViewGroup
    {
        PagerAdapter adapter;
        int currentItem;
        Java.Lang.Object currentPage;

        public ViewPager(Context context) : base(context) { }

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public PagerAdapter Adapter
        {
            get => adapter;
            set {
                // Only page 0 is made, and the previous adapter's page is not destroyed. The real
                // ViewPager also keeps the neighbouring pages, one on each side by default,
                // instantiated.
                adapter = value;
                currentItem = 0;
                if (adapter != null && adapter.Count > 0)
                    currentPage = adapter.InstantiateItem(this, 0);
            }
        }

        public int CurrentItem
        {
            get => currentItem;
            set {
                if (adapter == null || value < 0 || value >= adapter.Count || value == currentItem)
                    return;
                adapter.DestroyItem(this, currentItem, currentPage);
                currentItem = value;
                currentPage = adapter.InstantiateItem(this, value);
                PageSelected?.Invoke(this, new PageSelectedEventArgs(value));
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b) { }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }
    }
}
