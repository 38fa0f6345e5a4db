/*
 * Fills one Unity container for the iOS app and then hands it to the common service locator.
 * Create gives an empty bootstrapper; Init takes the app window, runs four registration steps
 * (platform services, API clients, portable services, shared view models), sets the locator
 * provider and then writes one credential setting through the preferences service. Most
 * registrations only map an interface to a class, which Unity builds on first resolve, so the
 * groups need not be ordered by their dependencies. Every API base URL passes through ServerUrl,
 * which can send all clients to one server named in the environment when Init runs.
 */
using System;
using CommonServiceLocator;
using FFImageLoading;
using LantaVo.iOS.Services;
using LantaVo.iOS.Services.Map;
using LantaVo.iOS.Services.Security;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.B2COnboarding;
using LantaVo.iOS.Views.Common.DocumentScanner;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.Coupon;
using LantaVo.iOS.Views.Discover;
using LantaVo.iOS.Views.Discover.DiscoverMerchantList;
using LantaVo.iOS.Views.Home;
using LantaVo.iOS.Views.More;
using LantaVo.iOS.Views.Onboarding;
using LantaVo.iOS.Views.Profile;
using LantaVo.iOS.Views.Profile.AccountSettings;
using LantaVo.iOS.Views.Profile.AccountVerification;
using LantaVo.iOS.Views.Profile.ContactDetails;
using LantaVo.iOS.Views.Profile.Details;
using LantaVo.iOS.Views.Profile.MembershipCard;
using LantaVo.iOS.Views.Profile.PermanentAddress;
using LantaVo.iOS.Views.Profile.RefundMethod;
using LantaVo.iOS.Views.Profile.RefundMethod.Ncpt;
using LantaVo.iOS.Views.Profile.TravelDetails;
using LantaVo.iOS.Views.RefundTracker;
using LantaVo.iOS.Views.RefundTracker.PaymentTarget;
using LantaVo.iOS.Views.RefundTracker.RefundTrackerPointDetails;
using LantaVo.iOS.Views.RefundTracker.RefundTrackerPointListing;
using LantaVo.iOS.Views.RefundTracker.RefundTrackerProfileVerification;
using LantaVo.iOS.Views.RefundTracker.RequestTff;
using LantaVo.iOS.Views.RefundValidation;
using LantaVo.Portable.Api;
using LantaVo.Portable.Statics;
using UIKit;
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using P = LantaVo.Portable;

namespace LantaVo.iOS
{
    /// <summary>
    /// Builds the app's container once at launch: the platform services, the shared services and
    /// API clients of the portable core, the view models that several screens share, and the
    /// navigation service with every screen key. The service locator then resolves from it.
    /// </summary>
    public partial class Bootstrapper
    {
        /// <summary>
        /// Environment setting that points every API client at one server: its scheme, host and
        /// port replace those of the base URLs in ApiResources, their paths are kept.
        /// </summary>
        public const string ServerSetting = "LANTAVO_SERVER";

        /// <summary>
        /// The one container for the app's life; the locator provider set in Init captures this
        /// instance, so every ServiceLocator.Current call resolves from these registrations.
        /// </summary>
        private readonly UnityContainer _container = new UnityContainer();

        /// <summary>
        /// Private so that instances come only from Create; the constructor registers nothing, Init
        /// does all the work.
        /// </summary>
        private Bootstrapper()
        {
        }

        /// <summary>
        /// Returns an empty bootstrapper; nothing can be resolved from it until Init has run with
        /// the window.
        /// </summary>
        public static Bootstrapper Create()
        {
            return new Bootstrapper();
        }

        /// <summary>
        /// Most registrations are lazy, so the four steps could reach each other's types in any
        /// order; what counts is that all four finish before the locator is set and before the
        /// preferences service is resolved below, the first object the shown code asks the
        /// container to build.
        /// </summary>
        public void Init(UIWindow window)
        {
            // Platform services come first because the navigation service needs the window, and it
            // is the only object this step builds at once.
            RegisterPlatformServices(window);
            RegisterApiClients();
            RegisterServices();
            // Shared view models come last; they are type registrations only, so none is built
            // until a screen resolves it.
            RegisterSharedViewModels();

            // Each read of ServiceLocator.Current calls this lambda and gets a new
            // UnityServiceLocator over the same container, so resolves through the locator and
            // through _container reach the same shared instances.
            ServiceLocator.SetLocatorProvider(() => new UnityServiceLocator(_container));

            // The iOS app has no onboarding tutorial screen: it counts as shown, as the tutorial marks itself, so the
            // splash goes on to sign-in or home.
            var preferences = _container.Resolve<P.Legacy.IPreferencesService>();
            // Read, change one key, write back: any other credential settings already stored
            // survive. With nothing stored yet, an empty dictionary is started, so the saved
            // dictionary then holds only this key.
            var settings = preferences.StringDictionaryForKey(SettingsKeys.CredentialSettings) ?? new System.Collections.Generic.Dictionary<string, string>();
            // bool.ToString gives the text False, so that capitalised string is what is stored;
            // bool.Parse reads it back as false.
            settings[SettingsKeys.CredentialSettingsShowOnboardingTutorial] = false.ToString();
            // This runs on every launch, so the key is written as False again each time the app
            // starts.
            preferences.SaveDictionaryWithKey(SettingsKeys.CredentialSettings, settings);
        }

