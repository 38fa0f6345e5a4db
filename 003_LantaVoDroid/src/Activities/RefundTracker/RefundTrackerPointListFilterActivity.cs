/*
 * Filter picker for the refund tracker point list: three buttons choose between all points,
 * customs desks and refund points. The choice is passed to the presentation view model, and then
 * the screen closes. The view model's ActiveFilter decides which button shows the checkmark each
 * time the screen resumes. Click handlers are attached in OnResume and detached in OnPause, and
 * views are looked up lazily through caching properties that only work after SetContentView.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using CommonServiceLocator;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker;
using LantaVo.Droid.Utils;

namespace LantaVo.Droid.Activities.RefundTracker
{
    [Activity(Label = "RefundTrackerPointListFilterActivity")]
    public class RefundTrackerPointListFilterActivity : ActivityBase
    {
        private readonly RefundTrackerPointListPresentationViewModel _viewModel;

        private Android.Widget.Toolbar _toolbar;
        private ImageButton _imageButtonClose;
        private Button _buttonAll;
        private Button _buttonCustoms;
        private Button _buttonRefund;

        public RefundTrackerPointListFilterActivity()
        {
            // Resolved when Android constructs the activity, before OnCreate, so the view model
            // must already be registered with the service locator.
            _viewModel = ServiceLocator.Current.GetInstance<RefundTrackerPointListPresentationViewModel>();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.PopupRefundTrackerPointFilter);

            // The Toolbar property is first read here, after SetContentView, so FindViewById can
            // find the toolbar in the inflated layout.
            Toolbar.Title = Resources.GetString(Resource.String.RefundTrackerPointListFilter_ViewTitle);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Handlers are attached on every resume and detached on every pause, so each += is
            // matched by a -= and no button runs its handler twice.
            RegisterEvents();

            // The checkmark is redrawn from the view model's current filter on every resume.
            UpdateButtons(_viewModel.ActiveFilter);
        }

        protected override void OnPause()
        {
            base.OnPause();

            UnregisterEvents();
        }

        protected override void RegisterEvents()
        {
            ImageButtonClose.Click += ImageButtonCloseOnClick;
            ButtonAll.Click += ButtonAllOnClick;
            ButtonCustoms.Click += ButtonCustomsOnClick;
            ButtonRefund.Click += ButtonRefundOnClick;
        }

        protected override void UnregisterEvents()
        {
            ImageButtonClose.Click -= ImageButtonCloseOnClick;
            ButtonAll.Click -= ButtonAllOnClick;
            ButtonCustoms.Click -= ButtonCustomsOnClick;
            ButtonRefund.Click -= ButtonRefundOnClick;
        }

        /// <summary>
        /// Each choice button works in the same order: it moves the checkmark, passes the matching
        /// CustomsAndRefundPointsFilter value to SetFilterCommand, then calls OnBackPressed to
        /// close this screen.
        /// </summary>
        private void ButtonRefundOnClick(object sender, EventArgs eventArgs)
        {
            ActivateRefund();

            _viewModel.SetFilterCommand.Execute(CustomsAndRefundPointsFilter.RefundPoint);

            OnBackPressed();
        }

        private void ButtonCustomsOnClick(object sender, EventArgs eventArgs)
        {
            ActiveateCustoms();

            _viewModel.SetFilterCommand.Execute(CustomsAndRefundPointsFilter.CustomsDesk);

            OnBackPressed();
        }

        private void ButtonAllOnClick(object sender, EventArgs eventArgs)
        {
            ActivateAll();

            _viewModel.SetFilterCommand.Execute(CustomsAndRefundPointsFilter.All);

            OnBackPressed();
        }

        /// <summary>
        /// Closes without changing the filter.
        /// </summary>
        private void ImageButtonCloseOnClick(object sender, EventArgs eventArgs)
        {
            OnBackPressed();
        }

        /// <summary>
        /// Maps the filter to the button that gets the checkmark; any value outside the three known
        /// members throws ArgumentOutOfRangeException, which would surface from OnResume.
        /// </summary>
        private void UpdateButtons(CustomsAndRefundPointsFilter activeFilter)
        {
            switch (activeFilter)
            {
                case CustomsAndRefundPointsFilter.All:
                    ActivateAll();
                    break;
                case CustomsAndRefundPointsFilter.CustomsDesk:
                    ActiveateCustoms();
                    break;
                case CustomsAndRefundPointsFilter.RefundPoint:
                    ActivateRefund();
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(activeFilter), activeFilter, null);
            }
        }

        /// <summary>
        /// The checkmark goes into the right-hand (third) slot at its intrinsic size, and the other
        /// two buttons have all four slots cleared, so only one button is marked.
        /// </summary>
        private void ActivateRefund()
        {
            ButtonRefund.SetCompoundDrawablesWithIntrinsicBounds(null, null, Resources.GetDrawable(Resource.Drawable.icon_checkmark, Theme), null);
            ButtonCustoms.SetCompoundDrawables(null, null, null, null);
            ButtonAll.SetCompoundDrawables(null, null, null, null);
        }

        private void ActiveateCustoms()
        {
            ButtonCustoms.SetCompoundDrawablesWithIntrinsicBounds(null, null, Resources.GetDrawable(Resource.Drawable.icon_checkmark, Theme), null);
            ButtonRefund.SetCompoundDrawables(null, null, null, null);
            ButtonAll.SetCompoundDrawables(null, null, null, null);
        }

        private void ActivateAll()
        {
            ButtonAll.SetCompoundDrawablesWithIntrinsicBounds(null, null, Resources.GetDrawable(Resource.Drawable.icon_checkmark, Theme), null);
            ButtonCustoms.SetCompoundDrawables(null, null, null, null);
            ButtonRefund.SetCompoundDrawables(null, null, null, null);
        }

        /// <summary>
        /// Each view is looked up on first access and cached; if the lookup returns null, nothing
        /// is cached and the next access searches again.
        /// </summary>
        private Android.Widget.Toolbar Toolbar => _toolbar ?? (_toolbar = FindViewById<Android.Widget.Toolbar>(Resource.Id.toolbar));
        private ImageButton ImageButtonClose => _imageButtonClose ?? (_imageButtonClose = FindViewById<ImageButton>(Resource.Id.imageButtonClose));
        private Button ButtonAll => _buttonAll ?? (_buttonAll = FindViewById<Button>(Resource.Id.buttonWidgetSearchAll));
        private Button ButtonCustoms => _buttonCustoms ?? (_buttonCustoms = FindViewById<Button>(Resource.Id.buttonWidgetSearchCustoms));
        private Button ButtonRefund => _buttonRefund ?? (_buttonRefund = FindViewById<Button>(Resource.Id.buttonWidgetSearchRefund));
    }
}
