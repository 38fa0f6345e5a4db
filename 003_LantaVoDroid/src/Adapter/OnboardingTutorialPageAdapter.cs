/*
 * Supplies the onboarding pages to a ViewPager. The page count comes from the size of the source
 * list, and only that count is read from it. Each position is mapped to its own layout by a
 * switch. Pages are inflated when the pager asks for them, added to the container, and removed
 * again when the pager destroys them. The inflated view itself is the key object the pager uses to
 * match pages with views.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using LantaVo.Droid.Utils;
using System.Linq.Expressions;
using Android.Support.V4.View;
using LantaVo.Portable.Utilities;
using Android.Widget;
using Android.Runtime;
using Android.Content.Res;

namespace LantaVo.Droid.Adapter
{
    public class OnboardingTutorialPageAdapter : PagerAdapter
    {
        #region Private Fields

        private Context context;

        private readonly LayoutInflater _layoutInflater;
        private readonly List<int> _source;

        #endregion

        #region Constructors

        public OnboardingTutorialPageAdapter(Context context, LayoutInflater layoutInflater, List<int> source)
        {
            this.context = context;

            _layoutInflater = layoutInflater;

            _source = source;
        }

        #endregion

        #region Overrided Members

        /// <summary>
        /// Positions run from zero to Count minus one, and the switch below covers positions 0 to
        /// 4.
        /// </summary>
        public override int Count => _source.Count;

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            Android.Views.View inflatedView = null;

            // Each of positions 0 to 4 maps to one layout. No other position assigns a view.
            switch (position)
            {
                case 0:
                    // Inflated without a root, so the layout params are supplied by the pager when
                    // the view is added.
                    inflatedView = _layoutInflater.Inflate(Resource.Layout.layout_onboarding_welcome_screen, null);
                    break;
                case 1:
                    inflatedView = _layoutInflater.Inflate(Resource.Layout.layout_onboarding_stepone_screen, null);
                    break;
                case 2:
                    inflatedView = _layoutInflater.Inflate(Resource.Layout.layout_onboarding_steptwo_screen, null);
                    break;
                case 3:
                    inflatedView = _layoutInflater.Inflate(Resource.Layout.layout_onboarding_stepthree_screen, null);
                    break;
                case 4:
                    inflatedView = _layoutInflater.Inflate(Resource.Layout.layout_onboarding_plain_screen, null);
                    break;
            }

            // The pager expects InstantiateItem to add the page to the container itself.
            container.JavaCast<ViewPager>().AddView(inflatedView);

            // Returned as the page key, so IsViewFromObject and DestroyItem later receive this
            // same view.
            return inflatedView;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object view)
        {
            // Removes the view that InstantiateItem added for this position.
            container.JavaCast<ViewPager>().RemoveView(view as Android.Views.View);
        }

        public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object obj)
        {
            // Reference equality is enough because the key object is the page view itself.
            return view == obj;
        }

		public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
			// Every page gets an empty title.
			return new Java.Lang.String(string.Empty);
        }

        #endregion
    }
}