        /// <summary>
        /// Maps the portable core's platform interfaces to the iOS classes; apart from the
        /// navigation service built here, each is a type mapping built on first resolve.
        /// </summary>
        private void RegisterPlatformServices(UIWindow window)
        {
            // One navigation service, built from the window it makes its root navigation
            // controller for, answers both navigation interfaces.
            var navigationService = new NavigationService(window);
            // Screens are configured before the instance is registered, so whoever resolves it
            // gets one that already knows every page key; the container holds this very object,
            // not a copy.
            ConfigureScreens(navigationService);
            // The same instance under both interfaces means portable view models and iOS-only code
            // drive one navigation stack; Unity keeps an instance registration alive as long as
            // the container.
            _container.RegisterInstance<P.Interfaces.INavigationService>(navigationService);
            _container.RegisterInstance<IIosNavigationService>(navigationService);

            // RegisterSingletonType is the app's own extension on the container; the
            // RegisterSharedViewModels summary relies on it giving one instance per mapping.
            _container.RegisterSingletonType<P.Legacy.IPreferencesService, PreferencesService>();
            _container.RegisterSingletonType<P.Resources.IResourceService, ResourceService>();
            _container.RegisterSingletonType<P.Interfaces.IDialogService, DialogService>();
            _container.RegisterSingletonType<P.Utilities.IPlatformService, PlatformService>();
            _container.RegisterSingletonType<P.Legacy.ICredentialsService, CredentialsService>();
            _container.RegisterSingletonType<P.Interfaces.IScannerService, ScannerService>();
            _container.RegisterSingletonType<P.Interfaces.ICameraService, CameraService>();
            _container.RegisterSingletonType<P.Utilities.ICardReaderService, CardReaderService>();
            _container.RegisterSingletonType<P.Common.IImageCachingService, ImageCachingService>();
            _container.RegisterSingletonType<P.Storage.IContentStore, FileContentStore>();
            _container.RegisterSingletonType<P.Storage.IUserFileRepository, UserFileRepository>();
            _container.RegisterSingletonType<P.Interfaces.ILog, Logger>();
            _container.RegisterSingletonType<P.Services.RemoteSettings.IRemoteConfigurationService, RemoteConfigurationService>();
            _container.RegisterSingletonType<P.Legacy.ITrackingGateway, FirebaseAnalyticsGateway>();
            _container.RegisterSingletonType<P.Security.IEncryptionKeyRepository, EncryptionKeyRepository>();
            _container.RegisterSingletonType<P.Merchants.IGeolocationService, GeolocationService>();
            // IGeoLocationService, with a capital L, is a second interface; the factory answers it
            // by resolving IGeolocationService, so both names reach the same GeolocationService
            // object instead of building a second one.
            _container.RegisterFactory<P.Merchants.IGeoLocationService>(c => c.Resolve<P.Merchants.IGeolocationService>());
            _container.RegisterSingletonType<P.GeoFences.IGeofencePlatformService, GeoFencePlatformService>();
            // The same aliasing for the geofence platform service: the factory runs on every
            // resolve of IGeoFencePlatformService and returns whatever IGeofencePlatformService
            // resolves to.
            _container.RegisterFactory<P.GeoFences.IGeoFencePlatformService>(c => c.Resolve<P.GeoFences.IGeofencePlatformService>());
            _container.RegisterSingletonType<P.Utilities.IPlatformLocationDistanceCalculator, PlatformLocationDistanceCalculator>();
            _container.RegisterSingletonType<P.Profile.IUnsavedDataActionChooser, UnsavedDataActionChooser>();
            _container.RegisterSingletonType<P.DocumentScanner.IDocumentImagePicker, DocumentImagePicker>();
            _container.RegisterSingletonType<P.DocumentScanner.IDocumentImageSourceChooser, DocumentImageSourceChooser>();
            _container.RegisterSingletonType<P.DocumentScanner.IDocumentScanner, Views.Common.DocumentScanner.DocumentScanner>();
            _container.RegisterSingletonType<P.DocumentScanner.ITakeSelfieService, TakeSelfieService>();
            _container.RegisterSingletonType<P.ImageProcessing.IImageProcessingPipeline, P.ImageProcessing.ImageProcessingPipeline>();
            _container.RegisterSingletonType<P.Legacy.IMultimediaCache, P.Legacy.MultimediaCache>();
            // IImageService is generic over the platform's image type; this closes it over UIImage
            // for the iOS image service.
            _container.RegisterSingletonType<IImageService<UIImage>, ImageService>();
            // Coordinates are processed as WGS84, the datum that GPS and iOS location reports use.
            _container.RegisterSingletonType<P.Utilities.CoordinatesProcessor.ICoordinatesProcessor, P.Utilities.CoordinatesProcessor.Wgs84CoordinatesProcessor>();
        }

