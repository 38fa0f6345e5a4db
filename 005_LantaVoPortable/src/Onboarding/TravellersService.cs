/*
 * Wraps the member API for sign-in, profile fetch and update, sign-up, password reset and change,
 * and id lookup. Every call builds a query string or JSON body, sends it through the API client
 * and maps the HTTP status to a result or an exception. Status 400 and 401 usually become
 * validation exceptions, and other unexpected statuses become UnexpectedApiResponseException. A
 * successful sign-in stores the credentials in the credentials service. A profile fetch caches the
 * traveller in the repository, and that cache is read back when the connection fails.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LantaVo.Portable.Api;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Onboarding.Services.Travellers;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;

namespace LantaVo.Portable.Onboarding
{
	public class TravellersService : ITravellerService
	{
        private const string MAIL_ALREADY_IN_USE_ERROR_CODE = "1004";

        public const string AuthorisePath = "/travellers/authorize";
        public const string TravellersPath = "/travellers";

        public const string MercuryAuthorisePath = "/CyroNia/Member/Authorise";
        public const string MercuryPasswordRecoveryPath = "/Cyronia/Password/RecoverUrl";
        /// <summary>
        /// The {0} placeholder takes the traveller id, so id 42 gives
        /// "/Cyronia/Member/42/Password".
        /// </summary>
        public const string MercuryPasswordChangePath = "/Cyronia/Member/{0}/Password";
        public const string MercuryTravellerPath = "/Cyronia/Member";

        private readonly IMercuryApiClient _mercuryApiClient;
		private readonly ITravellersJsonFactory _travellersJsonFactory;
		private readonly ITrackingService _trackingService;
		private readonly ICredentialsService _credentialsService;
		private readonly ITravellerRepository _travellerRepository;
		private readonly ICreateTravellerDetailsValidator _createTravellerDetailsValidator;
		private readonly IPreferencesService _preferencesService;
		private readonly IStaticFileClient _staticFileClient;
		private readonly IResourceService _resourceService;

		public TravellersService(IMercuryApiClient mercuryApiClient, ITravellersJsonFactory travellersJsonFactory, ITrackingService trackingService, ICredentialsService credentialsService, ITravellerRepository travellerRepository, ICreateTravellerDetailsValidator createTravellerDetailsValidator, IPreferencesService preferencesService, IStaticFileClient staticFileClient, IResourceService resourceService)
		{
			_mercuryApiClient = mercuryApiClient;
			_travellersJsonFactory = travellersJsonFactory;
			_trackingService = trackingService;
			_credentialsService = credentialsService;
			_travellerRepository = travellerRepository;
			_createTravellerDetailsValidator = createTravellerDetailsValidator;
			_preferencesService = preferencesService;
			_staticFileClient = staticFileClient;
			_resourceService = resourceService;
		}

		/// <summary>
		/// Status 200 returns an authorised traveller. Status 400 or 401 returns an unauthorised
		/// traveller that still carries the submitted credentials. Any other status throws.
		/// </summary>
		public async Task<Traveller> AuthoriseTravellerAsync(string emailAddress, string password)
		{
			var userNameQuerystring = QueryStringBuilder.BuildUsernameQueryString(emailAddress);
		    var passwordQueryString = QueryStringBuilder.BuildPasswordQueryString(password);

            var response = await _mercuryApiClient.GetRequestAsync(MercuryAuthorisePath, userNameQuerystring, passwordQueryString);

            // IsValidResponseStatus throws rather than returning for statuses other than 200, 400
            // and 401.
            if (IsValidResponseStatus(response.StatusCode) == false)
            {
                await TrackLoginFailure(response);

                var failedCredentials = new Credentials { Password = password, UserName = emailAddress };
                return new Traveller {EmailAddress = emailAddress, Credentials = failedCredentials};
            }

            _trackingService.TrackApiResponse (TrackingServiceAction.LoginAttempt, "Success");
            // Credentials are stored only on this success path, so a rejected login never
            // overwrites stored ones.
            _credentialsService.Set(emailAddress, password);

            var credentials = new Credentials { Password = password, UserName = emailAddress };
		    return new Traveller {EmailAddress = emailAddress, Credentials = credentials, Authorised = true};
		}

		/// <summary>
		/// Returns null when nothing is stored. Credentials the server rejects, or an unexpected
		/// response, clear them. A connection failure keeps them and returns an unauthorised
		/// traveller built from them.
		/// </summary>
		public async Task<Traveller> AuthoriseTravellerWithStoredCredentialsAsync()
		{
			if(_credentialsService.HasCredentials() == false)
			{
				return null;
			}

			try
			{
				var authorisedTraveller = await AuthoriseTravellerAsync (_credentialsService.Email(), _credentialsService.Password());

				if(authorisedTraveller.Authorised == false)
				{
					_credentialsService.Clear ();
				}

				return authorisedTraveller;
			}
			catch(UnexpectedApiResponseException)
			{
				// The stored credentials are dropped before the exception is rethrown to the
				// caller.
				_credentialsService.Clear ();
				throw;
			}
			catch(ApiConnectionFailureException)
			{
			    // No call reached the server here, so the stored credentials are kept for a later
			    // attempt.
			    var credentials = new Credentials { Password = _credentialsService.Password(), UserName = _credentialsService.Email() };
                return new Traveller {EmailAddress = _credentialsService.Email(), Credentials = credentials};
			}
		}

		/// <summary>
		/// Fetches the profile by email and caches it. On a connection failure it falls back to the
		/// cached copy. The result merges the profile into the given traveller through
		/// UpdateTravellerFromJson.
		/// </summary>
		public async Task<Traveller> UpdateTravellerAsync(Traveller traveller)
		{
			CachedTraveller cachedTraveller;

			var emailAddressQueryString = QueryStringBuilder.BuildEmailAddressQueryString(traveller.EmailAddress);

			try
			{
				var response = await _mercuryApiClient.GetRequestAsync(MercuryTravellerPath, emailAddressQueryString);

				if(response.IsSuccessStatusCode == false)
				{
					_trackingService.TrackException ("TravellersService.cs || UpdateTravellerAsync || Unexpected API response : " + response.IsSuccessStatusCode, false);
					throw new UnexpectedApiResponseException("UpdateTravellerAsync");
				}

				var content = await response.Content.ReadAsStringAsync();

				cachedTraveller = JsonConvert.DeserializeObject<CachedTraveller>(content);

				if(cachedTraveller == null)
				{
				    throw new UnexpectedApiResponseException("Error parsing http response");
				}

				// The fresh profile replaces the cached copy that the connection-failure branch
				// reads back.
				_travellerRepository.Save(cachedTraveller);
			}
			catch(ApiConnectionFailureException)
			{
			    try
			    {
			        // Exceptions from Load other than FileNotFoundException escape this catch
			        // block, because sibling catch clauses do not handle them.
			        cachedTraveller = _travellerRepository.Load();
			    }
			    catch(FileNotFoundException)
                {
                    // With no cache and no connection, the credentials are cleared and the input
                    // traveller is returned unchanged.
                    _credentialsService.Clear();
                    return traveller;
                }
			}
			catch(Exception ex)
			{
				// This also catches the UnexpectedApiResponseException thrown inside the try and
				// wraps it in a new one carrying the same message.
				_trackingService.TrackException ("Unexpected API response from profile :: " + ex.Message, false, ex);
				throw new UnexpectedApiResponseException (ex.Message, ex);
			}

			// Returns null if either the traveller or the cached traveller is null.
			return UpdateTravellerFromJson(traveller, cachedTraveller);
		}

		/// <summary>
		/// Validates first, then PUTs the whole serialised traveller keyed by its Id as membership
		/// number. On success it re-fetches through UpdateTravellerAsync, so the returned value and
		/// the cache both come from the server.
		/// </summary>
		public async Task<Traveller> UpdateTravellerDetailsAsync(Traveller traveller)
		{
			var serverSideValidations = _createTravellerDetailsValidator.GetClientSideValidationsForUpdate(traveller);
			if (serverSideValidations.HasErrors())
			{
				throw new ValidationErrorResponseException(serverSideValidations, "UpdateTravellerDetailsAsync");
			}

			var id = traveller.Id;
            var membershipNumberQueryString = QueryStringBuilder.BuildMembershipNumberQueryString(id.ToString());

            var travellerString = JsonConvert.SerializeObject(traveller);
            var response = await _mercuryApiClient.PutContentAsync(MercuryTravellerPath, travellerString, membershipNumberQueryString);

			if (response != null && response.StatusCode == HttpStatusCode.OK && response.Content != null)
			{
				return await UpdateTravellerAsync(traveller);
			}
			else
			{
				await ThrowExceptionForResponse(response, TravellersServiceResponseType.GENERIC);
			    // ThrowExceptionForResponse always throws, so this return only satisfies the
			    // compiler.
			    return null;
			}
		}

		/// <summary>
		/// Only status 201 counts as success. Any other status ends in an exception from
		/// ThrowExceptionForResponse.
		/// </summary>
		public async Task CreateTravellerAsync(Traveller newTraveller)
		{
			var serverSideValidations = _createTravellerDetailsValidator.GetClientSideValidationsForCreate(newTraveller);
			if (serverSideValidations.HasErrors())
			{
				throw new ValidationErrorResponseException(serverSideValidations, "CreateTravellerAsync");
			}

			// The language is set before serialising, so the POST body carries the current UI
			// language code.
			newTraveller.PreferredLanguage = new PreferredLanguage { Code = _resourceService.CurrentLanguageCode };

			var registrationSourceCodeQueryString = QueryStringBuilder.BuildRegSourceCodeQueryString(_mercuryApiClient.RegistrationSourceCode);

            var travellerJson = JsonConvert.SerializeObject(newTraveller);
            var response = await _mercuryApiClient.PostAsync(MercuryTravellerPath, travellerJson, registrationSourceCodeQueryString);

            if (response.StatusCode == HttpStatusCode.Created)
			{
				return;
			}

			await ThrowExceptionForResponse(response, TravellersServiceResponseType.GENERIC);
		}

		/// <summary>
		/// Client-side rule errors are thrown before any network call. Only after they pass is the
		/// email checked with the server.
		/// </summary>
		public async Task ValidateSignUpEmailAndPasswordAsync(string email, string password)
		{
			var clientSideValidationErrors = _createTravellerDetailsValidator.GetClientSideValidationsForSignUp(email, password);
			if (clientSideValidationErrors.HasErrors())
			{
				throw new ValidationErrorResponseException( clientSideValidationErrors, "ValidateSignUpEmailAndPasswordAsync");
			}

            var isEmailAvailable = await IsEmailAvailableAsync(email);
            if (isEmailAvailable == false)
		    {
		        var serverSideValidationError = new ServerSideValidationError();
		        // The error is keyed to the profile_email_address field with the not-unique
		        // message key.
		        serverSideValidationError.Add("profile_email_address", ValidationMessageKeys.Signup.NotUnique);
		        throw new ValidationErrorResponseException(serverSideValidationError, "ValidateSignUpEmailAndPasswordAsync");
		    }
		}

        /// <summary>
        /// A lookup by email answers availability. An existing member means the address is taken.
        /// </summary>
        private async Task<bool> IsEmailAvailableAsync(string email)
        {
            var emailAddressQueryString = QueryStringBuilder.BuildEmailAddressQueryString(email);
            
            var response = await _mercuryApiClient.GetRequestAsync(MercuryTravellerPath, emailAddressQueryString);

            // Status 200 means a member with this email exists, so the address is not available.
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return false;
            }

            // Status 404 means no member matched, so the address is free. Any other status is
            // tracked and thrown.
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                return true;
            }

            _trackingService.TrackException("TravellerService.cs || IsEmailAvailableAsync || Unexpected API response from profile", false);
            throw new UnexpectedApiResponseException("IsEmailAvailableAsync");
        }

		/// <summary>
		/// Asks the server to send password recovery for the address. Success is status 200 only.
		/// </summary>
		public async Task ResetPassword(string emailAddress)
		{
			var emailAddressQueryString = QueryStringBuilder.BuildEmailAddressQueryString(emailAddress);

			var response = await _mercuryApiClient.GetRequestAsync(MercuryPasswordRecoveryPath, emailAddressQueryString);

            if (response.StatusCode == HttpStatusCode.OK)
            {
                return;
            }

            await ThrowExceptionForResponse(response, TravellersServiceResponseType.GENERIC);
		}

		/// <summary>
		/// Returns true on status 200 and otherwise throws. Error bodies are parsed with the
		/// PASSWORD_CHANGE response type.
		/// </summary>
		public async Task<bool> ChangePassword(int travellerId, string oldPassword, string newPassword)
		{
			var passwordChangePath = String.Format(MercuryPasswordChangePath, travellerId);
			var passwordJson = _travellersJsonFactory.CreatePasswordChangeJson(oldPassword, newPassword);

			var response = await _mercuryApiClient.PutContentAsync(passwordChangePath, passwordJson);

		    if (response.StatusCode == HttpStatusCode.OK)
			{
				return true;
			}

            await ThrowExceptionForResponse(response, TravellersServiceResponseType.PASSWORD_CHANGE);
			return false;
		}

		/// <summary>
		/// Reads the Id field of the member JSON. For example, {"Id": 123} gives 123. int.Parse
		/// throws if the value is not an integer.
		/// </summary>
		public async Task<int> GetTravellerIdByEmail(string emailAddress)
		{
			var emailAddressQueryString = QueryStringBuilder.BuildEmailAddressQueryString(emailAddress);

			var response = await _mercuryApiClient.GetRequestAsync(MercuryTravellerPath, emailAddressQueryString);

            if (response.StatusCode == HttpStatusCode.OK)
            {
                var jsonResponse = JObject.Parse(await response.Content.ReadAsStringAsync());
                return int.Parse(jsonResponse["Id"].ToString());
            }

            await ThrowExceptionForResponse(response, TravellersServiceResponseType.GENERIC);
            // ThrowExceptionForResponse always throws, so this 0 is never returned to a caller.
            return 0;
		}
        
		/// <summary>
		/// Keeps the last logon email in preferences and turns the onboarding tutorial off. It then
		/// deletes the cached traveller file, while the credentials service itself is not cleared
		/// here.
		/// </summary>
		public void ClearCache()
		{
            _preferencesService.SaveDictionaryWithKey(SettingsKeys.CredentialSettings, new System.Collections.Generic.Dictionary<string, string>
            {
                {SettingsKeys.CredentialSettingsLastLogonMailAddress, _credentialsService.Email()},
                {SettingsKeys.CredentialSettingsShowOnboardingTutorial, "false"}
            });

			_travellerRepository.ClearTravellerDetails();
		}

        /// <summary>
        /// Never returns normally. A 400 or 401 body becomes a ValidationErrorResponseException.
        /// Every other status is tracked with its reason phrase and thrown as
        /// UnexpectedApiResponseException.
        /// </summary>
        private async Task ThrowExceptionForResponse(HttpResponseMessage httpResponseMessage, TravellersServiceResponseType responseType)
		{
			if (httpResponseMessage.StatusCode == HttpStatusCode.BadRequest || httpResponseMessage.StatusCode == HttpStatusCode.Unauthorized)
			{
				var errorResponseDto = await GetErrorCodeFromResponseAsync(httpResponseMessage, responseType);
				throw new ValidationErrorResponseException (errorResponseDto, "ThrowExceptionForResponse");
			}

			_trackingService.TrackException (String.Format ("API response: {0}", httpResponseMessage.ReasonPhrase), false);
			throw new UnexpectedApiResponseException (httpResponseMessage.ReasonPhrase);
		}

		/// <summary>
		/// The whole response body goes to ServerSideValidationError together with the response
		/// type, which decides how the error codes are read.
		/// </summary>
		private async Task<ValidationError> GetErrorCodeFromResponseAsync(HttpResponseMessage message, TravellersServiceResponseType responseType)
		{
			return new ServerSideValidationError(await message.Content.ReadAsStringAsync(), responseType);
		}

		/// <summary>
		/// This maps 200 to true and both 400 and 401 to false. Any other status throws, which
		/// stops AuthoriseTravellerAsync.
		/// </summary>
		private static bool IsValidResponseStatus(HttpStatusCode statusCode)
		{
		    if (statusCode == HttpStatusCode.OK)
		    {
		        return true;
		    }
		    if (statusCode == HttpStatusCode.BadRequest)
		    {
		        return false;
            }

            if (statusCode == HttpStatusCode.Unauthorized)
            {
                return false;
            }

            throw new UnexpectedApiResponseException("IsValidResponseStatus");
		}

        private Traveller UpdateTravellerFromJson(Traveller traveller, CachedTraveller cachedTraveller)
        {
            if (traveller == null || cachedTraveller == null)
            {
                return null;
            }
            
            // EmailAddress and Authorised come from the passed traveller. Every other field comes
            // from the cached or fetched profile.
            return new Traveller
            {
                Id = cachedTraveller.Id,
                EmailAddress = traveller.EmailAddress,
                Authorised = traveller.Authorised,
                FirstName = cachedTraveller.FirstName,
                LastName = cachedTraveller.LastName,
                PersonalTitle = cachedTraveller.PersonalTitle,
                Gender = cachedTraveller.Gender,
                DateOfBirth = cachedTraveller.DateOfBirth,
                PreferredLanguage = cachedTraveller.PreferredLanguage,
                ResidentialAddress = cachedTraveller.ResidentialAddress,
                LandLine = cachedTraveller.LandLine,
                Mobile = cachedTraveller.Mobile,
                LoyaltyCards = cachedTraveller.LoyaltyCards,
                Passport = cachedTraveller.Passport,
                Status = cachedTraveller.Status,
                ElectronicCommunication = cachedTraveller.ElectronicCommunication,
                PreferredRefundTarget = cachedTraveller.PreferredRefundTarget,
                MiddleName = cachedTraveller.MiddleName,
                OtherPersonalTitle = cachedTraveller.OtherPersonalTitle,
                Subscriptions = cachedTraveller.Subscriptions,
                IdCard = cachedTraveller.IdCard,
                PreferredContactMethod = cachedTraveller.PreferredContactMethod
            };
        }

	    /// <summary>
	    /// Reads the response body and sends it with the failed login attempt as "Failure: "
	    /// followed by the body.
	    /// </summary>
	    private async Task TrackLoginFailure(HttpResponseMessage responseMessage)
	    {
	        var responseString = await responseMessage.Content.ReadAsStringAsync();
	        _trackingService.TrackApiResponse(TrackingServiceAction.LoginAttempt, $"Failure: {responseString}");
	    }
	}
}
