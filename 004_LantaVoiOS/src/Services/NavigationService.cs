/*
 * Drives iOS screen navigation by string keys: Configure maps each key to a view controller type,
 * ConfigureTransition attaches an animation to a target type, and named navigation controllers are
 * tracked, with a root one created in the constructor and set as the window's root. Navigate looks
 * up the type, optionally resets to the root stack, hands any configured animation to
 * TransitionsManager.Shared, then creates the screen with Activator and either pushes it or
 * presents it as a page sheet. _currentNavigationController is the shared state that most
 * operations act on. Keys must be configured before Navigate or GoBackTo use them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Utilities.Transitions;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Interfaces;
using UIKit;

namespace LantaVo.iOS.Services
{
    public partial class NavigationService : INavigationService, IIosNavigationService
    {
        /// <summary>
        /// Returned by CurrentScreenName when the stack is empty or the top screen's type has no
        /// configured key.
        /// </summary>
        public const string UnknownScreenName = "-- UNKNOWN --";

        private readonly UIWindow _window;
        private UINavigationController _currentNavigationController;
        private const string ROOT_NAVIGATION_CONTROLLER_KEY = "RootNavigationController";

        public UINavigationController CurrentNavigationController => _currentNavigationController;

        public object CallbackObjectInstance { get; set; }

        /// <summary>
        /// Reverse lookup from the top controller's type to its key; if several keys map to the
        /// same type, the first in the dictionary's enumeration order is returned.
        /// </summary>
        public string CurrentScreenName
        {
            get
            {
                lock (_registeredViewControllers)
                {
                    if (CurrentNavigationController.ViewControllers.Length == 0)
                    {
                        return UnknownScreenName;
                    }

                    var topController = CurrentNavigationController.ViewControllers.Last();

                    var viewType = _registeredViewControllers.Values.FirstOrDefault(i => i == topController.GetType());

                    if (viewType == null)
                    {
                        return UnknownScreenName;
                    }

                    return _registeredViewControllers.First(i => i.Value == viewType).Key;
                }
            }
        }

        private readonly Dictionary<string, UINavigationController> _registeredNavigationControllers = new Dictionary<string, UINavigationController>();
        private readonly Dictionary<string, Type> _registeredViewControllers = new Dictionary<string, Type>();
        /// <summary>
        /// Keyed by the target screen's type, as set by ConfigureTransition and read by Navigate.
        /// </summary>
        private readonly Dictionary<Type, IAnimationController> _transitionConfiguration = new Dictionary<Type, IAnimationController>();
        private readonly Stack<UINavigationController> _previousNavigationControllers = new Stack<UINavigationController>();
        /// <summary>
        /// Creates the root navigation controller under ROOT_NAVIGATION_CONTROLLER_KEY, makes it
        /// current, gives it TransitionsManager.Shared as delegate so configured animations apply,
        /// and installs it as the window's root.
        /// </summary>
        public NavigationService(UIWindow window)
        {
            if (window == null)
            {
                throw new ArgumentNullException(nameof(window));
            }

            _window = window;

            _currentNavigationController = new UINavigationController();

            _registeredNavigationControllers.Add(ROOT_NAVIGATION_CONTROLLER_KEY, _currentNavigationController);

            _currentNavigationController.WeakDelegate = TransitionsManager.Shared;

            _window.RootViewController = _currentNavigationController;
        }

        public void SelectCurrentNavigationController(UINavigationController navController)
        {
            if (navController == null)
            {
                throw new ArgumentNullException(nameof(navController));
            }

            // The key is the controller's runtime class name, so selecting another controller of
            // the same class replaces the earlier registration.
            var key = navController.GetType().Name;

            SelectCurrentNavigationController(key, navController);
        }

        public void SelectCurrentNavigationController(string key, UINavigationController navController)
        {
            _currentNavigationController = navController ?? throw new ArgumentNullException(nameof(navController));

            if (!_registeredNavigationControllers.ContainsKey(key))
            {
                _registeredNavigationControllers.Add(key, navController);
            }
            else
            {
                _registeredNavigationControllers[key] = navController;
            }

            // A delegate already set on the controller is kept; only a missing one is replaced
            // with TransitionsManager.Shared.
            if (_currentNavigationController.WeakDelegate == null)
            {
                _currentNavigationController.WeakDelegate = TransitionsManager.Shared;
            }
        }

        /// <summary>
        /// Registering an existing key replaces its type, so the last Configure for a key wins.
        /// </summary>
        public void Configure(string key, Type viewControllerType)
        {
            lock (_registeredViewControllers)
            {
                if (_registeredViewControllers.ContainsKey(key))
                {
                    _registeredViewControllers[key] = viewControllerType;
                }
                else
                {
                    _registeredViewControllers.Add(key, viewControllerType);
                }
            }
        }

        public void ConfigureTransition<T>(IAnimationController animationController) where T : IViewController
        {
            var key = typeof(T);

            lock (_transitionConfiguration)
            {
                if (_transitionConfiguration.ContainsKey(key))
                {
                    _transitionConfiguration[key] = animationController;
                }
                else
                {
                    _transitionConfiguration.Add(key, animationController);
                }
            }
        }

        /// <summary>
        /// Does nothing when only one controller is on the stack, so the root screen is never
        /// popped.
        /// </summary>
        public void GoBack()
        {
            if (CurrentNavigationController.ViewControllers.Count() > 1)
            {
                CurrentNavigationController.PopViewController(true);
            }
        }

        /// <summary>
        /// Detaches the top controller from its parent directly instead of popping it.
        /// </summary>
        public void RemoveTopViewFromParent()
        {
            CurrentNavigationController.TopViewController.RemoveFromParentViewController();
        }

        /// <summary>
        /// Pops the current stack back to the first matching controller; nothing happens with one
        /// controller on the stack or when no match is found, but an unconfigured key throws.
        /// </summary>
        public void GoBackTo(string targetScreenName)
        {
            if (CurrentNavigationController.ViewControllers.Count() > 1)
            {
                lock (_registeredViewControllers)
                {
                    if (_registeredViewControllers.ContainsKey(targetScreenName) == false)
                    {
                        throw new ArgumentException("No such page: " + targetScreenName + ". Did you forget to call NavigationService.Configure?");
                    }

                    if (_currentNavigationController.VisibleViewController != null)
                    {
                        // When the navigation controller is itself ISheetPresentable, the test
                        // compares its own ControllerNavigationKey and ignores obj, so a match
                        // selects index 0 and pops to that stack's root; otherwise controllers
                        // match by exact registered type.
                        int targetArrayPosition = Array.FindIndex(_currentNavigationController.ViewControllers,
                            obj =>
                                _currentNavigationController is ISheetPresentable
                                    ? ((ISheetPresentable) _currentNavigationController).ControllerNavigationKey == targetScreenName
                                    : obj.GetType() == _registeredViewControllers[targetScreenName]);

                        if (targetArrayPosition > -1)
                        {
                            _currentNavigationController.PopToViewController(_currentNavigationController.ViewControllers[targetArrayPosition], true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Example with removeNavigationHistory: from a secondary stack showing screen B, that
        /// stack is cut to B, the root becomes current, the target is shown on it, and the root is
        /// then cut to the target alone.
        /// </summary>
        public void Navigate(string targetScreenName, bool removeNavigationHistory = false, bool animated = true, params object[] args)
        {
            // Sign-up has no screen of its own here: the sign-in service's sign-up page opens the account, then step 2
            // completes the traveller's profile.
            if (targetScreenName == LantaVo.Portable.Statics.NavigationTargets.SignUp)
            {
                // Not awaited: Navigate returns at once and the flow continues in SignUpAsync.
                SignUpAsync();
                return;
            }

            try
            {
                lock (_registeredViewControllers)
                {
                    if (_registeredViewControllers.ContainsKey(targetScreenName) == false)
                    {
                        throw new ArgumentException("No such page: " + targetScreenName + ". Did you forget to call NavigationService.Configure?");
                    }

                    var rootNavigationController = _registeredNavigationControllers[ROOT_NAVIGATION_CONTROLLER_KEY];
                    if (removeNavigationHistory)
                    {
                        if (rootNavigationController != _currentNavigationController)
                        {
                            if (_currentNavigationController.VisibleViewController != null)
                            {
                                _currentNavigationController.ViewControllers = new[] { _currentNavigationController.VisibleViewController };
                            }
                        }
                        _currentNavigationController = rootNavigationController;
                    }

                    var targetScreenType = _registeredViewControllers[targetScreenName];

                    // An animation is set only when one is configured for the target type and a
                    // visible origin exists; TransitionsManager receives both origin and target
                    // types.
                    if (_transitionConfiguration.TryGetValue(targetScreenType, out var animationController))
                    {
                        if (_currentNavigationController.VisibleViewController != null)
                        {
                            var originScreenType = _currentNavigationController.VisibleViewController.GetType();

                            TransitionsManager.Shared.SetAnimationController(animationController, originScreenType, targetScreenType,
                                TransitionAction.PushPop);
                        }
                    }

                    ShowScreen(targetScreenType, animated, args);

                    // Runs after ShowScreen so the new screen is the one kept as the stack's only
                    // entry.
                    if (removeNavigationHistory && _currentNavigationController.VisibleViewController != null)
                    {
                        _currentNavigationController.ViewControllers = new[] { _currentNavigationController.VisibleViewController };
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is written to the console and then rethrown unchanged.
                Console.WriteLine(e);
                throw;
            }
        }

        /// <summary>
        /// A null or empty result from the login service's sign-up leaves the user where they are;
        /// anything else continues to SignUpStep2.
        /// </summary>
        private async void SignUpAsync()
        {
            var loginService = CommonServiceLocator.ServiceLocator.Current.GetInstance<LantaVo.Portable.Services.Login.ILoginService>();

            if (!string.IsNullOrEmpty(await loginService.SignUpAsync()))
            {
                Navigate(LantaVo.Portable.Statics.AppPages.SignUpStep2);
            }
        }

        public void NavigateToTab(string targetScreenName)
        {
            // Does nothing when no HomeViewController is current.
            Views.Home.HomeViewController.Current?.GoToTab(targetScreenName);
        }

        public void Navigate(string targetScreenName, params object[] args)
        {
            Navigate(targetScreenName, false, true, args);
        }

        /// <summary>
        /// Pushes without animation and bypasses the screen registry and transition setup.
        /// </summary>
        public void PushViewController(UIViewController viewController)
        {
            _currentNavigationController.PushViewController(viewController, false);
        }

        public void PopViewController()
        {
            _currentNavigationController.PopViewController(false);
        }

        /// <summary>
        /// Types implementing ISheetPresentable are presented modally; any other type is built with
        /// args, which must match one of its constructors, and cast to UIViewController, so a
        /// non-controller type throws here instead of being logged.
        /// </summary>
        private void ShowScreen(Type screenType, bool animated = true, params object[] args)
        {
            if (screenType
                .GetInterfaces()
                .Contains(typeof(ISheetPresentable)))
            {
                TryPresentAsSheet(screenType, args);
                return;
            }

            _currentNavigationController.PushViewController((UIViewController)Activator.CreateInstance(screenType, args), animated);
        }

        private void TryPresentAsSheet(Type screenType, object[] args)
        {
            if (!(Activator.CreateInstance(screenType, args) is UIViewController targetScreenInstance))
            {
                Console.WriteLine($"Try to present a type ({screenType}) which is not UIViewController.");
                return;
            }

            targetScreenInstance.ModalPresentationStyle = UIModalPresentationStyle.PageSheet;

            var modalViewController = UIApplication.SharedApplication.FindPresentedViewController();
            // If the controller returned by FindPresentedViewController is a sheet, it is
            // dismissed first and the new sheet is presented in the completion, so only one sheet
            // is up at a time.
            if (modalViewController is ISheetPresentable)
            {
                modalViewController.DismissViewController(true,
                    () => _currentNavigationController.PresentViewController(targetScreenInstance, true, null));
            }
            else
            {
                _currentNavigationController.PresentViewController(targetScreenInstance, true, null);
            }
        }
    }
}
