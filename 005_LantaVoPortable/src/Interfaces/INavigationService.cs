namespace LantaVo.Portable.Interfaces
{
    public interface INavigationService
	{
	    string CurrentScreenName { get; }

	    /// <summary>
	    /// The object a screen leaves for the next one to call back (e.g. the screen to return to);
	    /// a service that keeps none gives null.
	    /// </summary>
	    object CallbackObjectInstance { get => null; set { } }

		void GoBack();

		/// <summary>
		/// Setting removeNavigationHistory to true clears the history, so GoBack cannot return past
		/// the target screen.
		/// </summary>
		void Navigate(string targetScreenName, bool removeNavigationHistory = false);

        void NavigateToTab(string targetScreenName);

        /// <summary>
        /// Goes back until the given screen shows; a platform that keeps no such history goes back one screen.
        /// </summary>
        void GoBackTo(string targetScreenName) => GoBack();

        /// <summary>
        /// Navigates and hands the arguments to the target screen; a platform that takes no arguments ignores them.
        /// </summary>
        void Navigate(string targetScreenName, bool removeNavigationHistory, bool animated, params object[] args)
            => Navigate(targetScreenName, removeNavigationHistory);

        void Navigate(string targetScreenName, params object[] args) => Navigate(targetScreenName, false, true, args);
    }

    public static class NavigationServiceExtensions
    {
        /// <summary>
        /// The forms callers write with named arguments: shouldClear, or keepHistory set to false, clears the history. How a
        /// screen is shown (modal, popping back) and whether a waiting deep link follows is the platform's affair.
        /// </summary>
        public static void Navigate(this INavigationService navigationService, string targetScreenName, bool shouldClear = false,
            bool keepHistory = true, bool isModal = false, bool processDeeplink = true, bool isPopGoingBack = false)
            => navigationService.Navigate(targetScreenName, shouldClear || !keepHistory);
    }
}
