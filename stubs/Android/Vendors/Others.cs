// Stand-in for the other libraries the Android app uses: Firebase (Xamarin.Firebase.Messaging, .Iid, .Analytics),
// Microsoft.AppCenter (the Android parts), FFImageLoading (Xamarin.FFImageLoading, .Svg), ViewPagerIndicator
// (Com.Viewpagerindicator) and the floating action button library (Refractored.Fab). Topics, analytics events and
// AppCenter starts are kept in memory; the app's Firebase services hear of a new token and of push messages through
// the intents the host starts them with; no image is fetched: a load only records what the view was asked to show.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Firebase.Analytics
{
    [Register("com/google/firebase/analytics/FirebaseAnalytics", DoNotGenerateAcw = true)]
    public sealed class FirebaseAnalytics : Java.Lang.Object
    {
        static readonly FirebaseAnalytics instance = new FirebaseAnalytics();

        public IList<KeyValuePair<string, Bundle>> Logged { get; } = new List<KeyValuePair<string, Bundle>>();

        public static FirebaseAnalytics GetInstance(Context context) => instance;

        /// <summary>
        /// Events are only appended to Logged, unlike Firebase, which queues them for upload to
        /// Analytics.
        /// </summary>
        public void LogEvent(string name, Bundle @params) => Logged.Add(new KeyValuePair<string, Bundle>(name, @params));

    }
}

namespace Firebase.Iid
{
    /// <summary>The app instance's id and push token: made once a run.</summary>
    [Register("com/google/firebase/iid/FirebaseInstanceId", DoNotGenerateAcw = true)]
    public sealed class FirebaseInstanceId : Java.Lang.Object
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        public string Id { get; } = Guid.NewGuid().ToString("N");
        /// <summary>
        /// The token is a random string made at start-up and never null, unlike Firebase, which
        /// gets the token from its servers and can give null before one exists.
        /// </summary>
        public string Token { get; } = Guid.NewGuid().ToString("N");
    }

    /// <summary>Firebase starts the app's service for INSTANCE_ID_EVENT when the token is made (at the app's first
    /// start): the service hears of it in OnTokenRefresh.</summary>
    [Register("com/google/firebase/iid/FirebaseInstanceIdService", DoNotGenerateAcw = true)]
    public class FirebaseInstanceIdService : Android.App.Service
    {
        public const string InstanceIdEvent = "com.google.firebase.INSTANCE_ID_EVENT";

        public virtual void OnTokenRefresh() { }

        public override void PerformStartCommand(Intent intent)
        {
            if (intent.Action == InstanceIdEvent)
                OnTokenRefresh();
        }
    }
}

namespace Firebase.Messaging
{
    [Register("com/google/firebase/messaging/FirebaseMessaging", DoNotGenerateAcw = true)]
    public sealed class FirebaseMessaging : Java.Lang.Object
    {
        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();

        public ISet<string> Topics { get; } = new HashSet<string>();

        /// <summary>
        /// The topic is only added to Topics, unlike Firebase, which subscribes the app instance to
        /// the topic on its servers.
        /// </summary>
        public void SubscribeToTopic(string topic) => Topics.Add(topic);

    }

    /// <summary>Firebase starts the app's service for MESSAGING_EVENT with each push message; the intent's extras are
    /// the message: title and body its notification part, the others its data.</summary>
    [Register("com/google/firebase/messaging/FirebaseMessagingService", DoNotGenerateAcw = true)]
    public class FirebaseMessagingService : Android.App.Service
    {
        public const string MessagingEvent = "com.google.firebase.MESSAGING_EVENT";

        public virtual void OnMessageReceived(RemoteMessage message) { }

        public override void PerformStartCommand(Intent intent)
        {
            if (intent.Action != MessagingEvent)
                return;
            var data = new Dictionary<string, string>();
            foreach (var key in intent.Extras?.KeySet() ?? new string[0])
                if (key != "title" && key != "body")
                    data[key] = intent.GetStringExtra(key);
            var notification = intent.HasExtra("title") || intent.HasExtra("body")
                ? new RemoteMessage.Notification(intent.GetStringExtra("title"), intent.GetStringExtra("body"))
                : null;
            // From is always null here, unlike Firebase, which fills in the sender of the message.
            OnMessageReceived(new RemoteMessage(null, data, notification));
        }
    }

    /// <summary>A push message, as the host delivers it.</summary>
    [Register("com/google/firebase/messaging/RemoteMessage", DoNotGenerateAcw = true)]
    public sealed class RemoteMessage : Java.Lang.Object
    {
        readonly Notification notification;

        public RemoteMessage(string from, IDictionary<string, string> data, Notification notification)
        {
            From = from;
            Data = data ?? new Dictionary<string, string>();
            this.notification = notification;
        }

        public string From { get; }
        public IDictionary<string, string> Data { get; }

        public Notification GetNotification() => notification;

        [Register("com/google/firebase/messaging/RemoteMessage$Notification", DoNotGenerateAcw = true)]
        public sealed class Notification : Java.Lang.Object
        {
            public Notification(string title, string body)
            {
                Title = title;
                Body = body;
            }