        /// <summary>
        /// Each client's constructor arguments are fixed here through InjectionConstructor, and
        /// ServerUrl runs now, so LANTAVO_SERVER is read only during Init and later changes to it
        /// do not reach these clients.
        /// </summary>
        private void RegisterApiClients()
        {
            // Unity's RegisterSingleton: the first resolve of IApiClient builds one ApiClient with
            // this base URL and key, and later resolves return that object.
            _container.RegisterSingleton<P.Api.IApiClient, ApiClient>(
                new InjectionConstructor(ServerUrl(ApiResources.ApiBaseUrl), ApiResources.ApiKey));
            _container.RegisterSingleton<P.Api.IStaticFileClient, OnlineResourceFileClient>(
                new InjectionConstructor(ServerUrl(ApiResources.StaticFileServerBaseUrl)));
            // The Mercury client takes a third fixed value, the registration source code, besides
            // its URL and key.
            _container.RegisterSingleton<P.Api.IMercuryApiClient, MercuryApiClient>(
                new InjectionConstructor(ServerUrl(ApiResources.MercuryApiBaseUrl), ApiResources.MercuryApiKey, ApiResources.MercuryApiRegistrationSourceCode));
            _container.RegisterSingleton<P.Api.IMarsApiClient, MarsApiClient>(
                new InjectionConstructor(ServerUrl(ApiResources.MarsApiBaseUrl), ApiResources.MarsApiKey));
            // Mars v1 uses the same base URL and key as the Mars client above, but it is its own
            // registration and its own instance, built on its own first resolve.
            _container.RegisterSingleton<P.Api.IMarsV1ApiClient, MarsV1ApiClient>(
                new InjectionConstructor(ServerUrl(ApiResources.MarsApiBaseUrl), ApiResources.MarsApiKey));
            // The login provider is resolved only when the v2 client is first built;
            // ILoginProvider is registered later in RegisterServices, which works because that
            // build happens after Init has registered everything.
            _container.RegisterSingleton<P.Api.Mars.IMarsV2ApiClient, P.Api.Mars.MarsV2ApiClient>(
                new InjectionConstructor(ServerUrl(ApiResources.MarsApiBaseUrl), ApiResources.MarsApiKey, new ResolvedParameter<P.Services.Login.ILoginProvider>()));
            // This ApiClient is created right now, outside the container, with a null key, and
            // goes to the IpApi alone; it is a different object from the IApiClient registered
            // above.
            _container.RegisterSingleton<P.Api.IIpApi, P.Api.IpApi>(
                new InjectionConstructor(new ApiClient(ServerUrl(ApiResources.IpApiBaseUrl), null)));
            // The HttpClient is created during registration and belongs to the one
            // MagnoliaApiClient; new Uri throws here, during Init, if the URL is not absolute.
            _container.RegisterSingleton<P.Api.Magnolia.IMagnoliaApiClient, P.Api.Magnolia.MagnoliaApiClient>(
                new InjectionConstructor(new System.Net.Http.HttpClient { BaseAddress = new Uri(ServerUrl(ApiResources.MagnoliaBaseUrl)) }, new ResolvedParameter<P.Interfaces.ILog>()));
            // Same shape as Magnolia: its own HttpClient, with the logger resolved from the
            // container when the multimedia client is first built.
            _container.RegisterSingleton<P.Api.MultiMedia.IMultimediaApiClient, P.Api.MultiMedia.MultimediaApiClient>(
                new InjectionConstructor(new System.Net.Http.HttpClient { BaseAddress = new Uri(ServerUrl(ApiResources.MultimediaBaseUrl)) }, new ResolvedParameter<P.Interfaces.ILog>()));
            // Both Salesforce URLs pass through ServerUrl, so with LANTAVO_SERVER set the auth and
            // the service calls both go to that one server, each keeping its own path.
            _container.RegisterSingleton<P.Api.ISalesForceApiClient, SalesForceApiClient>(
                new InjectionConstructor(ServerUrl(ApiResources.SalesForceAuthUrl), ServerUrl(ApiResources.SalesForceServiceUrl),
                    ApiResources.SalesForceClientId, ApiResources.SalesForceClientSecret, ApiResources.SalesForceUserName,
                    ApiResources.SalesForcePassword, ApiResources.SalesForceSecretToken));
        }

