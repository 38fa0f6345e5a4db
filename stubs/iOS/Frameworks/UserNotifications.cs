// Stands in for Xamarin.iOS UserNotifications: one notification center that keeps the requests added to it and the
// user's answer to the permission prompt (the system prompt asks the first time). A notification reaches the app's
// delegate when the host delivers it: a request the app adds or a push arriving, while the app is in front (Present,
// or Receive then Present), and a tap on the last notification posted or received (TapLast, then Respond).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Foundation;

namespace UserNotifications
{
    [Flags]
    public enum UNAuthorizationOptions : ulong
    {
        None = 0,
        Badge = 1,
        Sound = 2,
        Alert = 4,
        CarPlay = 8,
    }

    public enum UNAuthorizationStatus : long
    {
        NotDetermined,
        Denied,
        Authorized,
        Provisional,
    }

    [Flags]
    public enum UNNotificationPresentationOptions : ulong
    {
        None = 0,
        Badge = 1,
        Sound = 2,
        Alert = 4,
    }

    public partial class UNNotificationContent : NSObject
    {
        public virtual string Title { get; set; }
        public virtual string Body { get; set; }
        public virtual NSDictionary UserInfo { get; set; } = new NSDictionary();
    }

    public partial class UNMutableNotificationContent : UNNotificationContent
    {
    }

    public partial class UNNotificationTrigger : NSObject
    {
        public bool Repeats { get; protected set; }
    }

    public partial class UNTimeIntervalNotificationTrigger : UNNotificationTrigger
    {
        public double TimeInterval { get; private set; }

        public static UNTimeIntervalNotificationTrigger CreateTrigger(double timeInterval, bool repeats)
            => new UNTimeIntervalNotificationTrigger { TimeInterval = timeInterval, Repeats = repeats };
    }

    public partial class UNNotificationRequest : NSObject
    {
        public string Identifier { get; private set; }
        public UNNotificationContent Content { get; private set; }
        public UNNotificationTrigger Trigger { get; private set; }

        public static UNNotificationRequest FromIdentifier(string identifier, UNNotificationContent content, UNNotificationTrigger trigger)
            => new UNNotificationRequest { Identifier = identifier, Content = content, Trigger = trigger };
    }

    public partial class UNNotification : NSObject
    {
        public UNNotification(UNNotificationRequest request)
        {
            Request = request;
            Date = NSDate.Now;
        }

        public UNNotificationRequest Request { get; }
        public NSDate Date { get; }
    }

    public partial class UNNotificationResponse : NSObject
    {
        public static readonly string DefaultActionIdentifier = "com.apple.UNNotificationDefaultActionIdentifier";
        public static readonly string DismissActionIdentifier = "com.apple.UNNotificationDismissActionIdentifier";

        public UNNotificationResponse(UNNotification notification, string actionIdentifier)
        {
            Notification = notification;
            ActionIdentifier = new NSString(actionIdentifier);
        }

        public UNNotification Notification { get; }
        public NSString ActionIdentifier { get; }
        public bool IsDefaultAction => ActionIdentifier == DefaultActionIdentifier;
        public bool IsDismissAction => ActionIdentifier == DismissActionIdentifier;
    }

    public partial class UNNotificationSettings : NSObject
    {
        public UNAuthorizationStatus AuthorizationStatus { get; internal set; }
    }

    public partial class UNUserNotificationCenterDelegate : NSObject
    {
        public virtual void WillPresentNotification(UNUserNotificationCenter center, UNNotification notification, Action<UNNotificationPresentationOptions> completionHandler)
            => completionHandler(UNNotificationPresentationOptions.None);

        public virtual void DidReceiveNotificationResponse(UNUserNotificationCenter center, UNNotificationResponse response, Action completionHandler)
            => completionHandler();
    }

    public partial class UNUserNotificationCenter : NSObject
    {
        static UNUserNotificationCenter _current;

        readonly List<UNNotificationRequest> _pending = new List<UNNotificationRequest>();
        UNNotificationRequest _last;

        public static UNUserNotificationCenter Current => _current ??= new UNUserNotificationCenter();

