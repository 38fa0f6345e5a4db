/*
 * Wires the Android app's object graph: Init wraps a Unity container in a service locator,
 * installs it globally, then fills it in five steps from platform services through API clients,
 * portable services and shared view models to the navigation map. Most entries are type mappings
 * that Unity builds on first resolve, while the analytics gateways, the API clients and the
 * navigation service are built right here and registered as ready instances. Every API base URL
 * passes through OnServer, which swaps its scheme, host and port for a server read from an
 * environment variable when that is set.
 */
using System;
using Android.App;
using CommonServiceLocator;
using LantaVo.Droid.Activities;
using LantaVo.Droid.Activities.Discover;
using LantaVo.Droid.Activities.Home;
using LantaVo.Droid.Activities.More;
using LantaVo.Droid.Activities.Onboarding;
using LantaVo.Droid.Activities.Profile;
using LantaVo.Droid.Activities.RefundTracker;
using LantaVo.Droid.Fragments.Discover;
using LantaVo.Droid.Fragments.More;
using LantaVo.Droid.Fragments.Profile;
using LantaVo.Droid.Fragments.RefundTracker;
using LantaVo.Droid.Services;
using LantaVo.Droid.Utils;
using LantaVo.Portable.Api;
using LantaVo.Portable.Common;
using LantaVo.Portable.Discover;
using LantaVo.Portable.Discover.Services.Merchants;
using LantaVo.Portable.GeoFences;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.More;
using LantaVo.Portable.More.Services.CurrencyConversion;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Onboarding.Services.AppVersion;
using LantaVo.Portable.Profile;
using LantaVo.Portable.RefundCalculator;
using LantaVo.Portable.RefundCalculator.Services.Validators;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.RefundTracker.Services;
using LantaVo.Portable.RefundTracker.Services.CustomsAndRefundPoint;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Security;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;
using Unity;
using Unity.Lifetime;
using Encryptor = LantaVo.Droid.Services.Encryptor;

namespace LantaVo.Droid.Init
{
    /// <summary>
    /// Builds the container the app resolves everything from through ServiceLocator.Current, and
    /// names every screen for the NavigationService. The app uses the older generation of the
    /// portable services (Onboarding, RefundTracker.Services, Mars v1). Services and repositories
    /// are single instances, because screens hand selections to each other through them; a view
    /// model is one instance when several screens share it, and built afresh on every resolve
    /// otherwise.
    /// </summary>
    public class Bootstrapper
    {
        /// <summary>
        /// When set (e.g. http://127.0.0.1:5080), its scheme, host and port replace those of every
        /// API base URL, so that all clients talk to that one server.
        /// </summary>
        const string ServerSetting = "LANTAVO_SERVER";

        /// <summary>
        /// Slot numbers handed only to the GoogleAnalyticsGateway constructor in
        /// RegisterPlatformServices; nothing else here reads them.
        /// </summary>
        const int CountryOfResidenceCustomDimensionIndex = 1;
        const int UserIdCustomDimensionIndex = 2;

        /// <summary>
        /// Every registration goes into this one container and the locator installed by Init reads
        /// from it, so calling Init a second time re-registers each entry and replaces the
        /// ready-made instances with new ones.
        /// </summary>
        readonly UnityContainer _container = new UnityContainer();

        /// <summary>
        /// Must run before any code reads ServiceLocator.Current or asks the navigation service for
        /// a screen, because until then there is no locator and nothing is registered.
        /// </summary>
        public void Init()
        {
            var serviceLocator = new UnityServiceLocator(_container);
            // The provider lambda returns the same locator on every call, so
            // ServiceLocator.Current always answers from _container; setting it before the
            // registrations is fine because Unity only builds objects when something resolves
            // them.
            ServiceLocator.SetLocatorProvider(() => serviceLocator);

            // Unity links constructor dependencies at resolve time, not at registration, so a type
            // in one group may depend on a type registered in a later group.
            RegisterPlatformServices();
            RegisterApiClients();
            RegisterPortableServices();
            RegisterSharedViewModels();
            RegisterNavigation();
        }

