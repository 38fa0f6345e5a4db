/*
 * Drives the FAQ flow from the section list to the question list to the answer. On init the
 * sections are fetched online and both selections are cleared; an empty result shows a network
 * error dialog and then goes back. Picking a section or a question stores it on this view model,
 * records a screen view and navigates onward.
 */
using System;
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
    public class MoreFaqPresentationViewModel : ViewModelBase
    {
        #region Private Members

        private readonly IOnlineResourceService _onlineResourceService;
        private readonly IOnlineResourceRepository _onlineResourceRepository;
        private readonly IDialogService _dialogService;
        private IList<FaqSection> _faqSections;
        private FaqSection _selectedFaqSection;
        private Faq _selectedFaq;
        #endregion        

        #region Properties

        protected override string PageName => TrackingStatics.ScreenName_MoreFaqSections;

        public IList<FaqSection> FaqSections
        {
            get { return _faqSections; }
            set
            {
                _faqSections = value;
                RaisePropertyChanged(nameof(FaqSections));
            }
        }

        public FaqSection SelectedFaqSection
        {
            get { return _selectedFaqSection; }
            set
            {
                _selectedFaqSection = value;
                RaisePropertyChanged(nameof(SelectedFaqSection));
            }
        }

        public Faq SelectedFaq
        {
            get { return _selectedFaq; }
            set
            {
                _selectedFaq = value;
                RaisePropertyChanged(nameof(SelectedFaq));
            }
        }

        #region Commands

        /// <summary>
        /// Both commands take the tapped item as their parameter, supplied by the view's binding.
        /// </summary>
        public RelayCommand<FaqSection> SelectFaqSectionCommand { get; private set; }
        public RelayCommand<Faq> SelectFaqCommand { get; private set; }

        #endregion

        #endregion

        #region Constructor

        public MoreFaqPresentationViewModel(INavigationService navigationService, ITrackingService trackingService, 
            IResourceService resourceService,
            IOnlineResourceService onlineResourceService, IOnlineResourceRepository onlineResourceRepository,
            IDialogService dialogService)
            : base(navigationService, trackingService, resourceService)
        {
            _onlineResourceService = onlineResourceService;
            _onlineResourceRepository = onlineResourceRepository;
            _dialogService = dialogService;

            SelectFaqSectionCommand = new RelayCommand<FaqSection>(SelectFaqSection);
            SelectFaqCommand = new RelayCommand<Faq>(SelectFaq);
        }

        #endregion

        protected override async void OnInit()
        {
            base.OnInit();
            await DoWorkAsync(GetAndInitializeFaqSectionsAsync, null, false);
        }

        private async Task GetAndInitializeFaqSectionsAsync()
        {
            // Each init replaces the sections and resets both selections, so a choice from an
            // earlier load is not carried over.
            FaqSections = await _onlineResourceService.GetFaqSectionsAsync();
            SelectedFaqSection = null;
            SelectedFaq = null;
            // A failed fetch and an empty one are handled alike. The dialog is awaited, so going
            // back happens only after the user dismisses it.
            if (!FaqSections.HasItems())
            {
                await _dialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorNetworkError"), ResourceService.GetString("CommonErrorTitle"), ResourceService.GetString("CommonLabelOk"), null);
                GoBackCommand.Execute(null);
            }
        }

        private void SelectFaqSection(FaqSection selectedFaqSection)
        {
            SelectedFaqSection = selectedFaqSection;
            // Clears the question so the details page cannot show an answer from another section.
            SelectedFaq = null;
            // The screen view of the target page is tracked here, before navigating.
            TrackingService.TrackScreen(TrackingStatics.ScreenName_MoreFaqList);
            NavigationService.Navigate(NavigationTargets.MoreFaqList);
        }

        /// <summary>
        /// SelectedFaqSection is left as it is, so the section is still known while its answer is
        /// shown.
        /// </summary>
        private void SelectFaq(Faq selectedFaq)
        {
            SelectedFaq = selectedFaq;
            TrackingService.TrackScreen(TrackingStatics.ScreenName_MoreFaqDetails);
            NavigationService.Navigate(NavigationTargets.MoreFaqDetails);
        }
    }
}
