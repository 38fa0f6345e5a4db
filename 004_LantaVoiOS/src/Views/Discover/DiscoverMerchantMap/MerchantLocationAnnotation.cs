/*
 * Wraps a merchant as a MapKit annotation. The title is the merchant name and the subtitle is the
 * address parts joined with a comma and a space. The position is computed once when the annotation
 * is built and changes only through SetCoordinate.
 */
using System.Linq;
using MapKit;
using LantaVo.Portable.Models.Discover;
using CoreLocation;
using LantaVo.Portable.Utilities.CoordinatesProcessor;
using CommonServiceLocator;
using LantaVo.Portable.Utilities;
using Foundation;

namespace LantaVo.iOS.Views.Discover.DiscoverMerchantMap
{
    public class MerchantLocationAnnotation : MKAnnotation
    {
        public DiscoverMerchant Merchant { get; private set; }
        private readonly ICoordinatesProcessor coordinatesProcessor;
        private CLLocationCoordinate2D _coord;

        public override CLLocationCoordinate2D Coordinate { get { return _coord; } }

        public override string Title { get { return Merchant.MerchantName; } }

        public override string Subtitle { get { return string.Join(", ", Merchant.Address); } }

        public MerchantLocationAnnotation(DiscoverMerchant merchant)
        {
            Merchant = merchant;
            coordinatesProcessor = ServiceLocator.Current.GetInstance<ICoordinatesProcessor>();
            // The stored latitude and longitude are parsed to doubles and passed through the
            // coordinates processor; the map shows the processor's output, not the raw values.
            var (latitude, longitude) = coordinatesProcessor.GetProcessedCoordinates(merchant.Latitude.ToDouble(), merchant.Longitude.ToDouble());
            _coord = new CLLocationCoordinate2D(latitude, longitude);
        }

        [Export("setCoordinate:")]
        public override void SetCoordinate(CLLocationCoordinate2D value)
        {
            _coord = value;
        }
    }
}
