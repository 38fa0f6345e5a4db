/*
 * Maps screen names to types registered through Configure, which must run before Navigate.
 * Navigate starts a new Activity for ActivityBase subclasses; any other type is created as a
 * Fragment and replaces the fragment container of the current activity. A lock on the registration
 * map serializes Configure and Navigate.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using LantaVo.Droid.Activities;
using LantaVo.Droid.Activities.Home;
using LantaVo.Portable.Interfaces;

namespace LantaVo.Droid.Services
{
    public class NavigationService : INavigationService
    {
        /// <summary>
        /// Screen name to Activity or Fragment type; configuring an existing name overwrites its
        /// type.
        /// </summary>
        readonly Dictionary<string, Type> _registeredScreens = new Dictionary<string, Type>();

        public NavigationService()
        {

        }

        public string CurrentScreenName { get; private set; }

        public void GoBack()
        {
            ActivityBase.GoBack();
        }

        public void Navigate(string targetScreenName, bool removeNavigationHistory = false)
        {
            var currentActivity = ActivityBase.CurrentActivity;

            if (currentActivity == null)
                throw new InvalidOperationException("No CurrentActivity found");

            lock (_registeredScreens)
            {
                if (!_registeredScreens.ContainsKey(targetScreenName))
                    throw new ArgumentException($"No such page: {targetScreenName}. Did you forget to call NavigationService.Configure?");

                // Recorded before the screen opens, so it changes even if starting the screen then
                // throws.
                CurrentScreenName = targetScreenName;
                var targetScreen = _registeredScreens[targetScreenName];

                if (typeof(ActivityBase).IsAssignableFrom(targetScreen))
                {
                    // open an activity
                    var intent = new Intent(currentActivity, targetScreen);
                    if (removeNavigationHistory)
                    {
                        // ClearTask together with NewTask makes the target the root of a fresh
                        // task, so Back cannot return to earlier activities.
                        intent.SetFlags(ActivityFlags.ClearTask
                                  | ActivityFlags.NewTask);
                    }

                    currentActivity.StartActivity(intent);
                }
                else
                {
                    // open as a fragment
                    var fragment = Activator.CreateInstance(targetScreen) as Fragment;
                    var fragmentsNavigation = (currentActivity as Activity).FragmentManager
                                                                           .BeginTransaction();

                    // The back-stack entry is named by the screen, so Back restores the previous
                    // fragment; without history the replacement cannot be undone with Back.
                    if (!removeNavigationHistory)
                        fragmentsNavigation.AddToBackStack(targetScreenName);

                    fragmentsNavigation.SetTransition(FragmentTransit.FragmentFade);
                    // The screen name doubles as the fragment tag, so it can be looked up later by
                    // tag.
                    fragmentsNavigation.Replace(Resource.Id.fragmentContainer, fragment, targetScreenName)
                                       .Commit();
                }
            }
        }

        public void Configure(string key, Type activityType)
        {
            lock (_registeredScreens)
            {
                if (_registeredScreens.ContainsKey(key))
                {
                    _registeredScreens[key] = activityType;
                }
                else
                {
                    _registeredScreens.Add(key, activityType);
                }
            }
        }

        public void NavigateToTab(string targetScreenName)
        {
            // Does nothing when no HomeActivity instance exists.
            if (HomeActivity.Current != null)
                HomeActivity.Current.GoToTab(targetScreenName);
        }
    }
}
