/*
 * Coordinates traveller sign-in, profile refresh, account creation, password recovery and change,
 * and clearing of local traveller data. It validates input with ICreateTravellerDetailsValidator
 * before calling _marsService or _marsApiClient, keeps working credentials in ICredentialsService,
 * and stores the profile in ITravellerRepository. UpdateTravellerAsync relies on
 * UpdateTravellerInCacheAsync, which prefers the server copy and falls back to the stored one when
 * the connection fails. A rejected stored login clears credentials, while a connection failure
 * keeps them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Unity;
using LantaVo.Portable.Api;
using LantaVo.Portable.Api.Exceptions;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models;
using LantaVo.Portable.Models.AccountVerification;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services.Login;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;
using ApiConnectionFailureException = LantaVo.Portable.Api.ApiConnectionFailureException;


namespace LantaVo.Portable.Services.Travellers
{
    public class TravellersService : ITravellerService
    {
        private readonly ITrackingService _trackingService;
        private readonly ICredentialsService _credentialsService;
        private readonly ITravellerRepository _travellerRepository;
        private readonly ICreateTravellerDetailsValidator _createTravellerDetailsValidator;
        private readonly IPreferencesService _preferencesService;
        private readonly IResourceService _resourceService;
        private readonly IMarsService _marsService;
        private readonly ILocalCache _localCache;
        private readonly IMarsV1ApiClient _marsApiClient;
        private readonly IUnityContainer _unityContainer;

        /// <summary>
        /// Read from preferences on each access; null when _preferencesService is null.
        /// </summary>
        private string DeviceId => _preferencesService?.GetString(SettingsKeys.DeviceSettingsDeviceId);

        public TravellersService(ITrackingService trackingService, ICredentialsService credentialsService,
            ITravellerRepository travellerRepository, ICreateTravellerDetailsValidator createTravellerDetailsValidator,
            IPreferencesService preferencesService, IResourceService resourceService, IMarsService marsService,
            ILocalCache localCache, IMarsV1ApiClient marsApiClient,
            IUnityContainer unityContainer)
        {
            _trackingService = trackingService;
            _credentialsService = credentialsService;
            _travellerRepository = travellerRepository;
            _createTravellerDetailsValidator = createTravellerDetailsValidator;
            _preferencesService = preferencesService;
            _resourceService = resourceService;
            _marsService = marsService;
            _localCache = localCache;
            _marsApiClient = marsApiClient;
            _unityContainer = unityContainer;
        }


        /// <summary>
        /// A rejected login still returns a Traveller carrying the email and password, with
        /// Authorised left at its default, and stores no credentials. Only a successful login
        /// writes them to _credentialsService and sets Authorised to true.
        /// </summary>
        public async Task<Traveller> AuthoriseTravellerAsync(string emailAddress, string password)
        {
            var authorised = await _marsApiClient.AuthoriseTravellerAsync(emailAddress, password);

            if (!authorised)
            {
                return new Traveller
                {
                    EmailAddress = emailAddress,
                    Credentials = new Credentials
                    {
                        Password = password,
                        UserName = emailAddress
                    }
                };
            }

            _credentialsService.Set(emailAddress, password);

            return new Traveller
            {
                EmailAddress = emailAddress,
                Credentials = new Credentials { Password = password, UserName = emailAddress },
                Authorised = true
            };
        }

        /// <summary>
        /// Returns null when no credentials are stored. A rejected login clears them. An
        /// UnexpectedApiResponseException also clears them and is rethrown. A connection failure
        /// keeps them and returns an unauthorised traveller built from them, so they remain for a
        /// later attempt.
        /// </summary>
        public async Task<Traveller> AuthoriseTravellerWithStoredCredentialsAsync()
        {
            if (!_credentialsService.HasCredentials())
                return null;

            try
            {
                var returnTraveller = await AuthoriseTravellerAsync(_credentialsService.Email(), _credentialsService.Password());
                if (!returnTraveller.Authorised)
                {
                    _credentialsService.Clear();
                }
                return returnTraveller;
            }
            catch (UnexpectedApiResponseException)
            {
                _credentialsService.Clear();
                throw;
            }
            catch (ApiConnectionFailureException)
            {
                return new Traveller
                {
                    EmailAddress = _credentialsService.Email(),
                    Credentials = new Credentials { Password = _credentialsService.Password(), UserName = _credentialsService.Email() }
                };
            }
        }

        /// <summary>
        /// A profile id of 0 marks a server response that carries no real traveller.
        /// </summary>
        private bool IsTravellerEmpty(Traveller traveller)
        {
            return traveller.TravellerProfileId == 0;
        }

        /// <summary>
        /// A null server response returns the input traveller unchanged, and an empty one (id 0)
        /// returns null. Otherwise the verifications are fetched and the profile is saved before
        /// the input's Authorised flag and email are copied onto it. On a connection failure the
        /// stored profile is used instead; if none is stored, the credentials are cleared and the
        /// input traveller is returned. Any other exception is tracked and rethrown as
        /// UnexpectedApiResponseException.
        /// </summary>
        public async Task<Traveller> UpdateTravellerInCacheAsync(Traveller traveller)
        {
            Traveller response;

            try
            {
                response = await _marsService.GetTravellerAsync();

                if (response == null)
                {
                    return traveller;
                }

                if (IsTravellerEmpty(response))
                {
                    return null;
                }

                var verifications = await _marsService.GetVerificationsAsync();

                _travellerRepository.Save(response, verifications);
    }
            catch (ApiConnectionFailureException)
            {
                try
                {
                    // If Load finds no data it returns null instead of throwing, which is handled
                    // the same way as a missing file.
                    response = _travellerRepository.Load();
                    // Reaching this branch means neither the server nor local storage supplied a
                    // profile.
                    if (response == null)
                    {
                        _credentialsService.Clear();
                        return traveller;
                    }
                }
                catch (FileNotFoundException)
                {
                    // credentials are not valid or can not update traveller -> Logout user)
                    _credentialsService.Clear();
                    return traveller;
                }
            }
            catch (Exception ex)
            {
                _trackingService.TrackException(ex);
                throw new UnexpectedApiResponseException(ex.Message, ex);
            }

            // Both the fresh and the stored profile take the caller's Authorised flag and email,
            // overriding whatever the server or the file held.
            response.Authorised = traveller.Authorised;
            response.EmailAddress = traveller.EmailAddress;

            return response;
        }

        /// <summary>
        /// Returns false for a missing or unauthorised traveller, for any exception from the
        /// refresh, and when the refresh yields null for an empty server profile. On success it
        /// tags tracking with the profile id and country, clears the manual-logout preference and
        /// sets the cache's force-refresh flag.
        /// </summary>
        public async Task<bool> UpdateTravellerAsync(Traveller traveller)
        {
            if (traveller == null || !traveller.Authorised)
                return false;

            try
            {
                traveller = await UpdateTravellerInCacheAsync(traveller);
            }
            catch (Exception)
            {
                return false;
            }

            if (traveller == null)
            {
                return false;
            }

            _trackingService.SetTravellerDetails(traveller.TravellerProfileId, traveller.CountryOfResidenceCode);

            _preferencesService.SetBool(SettingsKeys.GeneralSettings_IsUserManuallyLoggedOut_Bool, false);

            _localCache.SetForceRefreshFlag(true);

            return true;
        }

        /// <summary>
        /// Validation failures throw ValidationErrorResponseException before any network call. The
        /// app language then overwrites PreferredLanguageCode. An AzureId from the cached login
        /// user is filled in only when the traveller has none, so a caller-supplied AzureId wins.
        /// </summary>
        public async Task CreateTravellerAsync(TravellerCreate newTraveller)
        {
            // Client-side form validation
            var clientSideValidationError = _createTravellerDetailsValidator.GetClientSideValidationsForCreate(newTraveller);
            if (clientSideValidationError.HasErrors())
            {
                throw new ValidationErrorResponseException(clientSideValidationError, nameof(CreateTravellerAsync));
            }

            // Assigns app language to the User language
            newTraveller.PreferredLanguageCode = _resourceService.CurrentLanguageCode;

            // Resolved from the container at call time; the null check skips the AzureId step if
            // the resolve yields null.
            var loginProvider = _unityContainer.Resolve<AzureLoginProvider>();

            if (loginProvider != null)
            {
                var azureId = await loginProvider.GetAzureIdFromCachedUser();
                if (!string.IsNullOrEmpty(azureId) && string.IsNullOrEmpty(newTraveller.AzureId))
                {
                    newTraveller.AzureId = azureId;
                }
            }

            // Send the `TravellerCreate` object to the server, processing happens there
            // -> will throw an exception if a there's a problem creating an account
            await _marsService.CreateTraveller(newTraveller);
        }

        /// <summary>
        /// Credentials are stored only after both the client-side checks and
        /// ValidateNewCredentialsAsync succeed. A failure at either step throws and leaves the
        /// stored credentials untouched.
        /// </summary>
        public async Task ValidateSignUpEmailAndPasswordAsync(string email, string password)
        {
            var clientSideValidationError = _createTravellerDetailsValidator.GetClientSideValidationsForSignUp(email, password);
            if (clientSideValidationError.HasErrors())
            {
                throw new ValidationErrorResponseException(clientSideValidationError, nameof(ValidateSignUpEmailAndPasswordAsync));
            }

            await _marsService.ValidateNewCredentialsAsync(email, password);

            _credentialsService.Set(email, password);
        }

        /// <summary>
        /// A blank or malformed email throws ValidationErrorResponseException without contacting
        /// the server.
        /// </summary>
        public async Task ResetPassword(string emailAddress)
        {
            var clientSideValidationError = _createTravellerDetailsValidator.GetClientSideValidationsForPasswordRecovery(emailAddress);
            if (clientSideValidationError.HasErrors())
            {
                throw new ValidationErrorResponseException(clientSideValidationError, nameof(ResetPassword));
            }

            await _marsService.RecoverPasswordAsync(emailAddress);
        }

        public bool HasCyroNiaCredentials()
        {
            return _credentialsService.HasCredentials();
        }

        /// <summary>
        /// Returns the service's boolean result unchanged.
        /// </summary>
        public async Task<bool> ChangePassword(int travellerId, string oldPassword, string newPassword)
        {
            var response = await _marsService.ChangePasswordAsync(travellerId, oldPassword, newPassword);

            return response;
        }

        /// <summary>
        /// Reads the email before anything is cleared, since reading it after Clear would lose it,
        /// and saves it as the only entry under CredentialSettings. Passing false keeps the
        /// credentials and removes only the stored profile.
        /// </summary>
        public void ClearCache(bool isCredentialServiceCleanable = true)
        {
            // We want to keep the login user information
            // For example in the login screen the email
            var emailAddress = _credentialsService.Email();

            if (!String.IsNullOrEmpty(emailAddress))
            {
                var temporaryDictionary = new Dictionary<string, string>()
                {
                    { SettingsKeys.CredentialSettingsLastLogonMailAddress, emailAddress }
                };

                _preferencesService.SaveDictionaryWithKey(SettingsKeys.CredentialSettings, temporaryDictionary);
            }

            if (isCredentialServiceCleanable)
            {
                _credentialsService.Clear();
            }

            _travellerRepository.ClearTravellerDetails();
        }
    }
}
