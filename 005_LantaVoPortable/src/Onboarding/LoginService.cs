/*
 * Signs a traveller in, either with an email address and password or with credentials already
 * stored on the device, and signs them out again. Both sign-in paths authorise through the
 * traveller service and then share UpdateTravellerAsync. That path refreshes the traveller,
 * registers it for tracking and the device, caches it, clears the manual-logout preference and
 * flags the local cache for refresh. UserIsLoggedIn is reset to false at the start of every
 * attempt and becomes true only at the end of that shared path, while Logout clears the caches and
 * sets it false.
 */
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.RefundTracker.Services;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Onboarding
{
	public class LoginService : ILoginService
	{
		readonly ITravellerService _travellersService;
		readonly ITravellerCache _travellerCache;
		readonly ITrackingService _trackingService;
		readonly IMarsService _marsService;
		readonly ILocalCache _localCache;
		readonly IGeoLocationService _geoLocationService;
		readonly IPreferencesService _preferencesService;
		/// <summary>
		/// Null when the seven-argument constructor is used, and Logout and UpdateTravellerAsync
		/// then skip the Mars v2 steps.
		/// </summary>
		readonly LantaVo.Portable.Services.Travellers.ITravellerService _marsTravellerService;

		public LoginService (
			ITravellerService travellersService,
			ITravellerCache travellerCache,
			ITrackingService trackingService,
			IMarsService marsService,
			IGeoLocationService geoLocationService,
			IPreferencesService preferencesService,
			ILocalCache localCache)
		{
			_travellersService = travellersService;
			_travellerCache = travellerCache;
			_trackingService = trackingService;
			_marsService = marsService;
			_geoLocationService = geoLocationService;
			_preferencesService = preferencesService;
			_localCache = localCache;
		}

		/// <summary>
		/// With the newer generation's traveller service, the Mars v2 traveller its screens read is stored at each
		/// sign-in too.
		/// </summary>
		public LoginService (
			ITravellerService travellersService,
			ITravellerCache travellerCache,
			ITrackingService trackingService,
			IMarsService marsService,
			IGeoLocationService geoLocationService,
			IPreferencesService preferencesService,
			ILocalCache localCache,
			LantaVo.Portable.Services.Travellers.ITravellerService marsTravellerService)
			: this (travellersService, travellerCache, trackingService, marsService, geoLocationService, preferencesService, localCache)
		{
			_marsTravellerService = marsTravellerService;
		}

		/// <summary>
		/// Login the specified member with emailaddress and password.
		/// </summary>
		public async Task<bool> LoginAsync (string emailAddress, string password)
		{
			return await LoginAsyncReturningMemberToken (emailAddress, password);
		}

		/// <summary>
		/// Attempts the login with stored credentials.
		/// Use when user logs in which already has valid credentials stored on device
		/// </summary>
		public async Task<bool> AttemptLoginWithStoredCredentials ()
		{
			try {
				return await LoginAsyncReturningMemberToken ();
			} catch (ApiConnectionFailureException ex) {
				_trackingService.TrackException (ex.Message, isFatal: false, ex: ex);
				throw;
			}
		}

		/// <summary>
		/// Logout the use / member and clears the cache
		/// </summary>
		public void Logout ()
		{
			_trackingService.Reset ();
			_travellerCache.Clear ();
			_travellersService.ClearCache ();
			_marsTravellerService?.ClearCache ();
			_marsService.ClearCache ();
			_geoLocationService.ClearCache ();
			_preferencesService.SetBool (SettingsKeys.GeneralSettings_IsUserManuallyLoggedOut_Bool, true);
			_localCache.SetForceRefreshFlag(true);
			UserIsLoggedIn = false;
		}

		public bool UserIsLoggedIn { get; private set; }

		public bool IsFirstLoginAfterRegistration { get; set; }

		async Task<bool> LoginAsyncReturningMemberToken (string emailAddress, string password)
		{
			// Cleared before awaiting, so an attempt that throws or fails leaves the user reported
			// as logged out.
			UserIsLoggedIn = false;
			var traveller = await _travellersService.AuthoriseTravellerAsync (emailAddress, password);
			return await UpdateTravellerAsync (traveller);
		}

		async Task<bool> LoginAsyncReturningMemberToken ()
		{
			UserIsLoggedIn = false;
			var traveller = await _travellersService.AuthoriseTravellerWithStoredCredentialsAsync ();
			return await UpdateTravellerAsync (traveller);
		}

		async Task<bool> UpdateTravellerAsync (Traveller traveller)
		{
			if (traveller == null || !traveller.Authorised) return false;

			traveller = await _travellersService.UpdateTravellerAsync (traveller);
			_trackingService.SetTravellerDetails (traveller.Id, traveller.CountryOfResidenceCode);

			// Returning here leaves UserIsLoggedIn false even though tracking already holds the
			// traveller's details, and the traveller is neither cached nor assigned to the device.
			if (!traveller.HasLoyaltyCardId) return false;

			if (traveller.Id != 0) {
				// The assignment task is not awaited, so sign-in does not wait for it, and an Id
				// of 0 skips the call.
				_marsService.AssignTravellerToDeviceAsync (DeviceId, traveller.Id).Forget ();
			}

			_travellerCache.Save (traveller);

			// The credentials were stored by the authorisation above, at sign-in and at auto-login alike.
			if (_marsTravellerService != null) {
				// Runs after the traveller is saved. If either call throws, the exception
				// propagates and UserIsLoggedIn stays false.
				await _marsTravellerService.UpdateTravellerAsync (await _marsTravellerService.AuthoriseTravellerWithStoredCredentialsAsync ());
			}

			_preferencesService.SetBool (SettingsKeys.GeneralSettings_IsUserManuallyLoggedOut_Bool, false);
			_localCache.SetForceRefreshFlag(true);
			return UserIsLoggedIn = true;
		}

		/// <summary>
		/// Read from preferences on every access, and null when no preferences service is present.
		/// </summary>
		string DeviceId => _preferencesService?.GetString (SettingsKeys.DeviceSettingsDeviceId);
	}
}
