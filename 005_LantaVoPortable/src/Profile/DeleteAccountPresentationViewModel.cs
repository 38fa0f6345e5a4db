/*
 * Runs the account deletion screen, which offers two commands. Keep navigates back and then shows
 * a thank-you message. Delete marks the view model busy and asks the member strategy to delete the
 * member, ending the busy state however that call finishes. On success it clears the local cache
 * and logs out, and only the logout callback moves the app to the sign-in page. A false result or
 * any exception shows the same generic error dialog instead.
 */
using System;
using System.Threading.Tasks;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services;
using LantaVo.Portable.Services.Login;
using LantaVo.Portable.Services.Travellers;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Strategies;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Profile
{
    public class DeleteAccountPresentationViewModel : ViewModelBase
    {
        private readonly IDialogService _dialogService;

        private readonly IMarsService _marsService;

        private readonly ICredentialsService _credentialsService;

        private readonly ITravellerRepository _travellerRepository;

        private readonly ILoginService _loginService;

        private readonly ICacheClearingService _cacheClearingService;
        private readonly IMemberStrategy _memberStrategy;
        public RelayCommand KeepItCommand { get; }
        public RelayCommand DeleteItCommand { get; }

        public DeleteAccountPresentationViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService, IMarsService marsService, ICredentialsService credentialsService, ITravellerRepository travellerRepository, ILoginService loginService, ICacheClearingService cacheClearingService, IMemberStrategy memberStrategy)
            : base(navigationService, trackingService, resourceService)
        {
            _dialogService = dialogService;
            _marsService = marsService;
            _credentialsService = credentialsService;
            _travellerRepository = travellerRepository;
            _loginService = loginService;
            _cacheClearingService = cacheClearingService;
            _memberStrategy = memberStrategy;
            // Both commands wrap async void handlers, so the command returns before the handler's
            // awaited work completes.
            KeepItCommand = new RelayCommand(this, KeepIt);
            DeleteItCommand = (new RelayCommand(this, DeleteIt));
        }

        /// <summary>
        /// The back navigation is started before the dialog is awaited, so the thank-you message
        /// appears after leaving this page.
        /// </summary>
        private async void KeepIt()
        {
            string title = ResourceService.GetString("ProfileDeleteThanksTitle");
            string message = ResourceService.GetString("ProfileDeleteThanksMessage");
            string okLabel = ResourceService.GetString("CommonLabelOk");
            GoBackCommand.ExecuteAndTrack();
            await _dialogService.ShowGenericMessageAsync(message, title, okLabel);
        }

        /// <summary>
        /// Exceptions thrown by DeleteMember reach the outer catch only after the finally block has
        /// ended the busy state. The same catch also covers the cache clearing and logout calls,
        /// and any of these failures gets the same dialog as a false result.
        /// </summary>
        private async void DeleteIt()
        {
            try
            {
                StartWork();

                bool deleted;
                try
                {
                    deleted = await _memberStrategy.DeleteMember();
                }
                finally
                {
                    // Runs whether DeleteMember returns or throws, so the busy state always ends.
                    FinishWork();
                }

                // A false result means nothing is logged out or cleared, and the user stays on
                // this page with an error dialog.
                if (deleted)
                {
                    Logout();
                }
                else
                {
                    await ShowError();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                await ShowError();
            }
        }


        /// <summary>
        /// Passed to the login service as the logout completion callback, so navigation waits until
        /// logout reports completion.
        /// </summary>
        private void OnLogoutCompleted(object sender, EventArgs args)
        {
            NavigationService.Navigate(AppPages.SignInHome, keepHistory: true, isPopGoingBack: true);
        }
        private void Logout()
        {
            // The local cache is cleared before logout starts, so it is already empty when the
            // completion callback navigates away.
            _cacheClearingService.ClearLocalCache();
            _loginService.Logout(OnLogoutCompleted);
        }

        /// <summary>
        /// Uses the validation title with the unexpected-error message for every deletion failure.
        /// </summary>
        private async Task ShowError()
        {
            string title = ResourceService.GetString("CommonErrorValidation");
            string acceptLabel = ResourceService.GetString("CommonLabelOk");
            string message = ResourceService.GetString("CommonErrorUnexpected");
            await _dialogService.ShowErrorAsync(message, title, acceptLabel);
        }
    }
}
