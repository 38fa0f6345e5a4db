/*
 * Shows one coupon and the merchants that accept it. OnInit reads a coupon id from the Url query
 * string or, when Url is empty, from the deep link parameters, fetches the coupons and keeps the
 * match in CurrentCoupon. Only a found coupon leads to LoadMerchantsForCoupon, which Retry reruns.
 * ShowPointDetails passes a merchant through the shared repository before navigating, and the pass
 * download fills CouponPassFile. The bindable properties raise a change notification on every set,
 * even for an unchanged value.
 */
using LantaVo.Portable.Api;
using LantaVo.Portable.Api.Exceptions;
using LantaVo.Portable.Discover.Services.Merchants;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using ApiConnectionFailureException = LantaVo.Portable.Api.ApiConnectionFailureException;

namespace LantaVo.Portable.Common;

public class CouponViewModel : LocationViewModel
{
    private readonly IDiscoverMerchantsRepository _merchantRepository;
    private readonly IDiscoverSalesForceMerchantService _merchantService;
    private readonly IDeeplinkService _deeplinkService;
    private Coupon? _currentCoupon;
    private IList<DiscoverMerchant> _merchants;
    private string? _url;
    private Stream? _couponPassFile;

    public Coupon? CurrentCoupon
    {
        get { return _currentCoupon; }
        set
        {
            _currentCoupon = value;
            RaisePropertyChanged(nameof(CurrentCoupon));
        }
    }

    public IList<DiscoverMerchant> Merchants
    {
        get {return _merchants; }
        set
        {
            _merchants = value;
            RaisePropertyChanged(nameof(Merchants));
        }
    }

    /// <summary>
    /// When set, this must be an absolute URI, because OnInit passes it to new Uri, and its query
    /// takes precedence over the deep link parameters.
    /// </summary>
    public string? Url
    {
        get { return _url; }
        set
        {
            _url = value;
            RaisePropertyChanged(nameof(Url));
        }
    }

    /// <summary>
    /// Left unchanged when the download fails or returns an empty body.
    /// </summary>
    public Stream? CouponPassFile
    {
        get { return _couponPassFile; }
        set
        {
            _couponPassFile = value;
            RaisePropertyChanged(nameof(CouponPassFile));
        }
    }

    public RelayCommand<DiscoverMerchant> ShowPointDetailsCommand { get; private set; }

    public RelayCommand RetryCommand { get; private set; }

    public RelayCommand DownloadPkPassCommand { get; private set; }
    protected override string? PageName => TrackingStatics.ScreenName_Coupon;

    public CouponViewModel(
        INavigationService navigationService,
        ITrackingService trackingService,
        IResourceService resourceService,
        IDialogService dialogService,
        IDiscoverMerchantsRepository merchantsRepository,
        IDiscoverSalesForceMerchantService merchantService,
        IDeeplinkService deeplinkService,
        IGeolocationService geolocationService,
        IPlatformService platformService) : base(navigationService,
        trackingService,
        resourceService,
        dialogService,
        geolocationService,
        platformService)
    {
        _merchantRepository = merchantsRepository;
        _merchantService = merchantService;
        _deeplinkService = deeplinkService;
        ShowPointDetailsCommand = new RelayCommand<DiscoverMerchant>(this, ShowPointDetails);
        RetryCommand = new RelayCommand(this, Retry);
        DownloadPkPassCommand = new RelayCommand(this, OnDownloadPkPass);
    }

    protected override async void OnInit()
    {
        base.OnInit();

        // If neither source has an Id, the id stays empty and CurrentCoupon is cleared below.
        string couponId = string.Empty;

        if (string.IsNullOrEmpty(Url))
        {
            if (_deeplinkService.DeepLinkParameters is { } deepLinkParams && deepLinkParams.ContainsKey("Id"))
            {
                couponId = deepLinkParams["Id"];
            }
        }
        else
        {
            var uri = new Uri(Url);
            var urlParams = System.Web.HttpUtility.ParseQueryString(uri.Query);
            couponId = urlParams.Get("Id");
        }

        if (!string.IsNullOrEmpty(couponId))
        {
            try
            {
                StartWork(false);
                var coupons = await _merchantService.GetCouponsAsync(true);
                // A null list or no matching Id leaves CurrentCoupon null.
                CurrentCoupon = coupons?.FirstOrDefault(c => c.Id == couponId);

                // Clears the merchants of an earlier coupon before the location-based load fills
                // the list.
                Merchants = new List<DiscoverMerchant>();
            }
            catch (Exception)
            {
                // ignored
            }
            finally
            {
                // Ends the busy state on both success and failure. A failed fetch is swallowed and
                // leaves CurrentCoupon unchanged.
                FinishWork(false);
            }
        }
        else
        {
            CurrentCoupon = null;
        }

        if (CurrentCoupon is not null)
        {
            // Load merchants list.
            await DoWorkAsync(LoadMerchantsForCoupon, null, true);
        }
    }