        public virtual UNUserNotificationCenterDelegate Delegate { get; set; }

        public UNAuthorizationStatus AuthorizationStatus { get; set; } = UNAuthorizationStatus.NotDetermined;

        public IReadOnlyList<UNNotificationRequest> PendingRequests => _pending;

        // Not determined yet, the system prompt asks the user and the completion gets the answer; else it gets the
        // status at once.
        public void RequestAuthorization(UNAuthorizationOptions options, Action<bool, NSError> completionHandler)
        {
            if (AuthorizationStatus != UNAuthorizationStatus.NotDetermined)
            {
                completionHandler?.Invoke(AuthorizationStatus == UNAuthorizationStatus.Authorized, null);
                return;
            }
            UIKit.SystemPrompt.Ask($"{UIKit.SystemPrompt.AppName} Would Like to Send You Notifications", null, allowed =>
            {
                AuthorizationStatus = allowed ? UNAuthorizationStatus.Authorized : UNAuthorizationStatus.Denied;
                completionHandler?.Invoke(allowed, null);
            });
        }

        public Task<Tuple<bool, NSError>> RequestAuthorizationAsync(UNAuthorizationOptions options)
        {
            var answer = new TaskCompletionSource<Tuple<bool, NSError>>();
            RequestAuthorization(options, (granted, error) => answer.SetResult(Tuple.Create(granted, error)));
            return answer.Task;
        }

        public void GetNotificationSettings(Action<UNNotificationSettings> completionHandler)
            => completionHandler?.Invoke(new UNNotificationSettings { AuthorizationStatus = AuthorizationStatus });

        public Task<UNNotificationSettings> GetNotificationSettingsAsync()
            => Task.FromResult(new UNNotificationSettings { AuthorizationStatus = AuthorizationStatus });

        // A request with the same identifier replaces the earlier one. It is delivered at once, as if its trigger fired
        // with the app in front.
        public void AddNotificationRequest(UNNotificationRequest request, Action<NSError> completionHandler)
        {
            _pending.RemoveAll(r => r.Identifier == request.Identifier);
            _pending.Add(request);
            _last = request;
            completionHandler?.Invoke(null);
            Present(request);
        }

        public void RemovePendingNotificationRequests(string[] identifiers) => _pending.RemoveAll(r => identifiers.Contains(r.Identifier));

        public void RemoveAllPendingNotificationRequests() => _pending.Clear();

        // A notification arriving while the app is in front, as the host delivers it: the delegate says whether it is
        // shown (a banner, printed).
        public void Present(UNNotificationRequest request)
            => Delegate?.WillPresentNotification(this, new UNNotification(request), options =>
            {
                if (options.HasFlag(UNNotificationPresentationOptions.Alert))
                    Console.WriteLine("[notification] " + string.Join(": ", new[] { request.Content.Title, request.Content.Body }.Where(text => !string.IsNullOrEmpty(text))));
            });

        // A push arriving, as the host delivers it: its payload's aps.alert (a text, or a title and a body) is the
        // content, the whole payload the user info.
        internal void Receive(NSDictionary payload)
        {
            var alert = (payload["aps"] as NSDictionary)?["alert"];
            var content = new UNMutableNotificationContent
            {
                Title = (alert as NSDictionary)?["title"]?.ToString(),
                Body = alert is NSDictionary text ? text["body"]?.ToString() : alert?.ToString(),
                UserInfo = payload,
            };
            _last = UNNotificationRequest.FromIdentifier(Guid.NewGuid().ToString(), content, null);
            Present(_last);
        }

        // The user taps the last notification posted or received. False when there is none.
        internal bool TapLast()
        {
            if (_last == null)
                return false;
            Respond(_last, UNNotificationResponse.DefaultActionIdentifier);
            return true;
        }

        // The user's answer to a notification, as the host delivers it.
        public void Respond(UNNotificationRequest request, string actionIdentifier)
            => Delegate?.DidReceiveNotificationResponse(this, new UNNotificationResponse(new UNNotification(request), actionIdentifier), () => { });
    }
}