        /// <summary>
        /// Maps the portable core's own services; the few with InjectionConstructor or a factory
        /// get fixed arguments, the rest let Unity pick the constructor and resolve its parameters.
        /// </summary>
        private void RegisterServices()
        {
            _container.RegisterSingletonType<P.Legacy.ITrackingService, P.Legacy.TrackingService>();
            _container.RegisterSingletonType<P.Legacy.ITravellerCache, P.Legacy.TravellerCache>();
            _container.RegisterSingletonType<P.Storage.ILocalCache, P.Storage.LocalCache>();
            _container.RegisterSingletonType<P.Storage.IOnlineResourceRepository, P.Storage.OnlineResourceRepository>();
            _container.RegisterSingletonType<P.Storage.IOnlineResourceService, P.Storage.OnlineResourceService>();
            _container.RegisterSingletonType<P.Utilities.ICacheClearingService, P.Utilities.CacheClearingService>();
            _container.RegisterSingletonType<P.Utilities.ILocationDistanceCalculationService, P.Utilities.LocationDistanceCalculationService>();
            _container.RegisterSingletonType<P.Interfaces.IDeeplinkService, P.Utilities.DeeplinkService>();
            _container.RegisterSingletonType<P.Security.IEncryptor, P.Security.Encryptor>();
            _container.RegisterSingletonType<P.Utilities.PCI.IEncrypt, P.Utilities.PCI.PanEncryptor>();

            _container.RegisterSingletonType<P.Utilities.Formatters.IPastDateTimeRelativeFormatter, P.Utilities.Formatters.PastDateTimeRelativeFormatter>();
            _container.RegisterSingletonType<P.Utilities.Formatters.IDocumentTypeFormatter, P.Utilities.Formatters.DocumentTypeFormatter>();
            _container.RegisterSingletonType<P.Services.Invoice.ITffStatusFormatter, P.Services.Invoice.TffStatusFormatter>();

            // Travellers and sign-in: the older member API generation and the newer one, each
            // for the view models that call it.
            _container.RegisterSingletonType<P.Onboarding.ITravellerService, P.Onboarding.TravellersService>();
            _container.RegisterSingletonType<P.Onboarding.ITravellerRepository, P.Onboarding.TravellerRepository>();
            _container.RegisterSingletonType<P.Onboarding.ITravellersJsonFactory, P.Onboarding.TravellersJsonFactory>();
            _container.RegisterSingletonType<P.Onboarding.ICreateTravellerDetailsValidator, P.Onboarding.CreateTravellerDetailsValidator>();
            _container.RegisterSingletonType<P.Onboarding.ILoginService, P.Onboarding.LoginService>();
            // These interfaces share their names with the Onboarding ones above but are different
            // types, so the container holds a separate TravellersService, repository and validator
            // for each, and asking for one never returns the other.
            _container.RegisterSingletonType<P.Services.Travellers.ITravellerService, P.Services.Travellers.TravellersService>();
            _container.RegisterSingletonType<P.Services.Travellers.ITravellerRepository, P.Services.Travellers.TravellerRepository>();
            _container.RegisterSingletonType<P.Services.Travellers.ICreateTravellerDetailsValidator, P.Services.Travellers.CreateTravellerDetailsValidator>();
            // Two ILoginService interfaces exist, Onboarding's above and this one, each mapped to
            // its own LoginService class.
            _container.RegisterSingletonType<P.Services.Login.ILoginService, P.Services.Login.LoginService>();
            // The sign-in stand-in instead of AzureLoginProvider, whose MSAL client nothing here can build.
            _container.RegisterSingleton<P.Services.Login.ILoginProvider, LantaVo.Stubs.SignIn.SignInProvider>(
                new InjectionConstructor(new Uri(ServerUrl(ApiResources.ApiBaseUrl)).GetLeftPart(UriPartial.Authority), new ResolvedParameter<P.Legacy.ICredentialsService>()));
            // MSAL's client, whose account cache AzureLoginProvider reads when a traveller is created.
            _container.RegisterInstance<Microsoft.Identity.Client.IPublicClientApplication>(Microsoft.Identity.Client.PublicClientApplicationBuilder.Create(AppKeys.B2CClientId).Build());
            _container.RegisterSingletonType<P.Onboarding.Services.AppVersion.IAppVersionService, P.Onboarding.Services.AppVersion.AppVersionService>();
            _container.RegisterSingletonType<P.Onboarding.Services.AppVersion.IAppVersionResponseParser, P.Onboarding.Services.AppVersion.AppVersionResponseParser>();

            // Refunds: Mars v1 and v2.
            _container.RegisterSingletonType<P.RefundTracker.Services.IMarsService, P.RefundTracker.Services.MarsService>();
            // The RefundTracker.Services and the Services namespaces each define IMarsService and
            // ITransactionsRepository; both pairs are mapped, so there are two MarsService and two
            // TransactionsRepository instances, one per interface.
            _container.RegisterSingletonType<P.RefundTracker.Services.ITransactionsRepository, P.RefundTracker.Services.TransactionsRepository>();
            _container.RegisterSingletonType<P.Services.IMarsService, P.Services.MarsService>();
            _container.RegisterSingletonType<P.Services.ITransactionsRepository, P.Services.TransactionsRepository>();
            _container.RegisterSingletonType<P.Services.ITaxFreeFormRepository, P.Services.TaxFreeFormRepository>();
            // The member, payment and multimedia-token strategies are the MarsV2 implementations,
            // so any code that resolves these strategy interfaces gets the v2 classes.
            _container.RegisterSingletonType<P.Strategies.IMemberStrategy, P.Strategies.MarsV2MemberStrategy>();
            _container.RegisterSingletonType<P.Strategies.IPaymentStrategy, P.Strategies.MarsV2PaymentStrategy>();
            _container.RegisterSingletonType<P.Strategies.ITffStrategy, P.Strategies.TffStrategy>();
            _container.RegisterSingletonType<P.Strategies.IMultimediaTokenStrategy, P.Strategies.MarsV2MultimediaTokenStrategy>();
            _container.RegisterSingletonType<P.Services.Multimedia.IMultimediaService, P.Services.Multimedia.MultimediaService>();
            _container.RegisterSingletonType<P.Profile.Services.Validators.IProfileValidator, P.Profile.Services.Validators.ProfileValidator>();
            _container.RegisterSingletonType<P.Services.Validators.ITravellerValidator, P.Services.Validators.TravellerDataValidator>();
            _container.RegisterSingletonType<P.Services.Validators.ITravellerAddressValidator, P.Services.Validators.TravellerAddressValidator>();
            _container.RegisterSingletonType<P.Services.Validators.ITravellerIdentityValidator, P.Services.Validators.TravellerIdentityValidator>();
            _container.RegisterSingletonType<P.Services.Validators.ITravellerContactDetailsValidator, P.Services.Validators.TravellerContactDetailsValidator>();
            _container.RegisterSingletonType<P.Services.Validators.ITravellerDocumentVerificationValidator, P.Services.Validators.TravellerDocumentVerificationValidator>();
            _container.RegisterSingletonType<P.Services.Validators.ITravellerRefundValidator, P.Services.Validators.TravellerRefundValidator>();
            _container.RegisterSingletonType<P.Services.Validators.ITravellerTravelDetailsValidator, P.Services.Validators.TravellerTravelDetailsValidator>();
            _container.RegisterSingletonType<P.Services.RemoteSettings.IAppSettingsService, P.Services.RemoteSettings.AppSettingsService>();
            _container.RegisterSingletonType<P.Profile.IBarcodeGenerator, P.Profile.BarcodeGenerator>();
            // The Apple Wallet interface belongs to the portable core; the iOS AppleWalletService
            // answers it.
            _container.RegisterSingletonType<P.Interfaces.IAppleWalletService, AppleWalletService>();

            // Discover and geofences.
            _container.RegisterSingletonType<P.Discover.Services.Merchants.IDiscoverMerchantsRepository, P.Discover.Services.Merchants.DiscoverMerchantsFileRepository>();
            // The merchant repository above is the file-backed implementation; the service
            // resolved here is built on top of whatever the container gives for its constructor.
            _container.RegisterSingletonType<P.Discover.Services.Merchants.IDiscoverMerchantService, P.Discover.Services.Merchants.DiscoverMerchantService>();
            // The Salesforce service hands its parser Salesforce replies: it gets the parser of those, every other
            // user the static-file one.
            _container.RegisterSingleton<P.Discover.Services.Merchants.IDiscoverSalesForceMerchantService, P.Discover.Services.Merchants.DiscoverSalesForceMerchantService>(
                new InjectionConstructor(new ResolvedParameter<P.Legacy.ITrackingService>(), new ResolvedParameter<P.Discover.Services.Merchants.IDiscoverMerchantService>(),
                    new ResolvedParameter<P.Discover.Services.Merchants.DiscoverSalesForceMerchantReponseParser>(), new ResolvedParameter<P.Api.ISalesForceApiClient>(),
                    new ResolvedParameter<P.Discover.Services.Merchants.IDiscoverSalesForceMerchantQueryBuilder>(), new ResolvedParameter<P.Api.IStaticFileClient>(),
                    new ResolvedParameter<P.Resources.IResourceService>()));
            // This mapping gives every user of IDiscoverMerchantReponseParser the static-file
            // parser; the Salesforce service above avoids it by asking for the concrete Salesforce
            // parser class, which has no registration here, so Unity builds that class itself.
            _container.RegisterSingletonType<P.Discover.Services.Merchants.IDiscoverMerchantReponseParser, P.Discover.Services.Merchants.DiscoverMerchantReponseParser>();
            _container.RegisterSingletonType<P.Discover.Services.Merchants.IDiscoverSalesForceMerchantQueryBuilder, P.Discover.Services.Merchants.DiscoverSalesForceMerchantQueryBuilder>();
            // The Geofence and GeoFence interfaces differ only in capitalisation; unlike the
            // platform service aliased above, each is mapped to its own class, so the two managers
            // and the two repositories are separate objects.
            _container.RegisterSingletonType<P.GeoFences.IGeofenceManagerService, P.GeoFences.GeofenceManagerService>();
            _container.RegisterSingletonType<P.GeoFences.IGeofenceRepository, P.GeoFences.GeofenceRepository>();
            _container.RegisterSingletonType<P.GeoFences.IGeoFenceManagerService, P.GeoFences.GeoFenceManagerService>();
            _container.RegisterSingletonType<P.GeoFences.IGeoFenceRepository, P.GeoFences.GeoFenceRepository>();
            // Customs and refund points follow the merchant pattern: a file repository, a service
            // and a response parser, each with its own mapping.
            _container.RegisterSingletonType<P.RefundTracker.Services.CustomsAndRefundPoint.ICustomsAndRefundPointsRepository, P.RefundTracker.Services.CustomsAndRefundPoint.CustomsAndRefundPointsFileRepository>();
            _container.RegisterSingletonType<P.RefundTracker.Services.CustomsAndRefundPoint.ICustomsAndRefundPointsService, P.RefundTracker.Services.CustomsAndRefundPoint.CustomsAndRefundPointsService>();
            _container.RegisterSingletonType<P.RefundTracker.Services.CustomsAndRefundPoint.ICustomsAndRefundPointsReponseParser, P.RefundTracker.Services.CustomsAndRefundPoint.CustomsAndRefundPointsReponseParser>();

            // Refund calculator. The bundled files are read in the app language of the moment the service is built.
            _container.RegisterFactory<AssetService>(c => new AssetService(
                    c.Resolve<P.RefundCalculator.RefundCalculatorSupportedCountriesJsonParser>(),
                    c.Resolve<P.Resources.IResourceService>().CurrentLanguageCode == SupportedAppLanguages.APP_CHINESE ? P.Legacy.Language.SimplifiedChinese : P.Legacy.Language.English),
                new ContainerControlledLifetimeManager());
            // Mapping the interface to AssetService sends its resolves through the factory above,
            // whose ContainerControlledLifetimeManager keeps one AssetService; this interface and
            // the next share that instance and its language. Built while the app language is
            // APP_CHINESE it reads Simplified Chinese files; any other language code gives
            // English.
            _container.RegisterType<P.RefundCalculator.IBundledContentSource, AssetService>();
            _container.RegisterType<P.RefundCalculator.IBundledRefundCalculatorSupportedCountriesRepository, AssetService>();
            _container.RegisterSingletonType<P.RefundCalculator.IRefundCalculator, P.RefundCalculator.RefundCalculator>();
            _container.RegisterSingletonType<P.RefundCalculator.ICountryRefundRuleRepository, P.Legacy.CountryRefundRuleRepository>();
            _container.RegisterSingletonType<P.RefundCalculator.IRefundManualParser, P.RefundCalculator.RefundManualParser>();
            _container.RegisterSingletonType<P.RefundCalculator.Services.Validators.IRefundCalculatorValidator, P.RefundCalculator.Services.Validators.RefundCalculatorValidator>();
            _container.RegisterSingletonType<P.More.Services.CurrencyConversion.ICurrencyConversionService, P.More.Services.CurrencyConversion.CurrencyConversionService>();
        }