    /// <summary>
    /// Sends the coupon's merchant ids and the device coordinates to the merchant service and
    /// publishes the returned list. Both callers check CurrentCoupon first, since it is read here.
    /// A null location passes null coordinates; any exception is tracked and sets Merchants to null
    /// rather than to an empty list.
    /// </summary>
    private async Task LoadMerchantsForCoupon()
    {
        // Get device position.
        try
        {
            var geolocation = await GeolocationService.GetCurrentLocationAsync();

            string[] merchantIds = CurrentCoupon.Merchants.ToArray();
            string latitude = geolocation?.Latitude;
            string longitude = geolocation?.Longitude;

            var merchants = await _merchantService.GetCouponMerchantsAsync(merchantIds, latitude, longitude);
            Merchants = merchants?.Merchants;
        }
        catch (Exception e)
        {
            TrackingService.TrackException(e);
            Merchants = null;
        }
    }

    /// <summary>
    /// Reruns only the merchant load; the coupon is not fetched again.
    /// </summary>
    private async void Retry()
    {
        if (CurrentCoupon is not null)
        {
            await DoWorkAsync(LoadMerchantsForCoupon, null, true);
        }
    }

    /// <summary>
    /// The merchant goes through the repository, as Navigate receives only the page key.
    /// </summary>
    private void ShowPointDetails(DiscoverMerchant merchant)
    {
        TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_DiscoverMerchantsList_ShowDetails, "");
        _merchantRepository.SetSelectedMerchant(merchant);
        NavigationService.Navigate(AppPages.DiscoverMerchantDetails);
    }

    /// <summary>
    /// The download task is not awaited, so the command returns at once; GetCouponPkPassAsync
    /// handles its own exceptions.
    /// </summary>
    protected void OnDownloadPkPass()
    {
        if (CurrentCoupon is not null)
        {
            DoWorkAsync(GetCouponPkPassAsync, null, false).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Downloads the ApplePassLink body and stores it in CouponPassFile when it has at least one
    /// byte. An empty or null body is thrown as ApiConnectionFailureException so it ends in the
    /// network-error dialog. UnexpectedApiResponseException shows an API error dialog, and any
    /// other exception is only tracked.
    /// </summary>
    private async Task GetCouponPkPassAsync()
    {
        try
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_Coupon_TryLoadPkpass,
                "Coupon");
            using var client = new HttpClient();
            using var response = await client.GetAsync(CurrentCoupon.ApplePassLink);
            using var stream = await response.Content.ReadAsStreamAsync();    

            if (stream != null && stream.Length > 0)
            {
                TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_Coupon_PkPassDownloadSuccess,
                    "Coupon");
                CouponPassFile = stream;
            }
            else
            {
                TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_Coupon_PkPassDownloadError,
                    "Coupon");
                throw new ApiConnectionFailureException($"Pkpass is null or empty");
            }
        }
        catch (ApiConnectionFailureException ex)
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_Coupon_PkPassDownloadError,
                "Coupon");
            TrackingService.TrackException(ex);
            await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorNetworkError"),
                ResourceService.GetString("CommonErrorTitle"), ResourceService.GetString("CommonLabelOk"));
        }
        catch (UnexpectedApiResponseException ex)
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_Coupon_PkPassDownloadError,
                "Coupon");
            TrackingService.TrackException(ex);
            await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorApiResponse"),
                ResourceService.GetString("SignUpStep2ErrorTitle"), ResourceService.GetString("CommonLabelOk"));
        }
        catch (Exception e)
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_Coupon_PkPassDownloadError,
                "Coupon");
            TrackingService.TrackException(e);
        }
    }
}
