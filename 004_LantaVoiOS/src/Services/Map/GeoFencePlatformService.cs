/*
 * Bridges the shared geofence services to CoreLocation region monitoring. Each fence becomes a
 * circular region whose identifier is the fence id as text, and it is started or stopped on the
 * location manager owned by GeolocationService. Enter and leave events from that manager are
 * passed back, by region identifier, to the IGeofenceManagerService resolved from the service
 * locator. The IGeofencePlatformService methods forward to the IGeoFencePlatformService ones, so
 * both interfaces share one register and unregister path.
 */
using CommonServiceLocator;
using CoreLocation;
using System;
using System.Linq;
using LantaVo.Portable.GeoFences;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Merchants;

namespace LantaVo.iOS.Services.Map
{
    class GeoFencePlatformService : IGeofencePlatformService, IGeoFencePlatformService
    {
        readonly ITrackingService _trackingService;
        readonly GeolocationService _geoLocationService;

        public GeoFencePlatformService(ITrackingService trackingService, IGeolocationService geoLocationService)
        {
            _trackingService = trackingService;
            // Precondition: the injected service must be the concrete GeolocationService, because
            // GetLocationManager exists only there; any other implementation makes this field null
            // and the next line throws.
            _geoLocationService = geoLocationService as GeolocationService;
            var locationManager = _geoLocationService.GetLocationManager();

            locationManager.RegionEntered -= RegionEntered;
            locationManager.RegionEntered += RegionEntered;

            locationManager.RegionLeft -= RegionLeft;
            locationManager.RegionLeft += RegionLeft;
            locationManager.UpdatedLocation += LocationManager_UpdatedLocation;

        }

        private void LocationManager_UpdatedLocation(object sender, CLLocationUpdatedEventArgs e)
        {
        }

        public void RegisterGeofence(GeofenceInfo notRegisteredGeofence)
        {
            RegisterGeoFence(notRegisteredGeofence);
        }

        public void UnregisterGeofence(int registeredGeofence)
        {
            UnregisterGeoFence(registeredGeofence);
        }

        public void RegisterGeoFence(GeoFenceInfo notRegisteredGeofence)
        {
            try
            {
                // Monitoring starts only with location services on and the Authorized status; a
                // when-in-use or denied status registers nothing and reports no error.
                if (CLLocationManager.LocationServicesEnabled && CLLocationManager.Status == CLAuthorizationStatus.Authorized)
                {
                    // A fence with a null latitude, longitude or radius makes CreateNewRegion
                    // throw; the catch below reports it to tracking and the call returns normally.
                    _geoLocationService.GetLocationManager().StartMonitoring(CreateNewRegion(notRegisteredGeofence));
                }
            }
            catch (Exception ex)
            {
                _trackingService.TrackException(ex);
            }
        }

        public void UnregisterGeoFence(int registeredGeofence)
        {
            try
            {
                var stringuifiedGeoFenceId = registeredGeofence.ToString();
                // Finds the monitored region by the same id string CreateNewRegion assigned; an
                // unknown id matches nothing, and nothing is stopped.
                var regionToCancel = _geoLocationService.GetLocationManager().MonitoredRegions.ToArray().FirstOrDefault(r => r.Identifier == stringuifiedGeoFenceId);

                if (regionToCancel != null)
                {
                    _geoLocationService.GetLocationManager().StopMonitoring(regionToCancel);
                }
            }
            catch (Exception ex)
            {
                _trackingService.TrackException(ex);
            }
        }

        private void RegionEntered(object sender, CLRegionEventArgs e)
        {
            // The region identifier is the fence id string set in CreateNewRegion, so the manager
            // service receives the fence id back.
            ServiceLocator.Current.GetInstance<IGeofenceManagerService>().GeofenceEntered(e.Region.Identifier);

        }

        void RegionLeft(object sender, CLRegionEventArgs e)
        {
            ServiceLocator.Current.GetInstance<IGeofenceManagerService>().GeofenceLeft(e.Region.Identifier);
        }

        /// <summary>
        /// The identifier Id.ToString() is the link that UnregisterGeoFence and both region events
        /// rely on to find the fence again.
        /// </summary>
        CLRegion CreateNewRegion(GeoFenceInfo geofenceInfo)
        {
            return new CLCircularRegion(new CLLocationCoordinate2D(geofenceInfo.NotificationLatitude.Value, geofenceInfo.NotificationLongitude.Value), geofenceInfo.NotificationRadius.Value, geofenceInfo.Id.ToString());
        }
    }
}
