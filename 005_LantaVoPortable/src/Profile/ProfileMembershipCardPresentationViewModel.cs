/*
 * Backs the membership card screen. Init loads both country lists, fills the card fields and
 * barcode from the cached traveller, and then, if a second service was supplied, downloads the
 * wallet pass. The view must call SetBarcodeWidthAndHeight before init, because the barcode image
 * is generated once during init at the stored size. Country codes are shown by their display names
 * whenever the lists contain them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Profile
{
	public class ProfileMembershipCardPresentationViewModel : ViewModelBase
	{
		readonly ITravellerCache _travellerCache;

		readonly ITrackingService _trackingService;

		readonly ITravellerService _travellerService;

        readonly IBarcodeGenerator _barcodeGenerator;

		readonly IOnlineResourceService _onlineResourceService;

		/// <summary>
		/// Set only by the longer constructor. When it is null, no pass is downloaded and Pass
		/// stays null.
		/// </summary>
		readonly LantaVo.Portable.Services.IMarsService _marsService;

		/// <summary>
		/// Loaded in InitAsync before RefreshTraveller, which needs them for its reverse lookups.
		/// </summary>
		Dictionary<string, string> _countriesOfIssue;
		Dictionary<string, string> _countriesOfResidence;

        /// <summary>
        /// Zero until SetBarcodeWidthAndHeight is called.
        /// </summary>
        int _barcodeHeight;
        int _barcodeWidth;


        protected override string PageName
		{
			get { return TrackingStatics.ScreenName_ProfileMembershipCard; }
		}

		/// <summary>
		/// Asks the wallet service again on every read.
		/// </summary>
		public bool IsPassAlreadyInLibrary { get { return AppleWalletService.IsPassAlreadyInLibrary(); } }

		public IAppleWalletService AppleWalletService { get; }

		string _cardNumber;
		public string CardNumber
		{
			get { return _cardNumber; }
			private set
			{
				_cardNumber = value;
				RaisePropertyChanged(nameof(CardNumber));
			}
		}

		string _firstName;
		public string FirstName
		{
			get { return _firstName; }
			private set
			{
				_firstName = value;
				RaisePropertyChanged(nameof(FirstName));
			}
		}

		string _lastName;
		public string LastName
		{
			get { return _lastName; }
			private set
			{
				_lastName = value;
				RaisePropertyChanged(nameof(LastName));
			}
		}

		string _passportNumber;
		public string PassportNumber
		{
			get { return _passportNumber; }
			private set
			{
				_passportNumber = value;
				RaisePropertyChanged(nameof(PassportNumber));
			}
		}

		string _countryOfResidenceCode;
		public string CountryOfResidenceCode
		{
			get { return _countryOfResidenceCode; }
			private set
			{
				_countryOfResidenceCode = value;
				RaisePropertyChanged(nameof(CountryOfResidenceCode));
			}
		}

		string _countryOfIssueCode;
		public string CountryOfIssueCode
		{
			get { return _countryOfIssueCode; }
			private set
			{
				_countryOfIssueCode = value;
				RaisePropertyChanged(nameof(CountryOfIssueCode));
			}
		}

		/// <summary>
		/// The passport number under the name the card view reads.
		/// </summary>
		public string DocumentNumber => PassportNumber;

		string _barcodeStringValue;
		/// <summary>
		/// The loyalty card id the barcode encodes; null or empty shows no barcode.
		/// </summary>
		public string BarcodeStringValue
		{
			get { return _barcodeStringValue; }
			private set
			{
				_barcodeStringValue = value;
				RaisePropertyChanged(nameof(BarcodeStringValue));
			}
		}

		Stream _pass;
		/// <summary>
		/// The membership card as a wallet pass (.pkpass), or null until it has been downloaded.
		/// </summary>
		public Stream Pass
		{
			get { return _pass; }
			private set
			{
				_pass = value;
				RaisePropertyChanged(nameof(Pass));
			}
		}

		bool _shouldReload;
		/// <summary>
		/// Set once the traveller's details have been read again, so the card is drawn anew.
		/// </summary>
		public bool ShouldReload
		{
			get { return _shouldReload; }
			private set
			{
				_shouldReload = value;
				RaisePropertyChanged(nameof(ShouldReload));
			}
		}

        /// <summary>
        /// Image bytes from the barcode generator for the loyalty card id, at the size set before
        /// init.
        /// </summary>
        byte[] _barcodeImageBytyeArray;
        public byte[] BarcodeImageByteArray
        {
            get { return _barcodeImageBytyeArray; }
            private set
            {
                _barcodeImageBytyeArray = value;
                RaisePropertyChanged(nameof(BarcodeImageByteArray));
            }
        }

        public ProfileMembershipCardPresentationViewModel(ITravellerCache travellerCache, IBarcodeGenerator barcodeGenerator, INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, ITravellerService travellerService, IAppleWalletService appleWalletService, IOnlineResourceService onlineResourceService)
			: base(navigationService, trackingService, resourceService)
		{
            _barcodeGenerator = barcodeGenerator;
			_travellerCache = travellerCache;
			_trackingService = trackingService;
			_travellerService = travellerService;
			AppleWalletService = appleWalletService;
			_onlineResourceService = onlineResourceService;
		}

		public ProfileMembershipCardPresentationViewModel(ITravellerCache travellerCache, IBarcodeGenerator barcodeGenerator, INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, ITravellerService travellerService, IAppleWalletService appleWalletService, IOnlineResourceService onlineResourceService, LantaVo.Portable.Services.IMarsService marsService)
			: this(travellerCache, barcodeGenerator, navigationService, trackingService, resourceService, travellerService, appleWalletService, onlineResourceService)
		{
			_marsService = marsService;
		}

        /// <summary>
        /// Awaits InitAsync, which calls base.OnInit itself.
        /// </summary>
        protected override async void OnInit()
        {
			await InitAsync();
        }

		/// <summary>
		/// The country lists must finish loading before RefreshTraveller uses them. A failed pass
		/// download is tracked and leaves Pass unchanged, so the rest of the card still shows.
		/// </summary>
		public async Task InitAsync()
		{
			base.OnInit();
			_countriesOfIssue = await _onlineResourceService.GetCountriesOfIssue();
			_countriesOfResidence = await _onlineResourceService.GetCountriesOfResidence();
			RefreshTraveller();
			if (_marsService != null)
			{
				try
				{
					Pass = await _marsService.GetProfilePkPass();
				}
				catch (Exception ex)
				{
					_trackingService.TrackException(ex.Message, false, ex);
				}
			}
		}

		/// <summary>
		/// A missing cached traveller leaves every card property, and ShouldReload, as they were.
		/// </summary>
		private void RefreshTraveller()
		{
			var traveller = _travellerCache.Retrieve();
			if (traveller != null)
			{
				CardNumber = traveller.FormattedLoyaltyCardId();
				FirstName = traveller.FirstName;
				LastName = traveller.LastName;
				PassportNumber = traveller.PassportNumber;
				// Shows each country by its display name. If the code is not in the list, the raw
				// code is shown instead. A stored "D" is treated as "DEU" in both the lookup and
				// the fallback, e.g. "D" missing from the list displays "DEU".
				CountryOfIssueCode = _countriesOfIssue.TryGetKeyOrDefault(traveller.CountryOfIssueCode == "D" ? "DEU" : traveller.CountryOfIssueCode, traveller.CountryOfIssueCode == "D" ? "DEU" : traveller.CountryOfIssueCode);
				CountryOfResidenceCode = _countriesOfResidence.TryGetKeyOrDefault(traveller.CountryOfResidenceCode, traveller.CountryOfResidenceCode);
				BarcodeImageByteArray = _barcodeGenerator.Generate(traveller.LoyaltyCardId, _barcodeWidth, _barcodeHeight);
				BarcodeStringValue = traveller.LoyaltyCardId;
				ShouldReload = true;
			}
		}

        /// <summary>
        /// Must be called before InitAsync for the barcode to be generated at this size.
        /// </summary>
        public void SetBarcodeWidthAndHeight(int width, int height)
        {
            _barcodeWidth = width;
            _barcodeHeight = height;
        }
	}
}