        /// <summary>
        /// Binds portable interfaces to their Android implementations and creates the analytics
        /// gateways; the Firebase gateway takes Application.Context, so this needs the Android
        /// application to exist already.
        /// </summary>
        void RegisterPlatformServices()
        {
            _container.RegisterSingletonType<IPreferencesService, PreferencesService>();
            _container.RegisterSingletonType<IResourceService, ResourceService>();
            _container.RegisterSingletonType<IPlatformService, PlatformService>();
            _container.RegisterSingletonType<IDialogService, DialogService>();
            _container.RegisterSingletonType<ICredentialsService, CredentialsService>();
            _container.RegisterSingletonType<IEncryptionKeyRepository, EncryptionKeyRepository>();
            _container.RegisterSingletonType<IEncryptor, Encryptor>();
            _container.RegisterSingletonType<IContentStore, FileCacheContentStore>();
            _container.RegisterSingletonType<IImageCachingService, ImageCachingService>();
            _container.RegisterSingletonType<IAppleWalletService, AppleWalletService>();
            _container.RegisterSingletonType<IGeoFencePlatformService, GeoFencePlatformService>();
            _container.RegisterSingletonType<IPlatformLocationDistanceCalculator, PlatformLocationDistanceCalculator>();

            // Activities cast these back to their classes, so the interface and the class give
            // the same instance.
            _container.RegisterSingletonType<GeoLocationService>();
            // This mapping has no lifetime of its own; resolving the interface builds
            // GeoLocationService through the class registration above, so dropping that line would
            // give every interface resolve a fresh object.
            _container.RegisterType<IGeoLocationService, GeoLocationService>();
            _container.RegisterSingletonType<ScannerService>();
            // Same pairing for the scanner: the class is registered first, then the interface is
            // mapped onto it.
            _container.RegisterType<IScannerService, ScannerService>();

            // The bundled files are read in the app language of the moment the service is built.
            _container.RegisterFactory<AssetService>(c => new AssetService(
                    c.Resolve<RefundCalculatorSupportedCountriesJsonParser>(),
                    c.Resolve<IResourceService>().CurrentLanguageCode == SupportedAppLanguages.APP_CHINESE ? Language.SimplifiedChinese : Language.English),
                new ContainerControlledLifetimeManager());
            // Both interfaces map onto AssetService, whose factory registration has a
            // container-controlled lifetime, so they share one instance and its language. The
            // language is fixed at first resolve: APP_CHINESE gives SimplifiedChinese and any
            // other code, including an unknown one, gives English; switching the app language
            // afterwards leaves this instance on the old one.
            _container.RegisterType<IBundledContentSource, AssetService>();
            _container.RegisterType<IBundledRefundCalculatorSupportedCountriesRepository, AssetService>();

            // The tracking service reports to every gateway; the named registrations are the
            // ones an array or enumerable of gateways resolves to.
            var googleAnalyticsGateway = new GoogleAnalyticsGateway(CountryOfResidenceCustomDimensionIndex, UserIdCustomDimensionIndex);
            // Built here rather than by the container, so both gateway objects exist from Init
            // onward.
            var firebaseAnalyticsGateway = new FirebaseAnalyticsGateway(Application.Context);
            // Each gateway is registered twice, unnamed under its own interface and named under
            // ITrackingGateway, both times as the same object, so direct users and the tracking
            // service share one gateway.
            _container.RegisterInstance<IGoogleAnalyticsGateway>(googleAnalyticsGateway);
            _container.RegisterInstance<IFirebaseAnalyticsGateway>(firebaseAnalyticsGateway);
            // nameof yields the names GoogleAnalyticsGateway and FirebaseAnalyticsGateway; another
            // gateway needs a distinct name, because registering ITrackingGateway again under an
            // existing name replaces that entry instead of adding one.
            _container.RegisterInstance<ITrackingGateway>(nameof(GoogleAnalyticsGateway), googleAnalyticsGateway);
            _container.RegisterInstance<ITrackingGateway>(nameof(FirebaseAnalyticsGateway), firebaseAnalyticsGateway);
            _container.RegisterSingletonType<ITrackingService, TrackingService>();
        }