        /// <summary>
        /// A view model that several screens show is one instance, so what one screen changes the
        /// next one sees. The others are made anew for each screen.
        /// </summary>
        private void RegisterSharedViewModels()
        {
            // Concrete classes registered without an interface: screens resolve them by class and
            // get the shared instance.
            _container.RegisterSingletonType<P.B2COnboarding.B2COnboardingViewModel>();
            _container.RegisterSingletonType<P.Onboarding.SplashPresentationViewModel>();
            _container.RegisterSingletonType<P.Common.CouponViewModel>();
            _container.RegisterSingletonType<P.Discover.DiscoverMerchantListPresentationViewModel>();
            _container.RegisterSingletonType<P.Discover.DiscoverMerchantDetailsPresentationViewModel>();
            _container.RegisterSingletonType<P.More.MoreContactPhonePresentationViewModel>();
            _container.RegisterSingletonType<P.More.MoreFaqPresentationViewModel>();
            _container.RegisterSingletonType<P.Profile.ProfileAccountVerificationPresentationViewModel>();
            _container.RegisterSingletonType<P.Profile.ProfileRefundTargetPresentationViewModel>();
            // Refund tracker home, point list, point details and verification each keep one view
            // model, so returning to a screen gives back the same object with the state it held.
            _container.RegisterSingletonType<P.RefundTracker.RefundTrackerPresentationViewModel>();
            _container.RegisterSingletonType<P.RefundTracker.RefundTrackerPointListPresentationViewModel>();
            _container.RegisterSingletonType<P.RefundTracker.RefundTrackerPointDetailsPresentationViewModel>();
            _container.RegisterSingletonType<P.RefundTracker.RefundTrackerVerificationViewModel>();
            _container.RegisterSingletonType<P.RefundValidation.RefundValidationPresentationViewModel>();
        }

