/*
 * Factory for a ViewSwitcher. Each child view it creates is a TextView styled with
 * switcherTextStyle, built from the context given at construction.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace LantaVo.Droid.Utils
{
    public class TextViewFactory : Java.Lang.Object, ViewSwitcher.IViewFactory
    {
        private readonly Context _activityContext;

        public TextViewFactory(Context activityContext)
        {
            _activityContext = activityContext;
        }

        public Android.Views.View MakeView()
        {
            var v = new TextView(_activityContext);

            // Above API 22 the overload without a context is used, and older versions need the
            // context passed in.
            if ((int)Build.VERSION.SdkInt > 22)
            {
#pragma warning disable 618
                v.SetTextAppearance(Resource.Style.switcherTextStyle);
#pragma warning restore 618
            }
            else
            {
                v.SetTextAppearance(_activityContext, Resource.Style.switcherTextStyle);
            }

            return v;
        }
    }
}
