/*
 * Immutable pair of a Baidu map coordinate and a zoom level, held in public readonly fields.
 */
using Com.Baidu.Mapapi.Model;

namespace LantaVo.Droid.Utils.Baidu
{
    public class CameraPosition
    {
        public readonly LatLng _target;
        public readonly float _zoom;

        public CameraPosition(LatLng target, float zoom)
        {
            _target = target;
            _zoom = zoom;
        }
    }
}