        /// <summary>
        /// Maps each AppPages key to a view controller type; several keys share a type, so one
        /// controller class serves more than one page.
        /// </summary>
        private static void ConfigureScreens(NavigationService navigationService)
        {
            navigationService.Configure(AppPages.SplashScreen, typeof(SplashViewController));
            navigationService.Configure(AppPages.SignInHome, typeof(SignInHomeViewController));
            navigationService.Configure(AppPages.SignIn, typeof(SignInViewController));
            navigationService.Configure(AppPages.SignUpStep2, typeof(SignUpStep2ViewController));
            navigationService.Configure(AppPages.PasswordRecovery, typeof(PasswordRecoveryViewController));
            navigationService.Configure(AppPages.Home, typeof(HomeViewController));
            navigationService.Configure(AppPages.LocationPermission, typeof(LocationPermissionViewController));
            navigationService.Configure(AppPages.DiscoverHome, typeof(DiscoverHomeViewController));
            navigationService.Configure(AppPages.DiscoverCitySearch, typeof(DiscoverCitySearchViewController));
            navigationService.Configure(AppPages.DiscoverMerchantList, typeof(DiscoverMerchantListViewController));
            navigationService.Configure(AppPages.DiscoverMerchantListMap, typeof(DiscoverMerchantMapViewController));
            navigationService.Configure(AppPages.DiscoverMerchantListFilter, typeof(DiscoverMerchantListFilterViewController));
            navigationService.Configure(AppPages.DiscoverMerchantDetails, typeof(DiscoverMerchantDetailsViewController));
            navigationService.Configure(AppPages.DiscoverMerchantDetailsGoogleMap, typeof(DiscoverMerchantDetailsMapViewController));
            navigationService.Configure(AppPages.DiscoverMerchantGeoFenceLanding, typeof(DiscoverMerchantGeoFenceLandingViewController));
            navigationService.Configure(AppPages.HomeCardInfo, typeof(HomeCardInfoViewController));
            navigationService.Configure(AppPages.RefundTrackerHome, typeof(RefundTrackerViewController));
            navigationService.Configure(AppPages.RefundTrackerDetails, typeof(RefundTrackerDetailsViewController));
            navigationService.Configure(AppPages.RefundTrackerPointSearch, typeof(RefundTrackerPointSearchViewController));
            navigationService.Configure(AppPages.RefundTrackerPointList, typeof(RefundTrackerPointListingViewController));
            navigationService.Configure(AppPages.RefundTrackerPointListFilter, typeof(RefundTrackerPointListingFilterViewController));
            navigationService.Configure(AppPages.RefundTrackerPaymentTargetAlipay, typeof(RefundAddAlipayViewController));
            navigationService.Configure(AppPages.RefundTrackerCompleted, typeof(RefundTrackerCompletedViewController));
            navigationService.Configure(AppPages.RefundTrackerPointMap, typeof(RefundTrackerPointMapViewController));
            navigationService.Configure(AppPages.RefundTrackerPointDetails, typeof(RefundTrackerPointDetailsViewController));
            navigationService.Configure(AppPages.RefundTrackerPointDetailsMap, typeof(RefundTrackerPointDetailsMapViewController));
            navigationService.Configure(AppPages.ProfileMembershipCard, typeof(MembershipCardViewController));
            navigationService.Configure(AppPages.ProfileHome, typeof(ProfileHomeViewController));
            navigationService.Configure(AppPages.ProfileDetails, typeof(ProfileDetailsViewController));
            navigationService.Configure(AppPages.ProfileAccountSettings, typeof(ProfileAccountSettingsViewController));
            navigationService.Configure(AppPages.ProfileAccountVerification, typeof(ProfileAccountVerificationViewController));
            // The same controller type also serves RefundValidationPassportScan, so both flows
            // open one passport scan info screen class.
            navigationService.Configure(AppPages.AccountVerificationIdentityScanInfo, typeof(PassportScanInfoViewController));
            navigationService.Configure(AppPages.ProfilePermanentAddress, typeof(ProfilePermanentAddressViewController));
            navigationService.Configure(AppPages.ProfileTravelDetails, typeof(ProfileTravelDetailsViewController));
            navigationService.Configure(AppPages.ProfileRefundTargetAdd, typeof(ProfileAddRefundTargetViewController));
            // ProfileRefundTargetAdd above and this payment-target key both open
            // ProfileAddRefundTargetViewController.
            navigationService.Configure(AppPages.RefundTrackerPaymentTargetList, typeof(ProfileAddRefundTargetViewController));
            navigationService.Configure(AppPages.ProfileRefundTargetChange, typeof(ProfileChangeRefundTargetViewController));
            navigationService.Configure(AppPages.AccountSettingsChangePassword, typeof(ChangePasswordViewController));
            navigationService.Configure(AppPages.AccountSettingsChangeLanguage, typeof(ChangeLanguageViewController));
            navigationService.Configure(AppPages.MoreHome, typeof(MoreHomeViewController));
            navigationService.Configure(AppPages.MoreDestinationInfo, typeof(MoreDestinationInfoViewController));
            navigationService.Configure(AppPages.MoreRefundCalculator, typeof(MoreRefundCalculatorViewController));
            navigationService.Configure(AppPages.MoreRefundCalculatorDisclaimer, typeof(MoreRefundCalculatorDisclaimerViewController));
            navigationService.Configure(AppPages.MoreFaqSections, typeof(MoreFaqSectionsViewController));
            navigationService.Configure(AppPages.MoreFaqList, typeof(MoreFaqListViewController));
            navigationService.Configure(AppPages.MoreFaqDetails, typeof(MoreFaqDetailsViewController));
            navigationService.Configure(AppPages.MoreContacts, typeof(MoreContactViewController));
            navigationService.Configure(AppPages.MoreContactsPhone, typeof(MoreContactPhoneViewController));
            navigationService.Configure(AppPages.MoreContactsPhoneAll, typeof(MoreContactPhoneAllViewController));
            navigationService.Configure(AppPages.MoreCustomsRefundGeoFenceLanding, typeof(MoreCustomsRefundGeoFenceLandingViewController));
            navigationService.Configure(AppPages.RefundValidationRefundPointMap, typeof(RefundPointMapViewController));
            navigationService.Configure(AppPages.RefundValidationAddCreditCard, typeof(CreditCardViewController));
            navigationService.Configure(AppPages.RefundValidationPassportScan, typeof(PassportScanInfoViewController));
            navigationService.Configure(AppPages.RefundValidationSelectRefundTarget, typeof(RefundTargetSelectionViewController));
            navigationService.Configure(AppPages.RefundValidationValidationInfo, typeof(ValidationInfoViewController));
            navigationService.Configure(AppPages.RefundValidationValidationAgree, typeof(ValidationAgreeViewController));
            navigationService.Configure(AppPages.RefundValidationAlipayLogin, typeof(AlipayAddViewController));
            navigationService.Configure(AppPages.RefundValidationAlipayConfirm, typeof(AlipayConfirmViewController));
            // The editable list, the plain list and the stamped list are three keys on one
            // GoodsEditableListViewController type.
            navigationService.Configure(AppPages.RefundValidationGoodsEditableList, typeof(GoodsEditableListViewController));
            navigationService.Configure(AppPages.RefundValidationGoodsList, typeof(GoodsEditableListViewController));
            navigationService.Configure(AppPages.RefundValidationGoodStampedList, typeof(GoodsEditableListViewController));
            navigationService.Configure(AppPages.RefundValidationFacialRecognition, typeof(MobileValidationFacialRecognitionViewController));
            navigationService.Configure(AppPages.ProfileRefundCreditCard, typeof(ProfileAddCreditCardViewController));
            navigationService.Configure(AppPages.ProfileRefundAlipayLogin, typeof(ProfileAlipayAddViewController));
            navigationService.Configure(AppPages.ProfileRefundAlipayConfirm, typeof(ProfileAlipayConfirmViewController));
            navigationService.Configure(AppPages.WebSite, typeof(WebViewController));
            navigationService.Configure(AppPages.DocumentSummary, typeof(DocumentSummaryViewController));
            navigationService.Configure(AppPages.Coupon, typeof(CouponsViewController));
            navigationService.Configure(AppPages.FacialRecognition, typeof(FacialRecognitionController));
            navigationService.Configure(AppPages.NotificationSettings, typeof(NotificationSettingsViewController));
            navigationService.Configure(AppPages.DeleteAccount, typeof(DeleteAccountViewController));
            navigationService.Configure(AppPages.ContactDetails, typeof(ProfileContactDetailsViewController));
            // Some keys, such as RequestTff, RequestTffSubmitted and the B2C onboarding ones, map
            // to navigation controllers, which carry their own stack of screens.
            navigationService.Configure(AppPages.RequestTff, typeof(RequestTffNavigationController));
            navigationService.Configure(AppPages.RequestTffSubmitted, typeof(RequestTffSubmittedNavigationController));
            navigationService.Configure(AppPages.InvoiceDetails, typeof(InvoiceDetailsViewController));
            navigationService.Configure(AppPages.ImageDetails, typeof(ImageDetailsViewController));
            navigationService.Configure(AppPages.RequestedTffInvoiceDetails, typeof(RequestedTffInvoiceDetailsViewController));
            navigationService.Configure(AppPages.B2COnboarding, typeof(B2COnboardingNavigationController));
            navigationService.Configure(AppPages.B2COnboardingShowInstructions, typeof(B2COnboardingShowInstructionsViewController));
            navigationService.Configure(AppPages.B2COnboardingShowInstructionsNavigation, typeof(B2COnboardingShowInstructionsNavigationController));
            navigationService.Configure(AppPages.RefundStartVerification, typeof(RefundStartVerificationViewController));
            navigationService.Configure(AppPages.RefundSaveNcptToProfile, typeof(RefundSaveNcptToProfileViewController));
            navigationService.Configure(AppPages.RefundAssignNCPTFromProfile, typeof(RefundAssignNcptFromProfileViewController));
            navigationService.Configure(AppPages.RefundProfileVerificationDocument, typeof(CaptureDocumentViewController));
            navigationService.Configure(AppPages.RefundProfileVerificationSelfie, typeof(CapturePassportSelfieController));
            navigationService.Configure(AppPages.RefundProfileVerificationFailed, typeof(VerificationFailedViewController));
            // Runs last and adds the keys from Bootstrapper.Screens.cs to the same navigation
            // service.
            ConfigureLeftOutScreens(navigationService);
        }

