/*
 * Turns deeplink URLs into app navigation. ProceedToDeeplink handles a link at once: it parses
 * query parameters, picks a tab from the URI host, may push a geofence or refund-point screen on
 * top, and then clears the stored link. SetCurrentDeeplink instead stores the link and its trigger
 * source in preferences and builds an iterator over its path segments. ProceedToNextTarget walks
 * that iterator one segment per call, and a null iterator ends the walk by tracking the link and
 * clearing it. GetNavigationTarget is the shared map from path words to targets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LantaVo.Portable.Common.Deeplink;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker.Services.CustomsAndRefundPoint;
using LantaVo.Portable.Statics;

namespace LantaVo.Portable.Utilities
{
    public class DeeplinkService : IDeeplinkService
    {
        public const string RefundTrackerPath = "refund-tracker";
        public const string RefundDetailsPath = "refund-tracker/{0}";
        public const string GeoFencePath = "geofence-entered";
        public const string CustomsAndRefundsPath = "customs";
        public const string ShoppingHomePath = "home";

        private readonly INavigationService _navigationService;
        private readonly IPreferencesService _preferencesService;
        private readonly ITrackingService _trackingService;
        private readonly ICustomsAndRefundPointsRepository _customsAndRefundPointsRepository;

        public string CurrentDeeplink => _preferencesService.GetString(SettingsKeys.DeeplinkCurrent);
        public string CurrentTriggerSource => _preferencesService.GetString(SettingsKeys.DeeplinkSource);
        public Dictionary<string, string> DeepLinkParameters { get; private set; }
        public IIterator<string> SegmentsEnumerator { get; private set; }
        private readonly IList<string> SupportedSchemes = new List<string> {"com.cyronia.ios.CyroNia", "com.zennono.cyronia"};

        public DeeplinkService(INavigationService navigationService, IPreferencesService preferencesService, ITrackingService trackingService, ICustomsAndRefundPointsRepository customsAndRefundPointsRepository)
        {
            _navigationService = navigationService;
            _preferencesService = preferencesService;
            _trackingService = trackingService;
            _customsAndRefundPointsRepository = customsAndRefundPointsRepository;
        }

        public void ProceedToDeeplink(string url)
        {
            // Malformed or relative URLs end here, but the stored link is still cleared so a stale
            // one is not picked up later.
            if (string.IsNullOrEmpty(url) || !Uri.IsWellFormedUriString(url, UriKind.Absolute))
            {
                ClearCache();
                return;
            }

            try
            {
                var uri = new Uri(url);
                var deeplinkParser = DeepLinkParser.Create(uri);
                DeepLinkParameters = deeplinkParser;

                var host = uri.Host;
                var paths = uri.LocalPath.Trim('/').Split('/');
                
                var navigationTarget = GetNavigationTarget(host);
                _navigationService.NavigateToTab(navigationTarget);
                // The geofence landings need the last URI segment to equal the screen name and at
                // least one query parameter. Because Segments keeps trailing slashes, a link
                // ending in "/" does not match.
                if (navigationTarget == NavigationTargets.DiscoverHome && uri.Segments.LastOrDefault() == NavigationTargets.DiscoverMerchantGeoFenceLanding && DeepLinkParameters.Count > 0)
                {
                    _navigationService.Navigate(NavigationTargets.DiscoverMerchantGeoFenceLanding, false);
                }

                if (navigationTarget == NavigationTargets.DiscoverHome && uri.Segments.LastOrDefault() == NavigationTargets.MoreCustomsRefundGeoFenceLanding && DeepLinkParameters.Count > 0)
                {
                    _navigationService.Navigate(NavigationTargets.MoreCustomsRefundGeoFenceLanding, false);
                }

                if (navigationTarget == NavigationTargets.DiscoverHome && paths.FirstOrDefault() == CustomsAndRefundsPath)
                {
                    // A new nearby search result is stored through the repository as the selected
                    // destination before the point list is opened.
                    var destination = new CustomsAndRefundPointSearchResultNearby();
                    _customsAndRefundPointsRepository.SetAndSaveSelectedDestination(destination);
                    _navigationService.Navigate(NavigationTargets.RefundTrackerPointList, false);
                }
            }
            catch (Exception e)
            {
                // Any failure while parsing or navigating is tracked and swallowed; the cache is
                // still cleared below.
                _trackingService.TrackException($"Error processing DeepLink: {url}", false, e);
            }

            ClearCache();
        }

        public void ProceedToNextTarget(IIterator<string> iterator)
        {
            if (iterator == null)
            {
                // A null iterator marks the end of a stored link: the trigger source and the link
                // are sent lowercased as a tracking event and then removed.
                _trackingService.TrackEvent(CurrentTriggerSource.ToLowerInvariant(), CurrentDeeplink.ToLowerInvariant(), TrackingStatics.Category_DeepLinking);
                ClearCache();
                return;
            }

            var path = iterator.Current;
            // Here path segments, not the host, are mapped. In "refund-tracker/123", the first
            // segment leads to refund tracker home, and "123" maps to null and is skipped.
            var navigationTarget = GetNavigationTarget(path);

            if (!string.IsNullOrEmpty(navigationTarget))
            {
                // Tab targets switch tabs and other recognised targets push a page; a target that
                // is neither is ignored.
                if (navigationTarget.IsTab())
                    _navigationService.NavigateToTab(navigationTarget);
                else if (navigationTarget.IsNavigationTarget())
                    _navigationService.Navigate(navigationTarget, false);
            }

            // The iterator advances even when nothing was navigated, so each call consumes exactly
            // one segment.
            iterator.MoveNext();
        }

        public void SetCurrentDeeplink(string deepLink, string triggerSource)
        {
            // A link that is not a well-formed absolute URI is ignored, and the previous link,
            // source and iterator stay in place.
            if (Uri.IsWellFormedUriString(deepLink, UriKind.Absolute))
            {
                var uri = new Uri(deepLink);
                var paths = uri.LocalPath.Trim('/').Split('/');
                SegmentsEnumerator = paths.GetIterator();

                _preferencesService.SetString(SettingsKeys.DeeplinkCurrent, deepLink);
                _preferencesService.SetString(SettingsKeys.DeeplinkSource, triggerSource);
            }
        }

        public void ClearCache()
        {
            if (_preferencesService != null)
            {
                _preferencesService.RemoveKey(SettingsKeys.DeeplinkCurrent);
                _preferencesService.RemoveKey(SettingsKeys.DeeplinkSource);
            }
        }

        private string GetNavigationTarget(string path)
        {
            // Matching is exact and case-sensitive, so "Home" yields null. The geofence and
            // shopping-home paths share one target.
            switch (path)
            {
                case RefundTrackerPath:
                    return NavigationTargets.RefundTrackerHome;
                case GeoFencePath:
                case ShoppingHomePath:
                    return NavigationTargets.DiscoverHome;
                case CustomsAndRefundsPath:
                    return NavigationTargets.RefundTrackerPointSearch;
                default:
                    return null;
            }
        }
    }
}
