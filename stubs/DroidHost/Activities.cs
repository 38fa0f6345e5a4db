// Stand-in for Android's activity manager and fragment host: starts the activity an Intent names and runs its
// lifecycle (OnCreate, OnStart, OnResume; OnPause, OnStop when another comes over it; OnDestroy when it finishes),
// keeps the back stack of activities (Finish and back go back; NoHistory and ClearTask drop activities), and shows the
// fragments a committed transaction adds: each is created, its view made and put into its container, and started and
// resumed with its activity; one taken away that no back stack entry brings back (e.g. popped) is destroyed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Views;

namespace LantaVo.DroidHost
{
    sealed class Activities
    {
        readonly Context application;
        readonly List<Activity> stack = new List<Activity>();
        readonly HashSet<Activity> resumed = new HashSet<Activity>();
        readonly Dictionary<Fragment, View> shown = new Dictionary<Fragment, View>();
        readonly HashSet<Fragment> created = new HashSet<Fragment>();

        public Activities(Context application)
        {
            this.application = application;
        }

        public Activity Top => stack.Count > 0 ? stack[stack.Count - 1] : null;

        /// <summary>The fragments shown on an activity, in the order they were added.</summary>
        public IEnumerable<Fragment> Fragments(Activity activity) => activity.FragmentManager.Fragments.Where(shown.ContainsKey);

        public void Start(Intent intent)
        {
            if (intent.Action == Intent.ActionChooser)
                intent = (Intent) intent.Extras.Get(Intent.ExtraIntent); // a chooser offers the apps that handle the intent it wraps
            var type = intent.Component;
            if (type == null || !typeof(Activity).IsAssignableFrom(type)) {
                Console.WriteLine($"[host] no app here handles the intent (action {intent.Action ?? "none"}{(intent.Data == null ? "" : ", data " + intent.Data)})");
                return;
            }
            var previous = Top;
            if (previous != null)
                Pause(previous);
            if (intent.Flags.HasFlag(ActivityFlags.ClearTask))
                foreach (var old in stack.ToArray())
                    Destroy(old);
            else if (previous != null && Attribute(previous.GetType())?.NoHistory == true)
                Destroy(previous);

            var activity = Create(type, intent, stack.Count);
            Resume(activity);
            if (previous != null && stack.Contains(previous))
                Stop(previous);
        }

        Activity Create(Type type, Intent intent, int at)
        {
            var activity = (Activity) Activator.CreateInstance(type, true);
            activity.Intent = intent;
            activity.PerformAttachBaseContext(application);
            stack.Insert(at, activity);
            activity.PerformCreate(null);
            return activity;
        }

        /// <summary>Recreate (e.g. after a change of language): a new instance of the activity takes its place.</summary>
        public void Recreate(Activity activity)
        {
            int at = stack.IndexOf(activity);
            if (at < 0)
                return;
            bool wasTop = activity == Top;
            Destroy(activity);
            var fresh = Create(activity.GetType(), activity.Intent, at);
            if (wasTop)
                Resume(fresh);
        }

        /// <summary>Finish: the activity goes; when it was on top, the one below comes back.</summary>
        public void Finish(Activity activity)
        {
            if (!stack.Contains(activity))
                return;
            bool wasTop = activity == Top;
            Destroy(activity);
            if (wasTop && Top != null)
                Resume(Top);
        }

        static ActivityAttribute Attribute(Type type) => type.GetCustomAttribute<ActivityAttribute>(false);

        void Resume(Activity activity)
        {
            if (resumed.Contains(activity))
                return;
            activity.PerformStart();
            foreach (var fragment in Fragments(activity).ToArray())
                fragment.OnStart();
            activity.PerformResume();
            resumed.Add(activity);
            foreach (var fragment in Fragments(activity).ToArray())
                fragment.OnResume();
        }

        void Pause(Activity activity)
        {
            if (!resumed.Remove(activity))
                return;
            foreach (var fragment in Fragments(activity).ToArray())
                fragment.OnPause();
            activity.PerformPause();
        }

        void Stop(Activity activity)
        {
            foreach (var fragment in Fragments(activity).ToArray())
                fragment.OnStop();
            activity.PerformStop();
        }

        void Destroy(Activity activity)
        {
            bool wasResumed = resumed.Contains(activity);
            Pause(activity);
            if (wasResumed || activity == Top)
                Stop(activity);
            foreach (var fragment in Fragments(activity).ToArray()) {
                fragment.OnDestroy();
                shown.Remove(fragment);
            }
            activity.PerformDestroy();
            stack.Remove(activity);
        }

        /// <summary>FragmentManager.Changed: fragments no longer added are paused, stopped and their views taken away,
        /// and destroyed unless the back stack holds them; new ones are created, their views made and put in their
        /// containers, and started with their activity.</summary>
        public void FragmentsChanged(FragmentManager manager)
        {
            var activity = manager.Activity;
            var now = manager.Fragments;
            foreach (var gone in shown.Keys.Where(f => f.Activity == activity && !now.Contains(f)).ToArray()) {
                if (resumed.Contains(activity)) {
                    gone.OnPause();
                    gone.OnStop();
                }
                var view = shown[gone];
                view?.Parent?.RemoveView(view);
                shown.Remove(gone);
                if (!manager.OnBackStack(gone) && created.Remove(gone))
                    gone.OnDestroy();
            }
            foreach (var fragment in now.Where(f => !shown.ContainsKey(f)).ToArray()) {
                if (created.Add(fragment))
                    fragment.OnCreate(null);
                int container = manager.ContainerOf(fragment);
                var parent = container == 0 ? null : activity.FindViewById(container) as ViewGroup;
                var view = fragment.PerformCreateView(activity.LayoutInflater, parent, null);
                shown[fragment] = view;
                if (view != null && parent != null && view.Parent == null)
                    parent.AddView(view);
                if (resumed.Contains(activity)) {
                    fragment.OnStart();
                    fragment.OnResume();
                }
            }
        }

        /// <summary>The views of the fragments shown with no container (dialog fragments).</summary>
        public IEnumerable<View> Overlays(Activity activity) =>
            Fragments(activity).Where(f => activity.FragmentManager.ContainerOf(f) == 0).Select(f => shown[f]).Where(v => v != null);
    }
}