        /// <summary>
        /// The keys of the screens in Bootstrapper.Screens.cs.
        /// </summary>
        static partial void ConfigureLeftOutScreens(NavigationService navigationService);

        /// <summary>
        /// With LANTAVO_SERVER set, the URL's scheme, host and port become the server's; the rest
        /// of the URL stays as it is. Unset, the URL is returned unchanged.
        /// </summary>
        private static string ServerUrl(string url)
        {
            // Read on each call; ServerUrl runs only during Init, so the variable has to be in the
            // app's environment at launch.
            var server = Environment.GetEnvironmentVariable(ServerSetting);

            // An empty value counts as unset, so every URL passes through unchanged.
            if (string.IsNullOrEmpty(server))
            {
                return url;
            }

            // GetLeftPart(UriPartial.Authority) gives the scheme, host and any non-default port
            // with no trailing slash; its length marks where the path starts in the original
            // string.
            var authority = new Uri(url).GetLeftPart(UriPartial.Authority);

            // Example: a base URL with scheme https, some host and path /api/v2/, with
            // LANTAVO_SERVER giving scheme http, host dev, port 8080 and path /x, yields http,
            // dev:8080, then /api/v2/; the server's own path /x is dropped. A server value with no
            // scheme makes new Uri throw.
            return new Uri(server).GetLeftPart(UriPartial.Authority) + url.Substring(authority.Length);
        }
    }
}
