namespace LantaVo.Portable.Interfaces
{
    public interface INavigationService
	{
	    string CurrentScreenName { get; }

		void GoBack();

		/// <summary>
		/// Setting removeNavigationHistory to true clears the history, so GoBack cannot return past
		/// the target screen.
		/// </summary>
		void Navigate(string targetScreenName, bool removeNavigationHistory = false);

        void NavigateToTab(string targetScreenName);
    }
}
