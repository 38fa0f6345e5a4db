/*
 * Backs the contact page: each command hands an action to the platform or navigation service,
 * which opens a fixed web link, moves to the phone number page or composes a support mail. The
 * mail path reads the traveller cache at the moment of sending, so the address and subject depend
 * on whether someone is signed in at that moment. ContactCountries and SelectedContact are
 * bindable values that raise change notifications when set.
 */
using System.Collections.Generic;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.More
{
    public class MoreContactPresentationViewModel : ViewModelBase
    {
        #region Private Members

        private readonly IOnlineResourceService _onlineResourceService;
        private readonly IPlatformService _platformServices;
        private readonly IDialogService _dialogService;
        private readonly ITravellerCache _travellerCache;
        private IList<ContactCountry> _contactContries;
        private ContactCountry _selectedContact;

        #endregion        

        #region Properties

        protected override string PageName => TrackingStatics.ScreenName_MoreContactUs;

        public IList<ContactCountry> ContactCountries
        {
            get { return _contactContries; }
            set
            {
                _contactContries = value;
                RaisePropertyChanged(nameof(ContactCountries));
            }
        }

        public ContactCountry SelectedContact
        {
            get { return _selectedContact; }
            set
            {
                _selectedContact = value;
                RaisePropertyChanged(nameof(SelectedContact));
            }
        }

        #region Commands

        public RelayCommand SendMailCommand { get; private set; }
        public RelayCommand OpenSocialMediaWebsiteCommand { get; private set; }
        public RelayCommand OpenWeChatWebsiteCommand { get; private set; }
        public RelayCommand ShowPhoneNumbersCommand { get; private set; }

        #endregion

        #endregion

        #region Constructor

        public MoreContactPresentationViewModel(INavigationService navigationService, ITrackingService trackingService,
            IResourceService resourceService,IOnlineResourceService onlineResourceService, IPlatformService platformServices, 
            IDialogService dialogService, ITravellerCache travellerCache)
            : base(navigationService, trackingService, resourceService)
        {
            _onlineResourceService = onlineResourceService;
            _platformServices = platformServices;
            _dialogService = dialogService;
            _travellerCache = travellerCache;

            // The commands are built once here and exposed with private setters, so bindings
            // always see the same instances.
            SendMailCommand = new RelayCommand(SendMail);
            OpenSocialMediaWebsiteCommand = new RelayCommand(OpenSocialMediaWebsite);
            OpenWeChatWebsiteCommand = new RelayCommand(OpenWeChatWebsite);
            ShowPhoneNumbersCommand = new RelayCommand(ShowPhoneNumbers);
        }
        #endregion

        private void ShowPhoneNumbers()
        {
            // Phone numbers are shown on a separate page, not on this one.
            NavigationService.Navigate(NavigationTargets.MoreContactsPhone);
        }

        private void OpenWeChatWebsite()
        {
            // The target comes from a resource string, so changing the link needs no code change.
            _platformServices.OpenWebsite(ResourceService.GetString("MoreContactsWeChatLink"));
        }

        private void OpenSocialMediaWebsite()
        {
            _platformServices.OpenWebsite(ResourceService.GetString("MoreContactsSocialMediaLink"));
        }

        private void SendMail()
        {
            // The cache is read on every send, not in the constructor, so a sign-in or sign-out
            // made after this page opened is reflected.
            var traveller = _travellerCache.Retrieve();

            string mailAddress;
            string mailSubject;

            // A signed-in traveller gets the registered-user address and a subject that starts
            // with the loyalty card id and a space. For example, card id 12345 gives "12345 "
            // followed by the subject text. A guest gets the guest address and the bare subject.
            if (traveller != null)
            {
                mailSubject = string.Format("{0} {1}", traveller.LoyaltyCardId,
                    ResourceService.GetString("MoreContactsMailSubject"));
                mailAddress = ResourceService.GetString("MoreContactsMailAddressRegisteredUser");
            }
            else
            {
                mailSubject = ResourceService.GetString("MoreContactsMailSubject");
                mailAddress = ResourceService.GetString("MoreContactsMailAddressGuestUser");
            }

            // The body is an empty string, so the user writes the message in the mail app.
            _platformServices.SendMail(mailAddress, mailSubject, "");

        }
    }
}
