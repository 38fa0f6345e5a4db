/*
 * Shifts coordinates by a computed offset only when the geolocation service's current city has
 * country code CN or HK; otherwise, or when no city is known, the input comes back unchanged.
 * GetDelta evaluates the TransformLat and TransformLon series around a fixed origin and scales
 * their results into degrees using the ellipsoid constants.
 */
using System;
using Microsoft.Maui.ApplicationModel;
using LantaVo.Portable.Merchants;

namespace LantaVo.Portable.Utilities.CoordinatesProcessor;

public class Wgs84CoordinatesProcessor : ICoordinatesProcessor
{
    private readonly IGeolocationService geoLocationService;

    public Wgs84CoordinatesProcessor(IGeolocationService geoLocationService)
    {
        this.geoLocationService = geoLocationService;
    }

    public (double latitude, double longitude) GetProcessedCoordinates(double latitude, double longitude)
    {
        City geoCity = geoLocationService.GeoCity;
        // The check uses the device's city, not the point passed in, so any point is shifted while
        // the device is located there.
        if (geoCity != null && (geoCity.CountryCodeTwoLetter == "CN" || geoCity.CountryCodeTwoLetter == "HK"))
        {
            var delta = GetDelta(latitude, longitude);
            double deltaLatitude = delta.latitude;
            double deltaLongitude = delta.longitude;
            return (latitude: (latitude - deltaLatitude), longitude: (longitude - deltaLongitude));
        }
        return (latitude: latitude, longitude: longitude);
    }

    private static (double latitude, double longitude) GetDelta(double lat, double lon)
    {
        const double a = 6378245.0; // 克拉索夫斯基椭球参数长半轴a
        const double ee = 0.00669342162296594323; // 克拉索夫斯基椭球参数第一偏心率平方
        const double pi = Math.PI;

        // Both series take offsets from longitude 105 and latitude 35; for lat 39.9, lon 116.4
        // that gives x = 11.4, y = 4.9.
        double deltaLatitude = TransformLat(lon - 105.0, lat - 35.0);
        double deltaLongitude = TransformLon(lon - 105.0, lat - 35.0);
        double radLatitude = lat / 180.0 * pi;
        var magic = Math.Sin(radLatitude);
        magic = 1 - (ee * magic * magic);
        var sqrtMagic = Math.Sqrt(magic);
        // With magic = 1 - ee·sin²(lat), the latitude term is divided by the meridian radius
        // a(1-ee)/magic^1.5 times π/180, and the longitude term by the parallel radius
        // a·cos(lat)/√magic times π/180, which turns a length into degrees.
        deltaLatitude = (deltaLatitude * 180.0) / ((a * (1 - ee)) / (magic * sqrtMagic) * pi);
        deltaLongitude = (deltaLongitude * 180.0) / (a / sqrtMagic * Math.Cos(radLatitude) * pi);

        return (deltaLatitude, deltaLongitude);
    }

    private static double TransformLat(double x, double y)
    {
        const double pi = Math.PI;

        double ret = -100.0 + 2.0 * x + 3.0 * y + 0.2 * y * y + 0.1 * x * y + 0.2 * Math.Sqrt(Math.Abs(x));
        ret += (20.0 * Math.Sin(6.0 * x * pi) + 20.0 * Math.Sin(2.0 * x * pi)) * 2.0 / 3.0;
        ret += (20.0 * Math.Sin(y * pi) + 40.0 * Math.Sin(y / 3.0 * pi)) * 2.0 / 3.0;
        ret += (160.0 * Math.Sin(y / 12.0 * pi) + 320 * Math.Sin(y * pi / 30.0)) * 2.0 / 3.0;

        return ret;
    }

    private static double TransformLon(double x, double y)
    {
        const double pi = Math.PI;

        double ret = 300.0 + x + 2.0 * y + 0.1 * x * x + 0.1 * x * y + 0.1 * Math.Sqrt(Math.Abs(x));
        ret += (20.0 * Math.Sin(6.0 * x * pi) + 20.0 * Math.Sin(2.0 * x * pi)) * 2.0 / 3.0;
        ret += (20.0 * Math.Sin(x * pi) + 40.0 * Math.Sin(x / 3.0 * pi)) * 2.0 / 3.0;
        ret += (150.0 * Math.Sin(x / 12.0 * pi) + 300.0 * Math.Sin(x / 30.0 * pi)) * 2.0 / 3.0;

        return ret;
    }
}