        /// <summary>
        /// Builds every API client at once, so the server override is read a single time; changing
        /// the environment variable later has no effect on these instances.
        /// </summary>
        void RegisterApiClients()
        {
            // Null when the variable is unset, and OnServer then hands each base URL back
            // unchanged.
            var server = Environment.GetEnvironmentVariable(ServerSetting);

            // Only the URLs go through OnServer; keys, client ids, secrets and the registration
            // source code are passed as ApiResources gives them.
            _container.RegisterInstance<IApiClient>(new ApiClient(OnServer(ApiResources.ApiBaseUrl, server), ApiResources.ApiKey));
            _container.RegisterInstance<IMarsApiClient>(new MarsApiClient(OnServer(ApiResources.MarsApiBaseUrl, server), ApiResources.MarsApiKey));
            _container.RegisterInstance<IMercuryApiClient>(new MercuryApiClient(OnServer(ApiResources.MercuryApiBaseUrl, server), ApiResources.MercuryApiKey, ApiResources.MercuryApiRegistrationSourceCode));
            // Salesforce takes two URLs, auth and service; with an override both go to the same
            // server, each keeping its own path.
            _container.RegisterInstance<ISalesForceApiClient>(new SalesForceApiClient(
                OnServer(ApiResources.SalesForceAuthUrl, server),
                OnServer(ApiResources.SalesForceServiceUrl, server),
                ApiResources.SalesForceClientId,
                ApiResources.SalesForceClientSecret,
                ApiResources.SalesForceUserName,
                ApiResources.SalesForcePassword,
                ApiResources.SalesForceSecretToken));
            _container.RegisterInstance<IStaticFileClient>(new OnlineResourceFileClient(OnServer(ApiResources.StaticFileServerBaseUrl, server)));
        }

