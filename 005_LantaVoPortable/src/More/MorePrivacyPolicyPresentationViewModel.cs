/*
 * Loads the privacy policy list for display when the page initialises. The list is bound through
 * PrivacyPolicies; an empty result shows the shared network error dialog and then goes back. No
 * commands are defined, so the page only displays what was fetched.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.More
{
    public class MorePrivacyPolicyPresentationViewModel : ViewModelBase
    {
        #region Private Members

        private readonly IOnlineResourceService _onlineResourceService;
        private readonly IOnlineResourceRepository _onlineResourceRepository;
        private readonly IDialogService _dialogService;
        private IList<PrivacyPolicy> _privacyPolicies;
        #endregion        

        #region Properties

        protected override string PageName => TrackingStatics.ScreenName_MorePrivacyPolicies;

        public IList<PrivacyPolicy> PrivacyPolicies
        {
            get { return _privacyPolicies; }
            set
            {
                _privacyPolicies = value;
                RaisePropertyChanged(nameof(PrivacyPolicies));
            }
        }

        #endregion

        #region Constructor

        public MorePrivacyPolicyPresentationViewModel(INavigationService navigationService, ITrackingService trackingService,
            IResourceService resourceService, 
            IOnlineResourceService onlineResourceService, IOnlineResourceRepository onlineResourceRepository,
            IDialogService dialogService)
            : base(navigationService, trackingService, resourceService)
        {
            _onlineResourceService = onlineResourceService;
            _onlineResourceRepository = onlineResourceRepository;
            _dialogService = dialogService;
        }

        #endregion

        protected override async void OnInit()
        {
            base.OnInit();
            // Runs the load through the base class's DoWorkAsync with the same arguments as the
            // FAQ page.
            await DoWorkAsync(GetAndInitializeFaqSectionsAsync, null, false);
        }

        private async Task GetAndInitializeFaqSectionsAsync()
        {
            // The list is assigned before the check, so the view receives it even when it is
            // empty.
            PrivacyPolicies = await _onlineResourceService.GetPrivacyPoliciesAsync();
            // A failed fetch and an empty one are handled alike, and going back waits until the
            // awaited dialog is dismissed.
            if (!PrivacyPolicies.HasItems())
            {
                await _dialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorNetworkError"), ResourceService.GetString("CommonErrorTitle"), ResourceService.GetString("CommonLabelOk"), null);
                GoBackCommand.Execute(null);
            }
        }

    }
}