            public string Title { get; }
            public string Body { get; }
        }
    }
}

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static string AppSecret { get; private set; }
        public static IReadOnlyList<Type> Services { get; private set; } = new Type[0];

        /// <summary>
        /// Only the secret and service types are recorded, unlike App Center, which starts each
        /// listed service.
        /// </summary>
        public static void Start(string appSecret, params Type[] services)
        {
            AppSecret = appSecret;
            Services = services;
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
        /// <summary>
        /// The event is dropped here, unlike App Center, which records and uploads it.
        /// </summary>
        public static void TrackEvent(string name, IDictionary<string, string> properties = null) { }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public class Crashes
    {
    }
}

namespace FFImageLoading.Cache
{
    public enum CacheType
    {
        All = 0,
        Memory = 1,
        Disk = 2,
        None = 3,
    }
}

namespace FFImageLoading.Work
{
    public enum ImageSource
    {
        Filepath = 0,
        Url = 1,
        ApplicationBundle = 2,
        CompiledResource = 3,
    }

    public interface IDataResolver
    {
    }

    /// <summary>What to load into a view: the view only records it (no image is fetched here).</summary>
    public sealed class TaskParameter
    {
        internal TaskParameter(ImageSource source, string path)
        {
            Source = source;
            Path = path;
        }

        public ImageSource Source { get; }
        public string Path { get; }
        public TimeSpan? CacheDuration { get; internal set; }
        public FFImageLoading.Cache.CacheType? CacheType { get; private set; }
        public string LoadingPlaceholderPath { get; private set; }
        public IDataResolver CustomDataResolver { get; private set; }

        public TaskParameter WithCache(FFImageLoading.Cache.CacheType cacheType)
        {
            CacheType = cacheType;
            return this;
        }

        /// <summary>
        /// The source argument is ignored and only the path is kept, unlike FFImageLoading, which
        /// loads the placeholder from that source.
        /// </summary>
        public TaskParameter LoadingPlaceholder(string path, ImageSource source = ImageSource.ApplicationBundle)
        {
            LoadingPlaceholderPath = path;
            return this;
        }

        public TaskParameter WithCustomDataResolver(IDataResolver resolver)
        {
            CustomDataResolver = resolver;
            return this;
        }

        /// <summary>
        /// Only records the parameters on the view, unlike FFImageLoading, which fetches, decodes
        /// and shows the image in the view.
        /// </summary>
        public void Into(FFImageLoading.Views.ImageViewAsync imageView) => imageView.Loaded = this;

        public Task IntoAsync(FFImageLoading.Views.ImageViewAsync imageView)
        {
            Into(imageView);
            return Task.CompletedTask;
        }
    }
}

namespace FFImageLoading
{
    using FFImageLoading.Work;

    public sealed class ImageService
    {
        public static ImageService Instance { get; } = new ImageService();

        public TaskParameter LoadUrl(string url, TimeSpan? cacheDuration = null) =>
            new TaskParameter(ImageSource.Url, url) { CacheDuration = cacheDuration };

        public TaskParameter LoadFileFromApplicationBundle(string filepath) => new TaskParameter(ImageSource.ApplicationBundle, filepath);

    }
}

namespace FFImageLoading.Svg.Platform
{
    public sealed class SvgDataResolver : FFImageLoading.Work.IDataResolver
    {
        public SvgDataResolver(int vectorWidth = 0, int vectorHeight = 0, bool useDipUnits = true)
        {
            VectorWidth = vectorWidth;
            VectorHeight = vectorHeight;
        }

        public int VectorWidth { get; }
        public int VectorHeight { get; }
    }
}

namespace FFImageLoading.Views
{
    [Register("ffimageloading/views/ImageViewAsync", DoNotGenerateAcw = true)]
    public class ImageViewAsync : ImageView
    {
        public ImageViewAsync(Context context) : base(context) { }

        public ImageViewAsync(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected ImageViewAsync(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The image last loaded into this view.</summary>
        public FFImageLoading.Work.TaskParameter Loaded { get; internal set; }
    }
}

namespace Com.Viewpagerindicator
{
    [Register("com/viewpagerindicator/CirclePageIndicator", DoNotGenerateAcw = true)]
    public class CirclePageIndicator : Android.Views.View
    {
        public CirclePageIndicator(Context context) : base(context) { }

        public CirclePageIndicator(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public Android.Support.V4.View.ViewPager ViewPager { get; private set; }

        /// <summary>
        /// Only keeps the pager, unlike ViewPagerIndicator, which listens for the pager's page
        /// changes to redraw and refuses a pager that has no adapter.
        /// </summary>
        public void SetViewPager(Android.Support.V4.View.ViewPager view) => ViewPager = view;
    }
}

namespace Refractored.Fab
{
    [Register("com/refractored/fab/FloatingActionButton", DoNotGenerateAcw = true)]
    public class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context context) : base(context) { }

        public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// Show and Hide set Visibility at once, unlike the library, which slides the button in and
        /// out with an animation.
        /// </summary>
        public void Show() => Visibility = Android.Views.ViewStates.Visible;

        public void Hide() => Visibility = Android.Views.ViewStates.Gone;
    }
}
