/*
 * Shows a read-only membership card. The screen's name, passport, country and barcode views are
 * filled as a view model resolved from the service locator reports property changes. On resume the
 * activity subscribes first, then passes the barcode size from dimension resources to the view
 * model, and only then runs its init command. This order means values raised during init reach the
 * screen, and the barcode is drawn at the size the activity will later use to build the bitmap.
 * Pause removes the subscriptions, so each resume adds exactly one set of handlers.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Utilities;
using System.ComponentModel;
using CommonServiceLocator;

namespace LantaVo.Droid.Activities.Profile
{
    [Activity]
    public class ProfileMembershipCardActivity : ActivityBase
    {
        #region Fields

        /// <summary>
        /// Resolved once per activity instance and kept across pause/resume, so its state survives
        /// while the activity lives.
        /// </summary>
        private ProfileMembershipCardPresentationViewModel _viewModel;
        /// <summary>
        /// Pixel size read in OnResume. It is used both to tell the view model what to render and
        /// to shape the bitmap built from the returned bytes.
        /// </summary>
        private int _barcodeWidth;
        private int _barcodeHeight;

        /// <summary>
        /// Cached view references, filled lazily by the accessor properties at the end of the
        /// class.
        /// </summary>
        private ImageButton _buttonClose;
        private TextView _textViewName;
        private TextView _textViewPassportNumber;
        private TextView _textViewCountryOfIssue;
        private TextView _textViewCountryOfResidence;
        private ImageView _imageViewBarcode;
        private TextView _textViewCardNumber;

        #endregion

        #region Ctor

        public ProfileMembershipCardActivity()
        {
            _viewModel = ServiceLocator.Current.GetInstance<ProfileMembershipCardPresentationViewModel>();
        }

        #endregion

        #region System methods

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_profile_membership_card);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Subscribe before InitCommand runs so that any PropertyChanged it raises is handled
            // instead of lost.
            RegisterEvents();

            _barcodeWidth = Resources.GetDimensionPixelSize(Resource.Dimension.profile_membership_card_barcode_width);
            _barcodeHeight = Resources.GetDimensionPixelSize(Resource.Dimension.profile_membership_card_barcode_height);
            // Must precede InitCommand so the barcode bytes are produced for the same width and
            // height that UpdateBarcode uses.
            _viewModel.SetBarcodeWidthAndHeight(_barcodeWidth, _barcodeHeight);

            _viewModel.InitCommand.Execute();
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Paired with RegisterEvents in OnResume. Without it, every resume would attach
            // another copy of each handler.
            UnregisterEvents();
        }

        #endregion

        #region Override methods

        protected override void RegisterEvents()
        {
            ButtonClose.Click += ButtonCloseOnClick;

            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            ButtonClose.Click -= ButtonCloseOnClick;
            
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        #endregion

        #region Auxiliary methods

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                // The name label combines both parts, so a change to either one redraws it.
                case nameof(_viewModel.FirstName):
                case nameof(_viewModel.LastName):
                    UpdateLabel(TextViewName, $"{_viewModel.FirstName} {_viewModel.LastName}");
                    break;
                case nameof(_viewModel.PassportNumber):
                    UpdateLabel(TextViewPassportNumber, _viewModel.PassportNumber);
                    break;
                case nameof(_viewModel.CountryOfIssueCode):
                    UpdateLabel(TextViewCountryOfIssue, _viewModel.CountryOfIssueCode);
                    break;
                case nameof(_viewModel.CountryOfResidenceCode):
                    UpdateLabel(TextViewCountryOfResidence, _viewModel.CountryOfResidenceCode);
                    break;
                case nameof(_viewModel.BarcodeImageByteArray):
                    UpdateBarcode(ImageViewBarcode, _viewModel.BarcodeImageByteArray);
                    break;
            }
        }

        /// <summary>
        /// Turns the view model's packed pixel bytes into a bitmap. Each pixel takes four bytes;
        /// the first is skipped and the next three are red, green and blue. Color.Rgb makes each
        /// pixel fully opaque. For example, 8 bytes give 2 pixels, with pixel 1 read from bytes
        /// 5–7. Trailing bytes beyond a multiple of four are dropped by the integer division.
        /// Bitmap.CreateBitmap needs at least width × height colours, so the byte count must match
        /// the size sent to the view model.
        /// </summary>
        private void UpdateBarcode(ImageView imageViewBarcode, byte[] barcodeImageByteArray)
        {
            // No image yet means nothing to draw, and the card number is left untouched as well.
            if (barcodeImageByteArray == null) { return; }

            var argb = barcodeImageByteArray.Length / 4;
            var colorArray = new int[argb];

            for (var i = 0; i < argb; i++)
            {
                var num = 4 * i;
                var r = barcodeImageByteArray[num + 1];
                var g = barcodeImageByteArray[num + 2];
                var b = barcodeImageByteArray[num + 3];

                colorArray[i] = Color.Rgb(r, g, b);
            }

            var barcodeBitmap = Bitmap.CreateBitmap(colorArray, _barcodeWidth, _barcodeHeight, Bitmap.Config.Argb8888);
            imageViewBarcode.SetImageBitmap(barcodeBitmap);
            // The card number is shown only when a barcode arrives, not through its own
            // property-change case.
            TextViewCardNumber.Text = _viewModel.CardNumber;
        }

        private void UpdateLabel(TextView target, String value)
        {
            target.Text = value;
        }

        private void ButtonCloseOnClick(object sender, EventArgs eventArgs)
        {
            // Closing behaves the same as the system back action.
            OnBackPressed();
        }

        #endregion

        #region Child controls accessors

        /// <summary>
        /// Each accessor looks the view up on first use and then reuses it. The lookup only
        /// succeeds after SetContentView in OnCreate.
        /// </summary>
        private ImageButton ButtonClose => _buttonClose ?? (_buttonClose = FindViewById<ImageButton>(Resource.Id.profileMembershipCardButtonClose));
        private TextView TextViewName => _textViewName ?? (_textViewName = FindViewById<TextView>(Resource.Id.textViewName));
        private TextView TextViewPassportNumber => _textViewPassportNumber ?? (_textViewPassportNumber = FindViewById<TextView>(Resource.Id.textViewPassportNumber));
        /// <summary>
        /// The country-of-issue label is bound to the layout id named for registration country.
        /// </summary>
        private TextView TextViewCountryOfIssue => _textViewCountryOfIssue ?? (_textViewCountryOfIssue = FindViewById<TextView>(Resource.Id.textViewCountryOfRegistration));
        private TextView TextViewCountryOfResidence => _textViewCountryOfResidence ?? (_textViewCountryOfResidence = FindViewById<TextView>(Resource.Id.textViewCountryOfResidence));
        private ImageView ImageViewBarcode => _imageViewBarcode ?? (_imageViewBarcode = FindViewById<ImageView>(Resource.Id.profileMembershipBarcodeImageView));
        private TextView TextViewCardNumber => _textViewCardNumber ?? (_textViewCardNumber = FindViewById<TextView>(Resource.Id.profileMembershipCardTextViewCardNumber));

        #endregion
    }
}
