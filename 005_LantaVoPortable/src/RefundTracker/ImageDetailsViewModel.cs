/*
 * Holds an image as raw bytes for a view to display. The Image setter raises a change on every
 * assignment, even when the same array is set again. The three services are kept in fields and are
 * also passed to the base class.
 */
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;

namespace LantaVo.Portable.RefundTracker
{
    public class ImageDetailsViewModel : ViewModelBase
    {
        private INavigationService _navigationService;
        private ITrackingService _trackingService;
        private IResourceService _resourceService;

        private byte[] _image;

        public ImageDetailsViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService)
            : base(navigationService, trackingService, resourceService)
        {
            _navigationService = navigationService;
            _trackingService = trackingService;
            _resourceService = resourceService;
        }

        public byte[] Image
        {
            get { return _image; }
            set
            {
                _image = value;
                RaisePropertyChanged(nameof(Image));
            }
        }
    }
}