        /// <summary>
        /// Portable-layer services and repositories; all are mapped by type except the Salesforce
        /// merchant service, which needs a factory to pick its parser.
        /// </summary>
        void RegisterPortableServices()
        {
            _container.RegisterSingletonType<ITravellerCache, TravellerCache>();
            _container.RegisterSingletonType<ILocalCache, LocalCache>();
            // Registered by class with no interface, so only code that asks for
            // EncryptedContentStore itself receives it.
            _container.RegisterSingletonType<EncryptedContentStore>();
            _container.RegisterSingletonType<ICacheClearingService, CacheClearingService>();
            _container.RegisterSingletonType<IOnlineResourceService, OnlineResourceService>();
            _container.RegisterSingletonType<IOnlineResourceRepository, OnlineResourceRepository>();
            _container.RegisterSingletonType<ILocationDistanceCalculationService, LocationDistanceCalculationService>();
            _container.RegisterSingletonType<IDeeplinkService, DeeplinkService>();
            _container.RegisterSingletonType<IBarcodeGenerator, BarcodeGenerator>();

            _container.RegisterSingletonType<ITravellerService, TravellersService>();
            _container.RegisterSingletonType<ITravellersJsonFactory, TravellersJsonFactory>();
            _container.RegisterSingletonType<ITravellerRepository, TravellerRepository>();
            _container.RegisterSingletonType<ICreateTravellerDetailsValidator, CreateTravellerDetailsValidator>();
            _container.RegisterSingletonType<ILoginService, LoginService>();
            _container.RegisterSingletonType<IAppVersionService, AppVersionService>();
            _container.RegisterSingletonType<IAppVersionResponseParser, AppVersionResponseParser>();

            _container.RegisterSingletonType<IGeoFenceManagerService, GeoFenceManagerService>();
            _container.RegisterSingletonType<IGeoFenceRepository, GeoFenceRepository>();

            _container.RegisterSingletonType<IDiscoverMerchantsRepository, DiscoverMerchantsFileRepository>();
            _container.RegisterSingletonType<IDiscoverMerchantService, DiscoverMerchantService>();
            // The Salesforce service hands its parser Salesforce replies: it gets the parser of those, every other
            // user the static-file one.
            _container.RegisterFactory<IDiscoverSalesForceMerchantService>(c => new DiscoverSalesForceMerchantService(
                    c.Resolve<ITrackingService>(),
                    c.Resolve<IDiscoverMerchantService>(),
                    c.Resolve<DiscoverSalesForceMerchantReponseParser>(),
                    c.Resolve<ISalesForceApiClient>(),
                    c.Resolve<IDiscoverSalesForceMerchantQueryBuilder>(),
                    c.Resolve<IStaticFileClient>(),
                    c.Resolve<IResourceService>()),
                new ContainerControlledLifetimeManager());
            // The Salesforce factory asks for DiscoverSalesForceMerchantReponseParser by class,
            // not through this interface, so this mapping never reaches that service.
            _container.RegisterSingletonType<IDiscoverMerchantReponseParser, DiscoverMerchantReponseParser>();
            _container.RegisterSingletonType<IDiscoverSalesForceMerchantQueryBuilder, DiscoverSalesForceMerchantQueryBuilder>();

            _container.RegisterSingletonType<IMarsService, MarsService>();
            _container.RegisterSingletonType<ITransactionsRepository, TransactionsRepository>();
            _container.RegisterSingletonType<ICustomsAndRefundPointsRepository, CustomsAndRefundPointsFileRepository>();
            _container.RegisterSingletonType<ICustomsAndRefundPointsService, CustomsAndRefundPointsService>();
            _container.RegisterSingletonType<ICustomsAndRefundPointsReponseParser, CustomsAndRefundPointsReponseParser>();

            _container.RegisterSingletonType<IRefundCalculator, Portable.RefundCalculator.RefundCalculator>();
            _container.RegisterSingletonType<ICountryRefundRuleRepository, CountryRefundRuleRepository>();
            _container.RegisterSingletonType<IRefundManualParser, RefundManualParser>();
            _container.RegisterSingletonType<IRefundCalculatorValidator, RefundCalculatorValidator>();
            _container.RegisterSingletonType<ICurrencyConversionService, CurrencyConversionService>();
        }

        /// <summary>
        /// A list screen, its map and its filter share one view model, and so do a details screen
        /// and its map.
        /// </summary>
        void RegisterSharedViewModels()
        {
            // Registered by class only, so screens must resolve these classes directly; because
            // one instance lasts for the app's run, reopening a list or details screen finds the
            // view model still holding its earlier state.
            _container.RegisterSingletonType<DiscoverMerchantListPresentationViewModel>();
            _container.RegisterSingletonType<DiscoverMerchantDetailsPresentationViewModel>();
            _container.RegisterSingletonType<RefundTrackerPresentationViewModel>();
            _container.RegisterSingletonType<RefundTrackerPointListPresentationViewModel>();
            _container.RegisterSingletonType<RefundTrackerPointDetailsPresentationViewModel>();
            _container.RegisterSingletonType<MoreFaqPresentationViewModel>();
            _container.RegisterSingletonType<MoreContactPhonePresentationViewModel>();
        }

