/*
 * Shows the refund calculator disclaimer text fetched online. On init, the sections are requested
 * through DoWorkAsync and published through DisclaimerSections. If the result has no items, a
 * network error dialog is shown and the page navigates back. No country or traveller state is
 * involved.
 */
using System.Collections.Generic;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;
using System.Threading.Tasks;
using LantaVo.Portable.Statics;

namespace LantaVo.Portable.More
{
    public class MoreRefundCalculatorDisclaimerPresentationViewModel : ViewModelBase
    {
        private readonly IOnlineResourceService _onlineResourceService;
        private readonly IOnlineResourceRepository _onlineResourceRepository;
        private readonly IDialogService _dialogService;
        /// <summary>
        /// Starts null and is replaced by the fetch; each change is announced under the name
        /// DisclaimerSections.
        /// </summary>
        private IList<DisclaimerSection> _discalimerSections = null;

        protected override string PageName
        {
            get { return Statics.TrackingStatics.ScreenName_MoreDisclaimer; }
        }

        public IList<DisclaimerSection> DisclaimerSections
        {
            get { return _discalimerSections; }
            set
            {
                _discalimerSections = value;
                RaisePropertyChanged("DisclaimerSections");
            }
        }

        public MoreRefundCalculatorDisclaimerPresentationViewModel(INavigationService navigationService,
            ITrackingService trackingService,
            IResourceService resourceService,
            IOnlineResourceService onlineResourceService,
            IOnlineResourceRepository onlineResourceRepository,
            IDialogService dialogService)

            : base(navigationService, trackingService, resourceService)
        {
            _onlineResourceService = onlineResourceService;
            _onlineResourceRepository = onlineResourceRepository;
            _dialogService = dialogService;
        }

        protected override async void OnInit()
        {
            base.OnInit();

            await DoWorkAsync(GetAndInitializeDisclaimerSectionsAsync);
        }

        private async Task GetAndInitializeDisclaimerSectionsAsync()
        {
            // The result is assigned before it is checked, so listeners are notified even of an
            // empty result that then takes the error path.
            DisclaimerSections = await _onlineResourceService.GetDisclaimerSectionsAsync();

            if(!DisclaimerSections.HasItems())
            {
                await _dialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorNetworkError"),
                    ResourceService.GetString("CommonErrorTitle"),
                    ResourceService.GetString("CommonLabelOk"));
                // Runs after the error dialog call has been awaited, so navigation back follows
                // the dialog.
                this.GoBackCommand.Execute(null);
            }
        }
    }
}