        /// <summary>
        /// Maps each NavigationTargets key to the Activity or Fragment type that shows it, then
        /// hands the finished map to the container.
        /// </summary>
        void RegisterNavigation()
        {
            // Created directly rather than by the container, so its whole map is filled in before
            // anything can resolve it.
            var navigationService = new NavigationService();

            // Splash, onboarding, sign-in, sign-up, password recovery, home and location
            // permission all open as Activities.
            navigationService.Configure(NavigationTargets.Splashscreen, typeof(SplashActivity));
            navigationService.Configure(NavigationTargets.OnboardingTutorial, typeof(OnboardingTutorialActivity));
            navigationService.Configure(NavigationTargets.SignInHome, typeof(SignInHomeActivity));
            navigationService.Configure(NavigationTargets.SignIn, typeof(SignInActivity));
            navigationService.Configure(NavigationTargets.SignUp, typeof(SignUpActivity));
            navigationService.Configure(NavigationTargets.SignUpPrivacyPolicy, typeof(SignUpPrivacyPolicyActivity));
            navigationService.Configure(NavigationTargets.PasswordRecovery, typeof(SignInPasswordRecoveryActivity));
            navigationService.Configure(NavigationTargets.Home, typeof(HomeActivity));
            navigationService.Configure(NavigationTargets.LocationPermission, typeof(LocationPermissionActivity));

            // The Discover section uses Fragments except for the list filter, which is an
            // Activity; Google and Baidu maps are separate targets, and nothing here chooses
            // between them.
            navigationService.Configure(NavigationTargets.DiscoverHome, typeof(DiscoverHomeFragment));
            navigationService.Configure(NavigationTargets.DiscoverCitySearch, typeof(DiscoverCitySearchFragment));
            navigationService.Configure(NavigationTargets.DiscoverMerchantList, typeof(DiscoverMerchantListFragment));
            navigationService.Configure(NavigationTargets.DiscoverMerchantListMap, typeof(DiscoverMerchantMapFragment));
            navigationService.Configure(NavigationTargets.DiscoverMerchantListBaiduMap, typeof(DiscoverMerchantBaiduMapFragment));
            navigationService.Configure(NavigationTargets.DiscoverMerchantListFilter, typeof(DiscoverMerchantListFilterActivity));
            navigationService.Configure(NavigationTargets.DiscoverMerchantDetails, typeof(DiscoverMerchantDetailsFragment));
            navigationService.Configure(NavigationTargets.DiscoverMerchantDetailsGoogleMap, typeof(DiscoverMerchantDetailsMapFragment));
            navigationService.Configure(NavigationTargets.DiscoverMerchantDetailsBaiduMap, typeof(DiscoverMerchantDetailsBaiduMapFragment));
            navigationService.Configure(NavigationTargets.DiscoverMerchantGeoFenceLanding, typeof(DiscoverMerchantGeoFenceLandingFragment));

            // Refund tracker screens are Fragments apart from registration and the point-list
            // filter, which are Activities, again with paired Google and Baidu map targets.
            navigationService.Configure(NavigationTargets.RefundTrackerHome, typeof(RefundTrackerListFragment));
            navigationService.Configure(NavigationTargets.RefundTrackerRegister, typeof(RefundTrackerRegisterActivity));
            navigationService.Configure(NavigationTargets.RefundTrackerDetails, typeof(RefundTrackerDetailsFragment));
            navigationService.Configure(NavigationTargets.RefundTrackerPointSearch, typeof(RefundTrackerPointSearchFragment));
            navigationService.Configure(NavigationTargets.RefundTrackerPointList, typeof(RefundTrackerPointListFragment));
            navigationService.Configure(NavigationTargets.RefundTrackerPointListFilter, typeof(RefundTrackerPointListFilterActivity));
            navigationService.Configure(NavigationTargets.RefundTrackerCompleted, typeof(RefundTrackerCompletedListFragment));
            navigationService.Configure(NavigationTargets.RefundTrackerPointMap, typeof(RefundTrackerPointMapFragment));
            navigationService.Configure(NavigationTargets.RefundTrackerPointMapBaidu, typeof(RefundTrackerPointMapBaiduFragment));
            navigationService.Configure(NavigationTargets.RefundTrackerPointDetails, typeof(RefundTrackerPointDetailsFragment));
            navigationService.Configure(NavigationTargets.RefundTrackerPointDetailsMap, typeof(RefundTrackerPointDetailsMapFragment));
            navigationService.Configure(NavigationTargets.RefundTrackerPointDetailsMapBaidu, typeof(RefundTrackerPointDetailsMapBaiduFragment));

            // In the profile group the membership card and the password and language screens are
            // Activities; the rest are Fragments.
            navigationService.Configure(NavigationTargets.ProfileMembershipCard, typeof(ProfileMembershipCardActivity));
            navigationService.Configure(NavigationTargets.ProfileHome, typeof(ProfileHomeFragment));
            navigationService.Configure(NavigationTargets.ProfileDetails, typeof(ProfileDetailsFragment));
            navigationService.Configure(NavigationTargets.ProfileAccountSettings, typeof(ProfileAccountSettingsFragment));
            navigationService.Configure(NavigationTargets.ProfileRefundMethod, typeof(ProfileRefundMethodFragment));
            navigationService.Configure(NavigationTargets.AccountSettingsChangePassword, typeof(ChangePasswordActivity));
            navigationService.Configure(NavigationTargets.AccountSettingsChangeLanguage, typeof(ChangeLanguageActivity));

            // In the More group only MoreTfsProcessingInfoActivity is an Activity.
            navigationService.Configure(NavigationTargets.MoreHome, typeof(MoreHomeFragment));
            navigationService.Configure(NavigationTargets.MoreDestinationInfo, typeof(MoreDestinationInfoFragment));
            navigationService.Configure(NavigationTargets.MoreRefundCalculator, typeof(MoreRefundCalculatorFragment));
            navigationService.Configure(NavigationTargets.MoreRefundCalculatorDisclaimer, typeof(MoreRefundCalculatorDisclaimerFragment));
            navigationService.Configure(NavigationTargets.MoreFaqSections, typeof(MoreFaqSectionsFragment));
            navigationService.Configure(NavigationTargets.MoreFaqList, typeof(MoreFaqQuestionsFragment));
            navigationService.Configure(NavigationTargets.MoreFaqDetails, typeof(MoreFaqQuestionDetailsFragment));
            navigationService.Configure(NavigationTargets.MorePrivacyPolicy, typeof(MorePrivacyPolicyFragment));
            navigationService.Configure(NavigationTargets.MoreTFSProcessInfo, typeof(MoreTfsProcessingInfoActivity));
            navigationService.Configure(NavigationTargets.MoreContacts, typeof(MoreContactUsFragment));
            navigationService.Configure(NavigationTargets.MoreContactsPhone, typeof(MoreContactUsPhoneFragment));
            navigationService.Configure(NavigationTargets.MoreContactsPhoneAll, typeof(MoreContactUsPhoneAllFragment));
            navigationService.Configure(NavigationTargets.MoreCustomsRefundGeoFenceLanding, typeof(MoreCustomsRefundGeoFenceLandingFragment));

            // Registered only after every Configure call, so a new target has to be configured
            // above this line.
            _container.RegisterInstance<INavigationService>(navigationService);
        }

        /// <summary>
        /// Puts the server's scheme, host and port in front of the base URL's path. The base URLs
        /// end without a slash (SimpleUriBuilder appends paths), and so does the result.
        /// </summary>
        static string OnServer(string baseUrl, string server)
        {
            // A null or empty override, the usual case when the variable is unset, leaves the URL
            // as it is.
            if (string.IsNullOrEmpty(server))
                return baseUrl;

            // The search for the path's '/' starts three characters past "://", skipping the
            // scheme's own slashes: for an https URL "://" sits at index 5, so the search begins
            // at index 8, inside the host. Without "://" IndexOf gives -1 and the search starts at
            // index 2.
            var pathStart = baseUrl.IndexOf('/', baseUrl.IndexOf("://", StringComparison.Ordinal) + 3);
            // Trailing slashes on the server are trimmed so that joining a path starting with '/'
            // gives a single slash; with no path slash the result is the trimmed server alone. The
            // base URL's own scheme, host and port are dropped either way.
            return server.TrimEnd('/') + (pathStart < 0 ? string.Empty : baseUrl.Substring(pathStart));
        }
    }
}
