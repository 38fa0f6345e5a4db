/*
 * Edits the traveller's residential address and proof-of-residence document type, then saves them
 * to the server and to local storage. OnInit loads the country list, a fixed list of four document
 * types and the stored traveller into the bound properties, then runs the traveller validator.
 * Country and document commands mark the data as unsaved and revalidate a fresh Traveller built
 * from the current fields. Saving sends an update to the member strategy, then saves the traveller
 * locally, refreshes the cache, corrects requested TFFs and navigates. _traveller must be loaded
 * before any validation or save, because PopulateTravellerChanges reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Api.Exceptions;
using LantaVo.Portable.Common;
using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Models.AccountVerification;
using LantaVo.Portable.Models.Dto;
using LantaVo.Portable.Services;
using LantaVo.Portable.Services.Invoice;
using LantaVo.Portable.Services.Travellers;
using LantaVo.Portable.Services.Validators;
using LantaVo.Portable.Strategies;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.Storage;
using ApiConnectionFailureException = LantaVo.Portable.Api.ApiConnectionFailureException;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;


namespace LantaVo.Portable.Profile
{
	public class ProfilePermanentAddressViewModel : ViewModelBase
	{
		/// <summary>
		/// Keys stored in ProofOfResidenceImageType and matched against DocumentType.Key to find
		/// the display text; they are assigned in the constructor.
		/// </summary>
		private readonly string DOCUMENT_TYPE_GREEN_CARD;
		private readonly string DOCUMENT_TYPE_ID_CARD;
		private readonly string DOCUMENT_TYPE_CONSULAR_REGISTRATION_CARD;
		private readonly string DOCUMENT_TYPE_OTHER;


		private readonly IMarsService _marsService;
		private readonly IOnlineResourceService _onlineResourceService;
		private readonly ITravellerRepository _travellerRepository;
		private readonly ITravellerService _travellerService;
		private readonly ITffStrategy _tffStrategy;
		private readonly ITravellerValidator _travellerValidator;
		private readonly ITravellerAddressValidator _travellerAddressValidator;
		private readonly IMemberStrategy _memberStrategy;
		private readonly IUnsavedDataActionChooser _unsavedDataActionChooser;

		/// <summary>
		/// Set to true by any country or document change and by failed validation, and cleared in
		/// OnInit and by the Delete and Save choices; ChooseUnsavedDataAction prompts only while it
		/// is true.
		/// </summary>
		private bool _shouldShowUnsavedDataChooser;
		/// <summary>
		/// Set to true when the user picks Save in the unsaved-data prompt, and to false on Cancel
		/// or when saving throws; this class never reads it.
		/// </summary>
		private bool _shouldSavePermanentAddress;


		private string _city;
		private IEnumerable<Country> _countries;
		private IEnumerable<DocumentType> _documentTypes;
		private string _countryOfResidence;
		private string _countryOfResidenceKey;
		private string _postalCode;
		private string _state;
		private string _street;
		/// <summary>
		/// Target tab remembered by ChooseUnsavedDataAction and used after a successful save; null
		/// or empty means NavigationService.GoBack.
		/// </summary>
		private string _screenName;
		private Traveller _traveller;
		private string _typeOfDocument;
		private string _typeOfDocumentKey;

		private List<string> _validationResult;



		/// <summary>
		/// The first tuple element becomes the display text and the second the key; revalidating
		/// here updates ValidationResult right away.
		/// </summary>
		private void DocumentChanged((string Item1, string Item2) document)
		{
			TypeOfDocument = document.Item1;
			TypeOfDocumentKey = document.Item2;
			SetUnsavedDataChooser(true);
			ChangesAreValid();
		}

		/// <summary>
		/// The ISO3 code is the key sent on save, and the name is only for display.
		/// </summary>
		private void CountryOfResidenceChanged(Country country)
		{
			CountryOfResidenceKey = country.Iso3AlphaCode;
			CountryOfResidence = country.Name;
			SetUnsavedDataChooser(true);
			ChangesAreValid();
		}


		public IEnumerable<Country> Countries
		{
			get => _countries;
			private set
			{
				_countries = value;
				RaisePropertyChanged(nameof(Countries));
			}
		}

		public IEnumerable<DocumentType> DocumentTypes
		{
			get => _documentTypes;
			private set
			{
				_documentTypes = value;
				RaisePropertyChanged(nameof(DocumentTypes));
			}
		}

		/// <summary>
		/// Unlike the other string setters, this one has no equality check, so it raises
		/// PropertyChanged even when the value is unchanged.
		/// </summary>
		public string CountryOfResidence
		{
			get => _countryOfResidence;
			set
			{
				_countryOfResidence = value;
				RaisePropertyChanged(nameof(CountryOfResidence));
			}
		}

		public string CountryOfResidenceKey
		{
			get => _countryOfResidenceKey;
			set
			{
				if (value == _countryOfResidenceKey)
					return;

				_countryOfResidenceKey = value;
				RaisePropertyChanged(nameof(CountryOfResidenceKey));
			}
		}

		public string Street
		{
			get => _street;
			set
			{
				if (value == _street)
					return;

				_street = value;
				RaisePropertyChanged(nameof(Street));
			}
		}

		public string PostalCode
		{
			get => _postalCode;
			set
			{
				if (value == _postalCode)
					return;

				_postalCode = value;
				RaisePropertyChanged(nameof(PostalCode));
			}
		}

		public string City
		{
			get => _city;
			set
			{
				if (value == _city)
					return;

				_city = value;
				RaisePropertyChanged(nameof(City));
			}
		}

		public string State
		{
			get => _state;
			set
			{
				if (value == _state)
					return;

				_state = value;
				RaisePropertyChanged(nameof(State));
			}
		}

		public string TypeOfDocument
		{
			get => _typeOfDocument;
			set
			{
				if (value == _typeOfDocument)
					return;

				_typeOfDocument = value;
				RaisePropertyChanged(nameof(TypeOfDocument));
			}
		}

		public string TypeOfDocumentKey
		{
			get => _typeOfDocumentKey;
			set
			{
				if (value == _typeOfDocumentKey)
					return;

				_typeOfDocumentKey = value;
				RaisePropertyChanged(nameof(TypeOfDocumentKey));
			}
		}

		public bool ShouldSavePermanentAddress
		{
			get => _shouldSavePermanentAddress;
			set
			{
				_shouldSavePermanentAddress = value;
				RaisePropertyChanged(nameof(ShouldSavePermanentAddress));
			}
		}

		/// <summary>
		/// Read-only for bindings; only the private methods and the chooser callback change the
		/// backing field.
		/// </summary>
		public bool ShouldShowUnsavedDataChooser => _shouldShowUnsavedDataChooser;
		/// <summary>
		/// Loaded from the stored address only when it has an id; it is copied into every snapshot
		/// and into _traveller on save.
		/// </summary>
		public DocumentId? ProofOfResidenceMultimediaId { get; set; }

		public List<string> ValidationResult
		{
			get => _validationResult;
			set
			{
				_validationResult = value;
				RaisePropertyChanged(nameof(ValidationResult));
			}
		}

		/// <summary>
		/// Descriptions of verification reasons with code V_010, joined by "; "; for example,
		/// reasons "A" and "B" give "A; B", and no matches give an empty string.
		/// </summary>
		public string RejectionReasons { get; set; }

		public RelayCommand UpdatePermanentAddress { get; }
		public RelayCommand<string> UnsavedDataActionChooserCommand { get; }
		public RelayCommand<bool> UnsavedDataCommand { get; }
		public RelayCommand<(string DocumentKey, string DocumentType)> DocumentChangedCommand { get; }
		public RelayCommand<Country> CountryOfResidenceChangedCommand { get; }
		public RelayCommand ValidateChangesCommand { get; }

		/// <summary>
		/// Stores the services and wires each command to its private handler; no data is loaded
		/// until OnInit.
		/// </summary>
		public ProfilePermanentAddressViewModel(INavigationService navigationService, ITrackingService trackingService,
			IResourceService resourceService, IDialogService dialogService, IMarsService marsService,
			IOnlineResourceService onlineResourceService, ITravellerRepository travellerRepository,
			ITravellerService travellerService, ITffStrategy tffStrategy, ITravellerValidator travellerValidator,
			ITravellerAddressValidator travellerAddressValidator, IMemberStrategy memberStrategy,
			IUnsavedDataActionChooser unsavedDataActionChooser)
			: base(navigationService, trackingService, resourceService, dialogService)
		{
			DOCUMENT_TYPE_GREEN_CARD = "GREEN_CARD";
			DOCUMENT_TYPE_ID_CARD = "ID_CARD";
			DOCUMENT_TYPE_CONSULAR_REGISTRATION_CARD = "CONSULAR_REGISTRATION_CARD";
			DOCUMENT_TYPE_OTHER = "OTHER";

			_marsService = marsService;
			_onlineResourceService = onlineResourceService;
			_travellerRepository = travellerRepository;
			_travellerService = travellerService;
			_tffStrategy = tffStrategy;
			_travellerValidator = travellerValidator;
			_travellerAddressValidator = travellerAddressValidator;
			_memberStrategy = memberStrategy;
			_unsavedDataActionChooser = unsavedDataActionChooser;

			UnsavedDataActionChooserCommand = new RelayCommand<string>(this, ChooseUnsavedDataAction);
			UnsavedDataCommand = new RelayCommand<bool>(this, SetUnsavedDataChooser);
			DocumentChangedCommand = new RelayCommand<(string DocumentKey, string DocumentType)>(this, document => DocumentChanged(document));
			CountryOfResidenceChangedCommand = new RelayCommand<Country>(this, CountryOfResidenceChanged);
			ValidateChangesCommand = new RelayCommand(this, ValidateChanges);
			UpdatePermanentAddress = new RelayCommand(this, SaveData);
		}

		/// <summary>
		/// The task returned by ShowUploadError is discarded, so callers don't wait for the dialog
		/// to close.
		/// </summary>
		public void ShowUploadAlert() => ShowUploadError();


		/// <summary>
		/// The flag is reset before loading so a revisit starts with no unsaved data;
		/// ValidateTraveller runs after loading so it checks the traveller that was just loaded.
		/// </summary>
		protected override async void OnInit()
		{
			base.OnInit();
			_shouldShowUnsavedDataChooser = false; 

			await DoWorkAsync(InitViewModel);

			ValidateTraveller();
		}

		private async Task InitViewModel()
		{
			try
			{
				// The service pairs have the name as Key and the ISO3 code as Value. Countries
				// holds a deferred Select, so each enumeration builds new Country objects; match
				// countries by code, not by reference.
				Countries = (await _onlineResourceService.GetCountriesOfResidence()).Select(c =>
					new Country
					{
						Iso3AlphaCode = c.Value,
						Name = c.Key
					});

				// Fixed set of four types with localized labels; only their keys are ever
				// persisted.
				DocumentTypes = new DocumentType[]
				{
					new()
					{
						Key = DOCUMENT_TYPE_GREEN_CARD,
						Value = ResourceService.GetString("ProfilePermanentAddressDocTypeGreenCard")
					},
					new()
					{
						Key = DOCUMENT_TYPE_ID_CARD,
						Value = ResourceService.GetString("ProfilePermanentAddressDocTypeIDCard")
					},
					new()
					{
						Key = DOCUMENT_TYPE_CONSULAR_REGISTRATION_CARD,
						Value = ResourceService.GetString("ProfilePermanentAddressDocTypeConsularRegCard")
					},
					new()
					{
						Key = DOCUMENT_TYPE_OTHER,
						Value = ResourceService.GetString("ProfilePermanentAddressDocTypeOther")
					}
				};

				_traveller = _travellerRepository.Load();

				// A stored country code that is missing from the list leaves both the key and the
				// name empty.
				var selectedCountry = Countries.FirstOrDefault(c => c.Iso3AlphaCode == (_traveller.ResidentialAddress?.Country ?? string.Empty));
				CountryOfResidenceKey = selectedCountry?.Iso3AlphaCode ?? string.Empty;
				CountryOfResidence = selectedCountry?.Name ?? string.Empty;
				Street = _traveller.ResidentialAddress?.AddressLine1 ?? string.Empty;
				PostalCode = _traveller.ResidentialAddress?.PostCode ?? string.Empty;
				City = _traveller.ResidentialAddress?.TownCity ?? string.Empty;
				State = _traveller.ResidentialAddress?.StateCounty ?? string.Empty;
				string[] rejectionReasonsArray =  _traveller.Verifications?
					.Where(v => v.Reasons != null)
					.SelectMany(v => v.Reasons)
					.Where(r => r.Code == "V_010")
					.Select(r => r.Description)
					.ToArray();
				RejectionReasons = string.Join("; ", rejectionReasonsArray ?? Array.Empty<string>());

				// An unknown stored key is kept as TypeOfDocumentKey, but its display text becomes
				// empty.
				var documentType = _traveller.ResidentialAddress?.ProofOfResidenceImageType ?? string.Empty;
				TypeOfDocumentKey = documentType;
				TypeOfDocument = DocumentTypes.FirstOrDefault(x => x.Key == documentType)?.Value ?? string.Empty;
				if(_traveller.ResidentialAddress?.ProofOfResidenceMultimediaId is not null)
					ProofOfResidenceMultimediaId = new DocumentId(_traveller.ResidentialAddress.ProofOfResidenceMultimediaId.Value);
			}
			catch (Exception ex)
			{
				// If loading fails, the dialog's after-action goes back, so the user never stays
				// on a half-filled form.
				TrackingService.TrackException(ex);

				await ShowException(ex, NavigationService.GoBack);
			}
		}

		/// <summary>
		/// Async void wrapper so the RelayCommand can start the save; DoWorkAsync runs the actual
		/// work.
		/// </summary>
		private async void SaveData()
		{
			await DoWorkAsync(SavePermanentAddress);
		}

		/// <summary>
		/// Steps run in this order: validate, update the server, fetch verifications, save locally,
		/// refresh the cache, correct TFFs, then navigate. A failed validation returns without
		/// navigating and leaves the errors in ValidationResult. An exception skips every later
		/// step.
		/// </summary>
		private async Task SavePermanentAddress()
		{
			try
			{
				if (!ChangesAreValid())
				{
					return;
				}

				await UpdateTraveller();

				var verifications = await _marsService.GetVerificationsAsync();
				_travellerRepository.Save(_traveller, verifications);

				await _travellerService.UpdateTravellerInCacheAsync(_traveller);
				await CorrectTffIfAvailable();

				NavigateTo(_screenName);
			}
			catch (Exception ex)
			{
				TrackingService.TrackException(ex);
				await ShowException(ex);
				// Resets the save request so the view can ask again after the error dialog.
				ShouldSavePermanentAddress = false;
			}
		}

		/// <summary>
		/// The DTO is built from a fresh snapshot, while the same fields are copied into _traveller
		/// for the repository and cache. _traveller is changed before UpdateMember is awaited, so
		/// if that call throws, the in-memory traveller keeps the edits.
		/// </summary>
		private async Task UpdateTraveller()
		{
			var traveller = PopulateTravellerChanges();

			// A stored traveller with no address gets a new one, so the assignments below always
			// have a target.
			_traveller.ResidentialAddress ??= new ResidentialAddress();

			_traveller.ResidentialAddress.CountryData = new Country { Name = _countryOfResidence, Iso3AlphaCode = _countryOfResidenceKey };
			_traveller.ResidentialAddress.Country = _countryOfResidenceKey;
			_traveller.ResidentialAddress.AddressLine1 = _street;
			_traveller.ResidentialAddress.TownCity = _city;
			_traveller.ResidentialAddress.PostCode = _postalCode;
			_traveller.ResidentialAddress.StateCounty = _state;
			_traveller.ResidentialAddress.ProofOfResidenceMultimediaId = ProofOfResidenceMultimediaId?.Value;
			_traveller.ResidentialAddress.ProofOfResidenceImageType = _typeOfDocumentKey;

			var updateDto = traveller.ToUpdateDto();

			await _memberStrategy.UpdateMember(updateDto);
		}

		/// <summary>
		/// Used by the change handlers and before saving; any error also marks the data as unsaved,
		/// so leaving the screen prompts.
		/// </summary>
		private bool ChangesAreValid()
		{
			List<string> errors = GetErrorsForChanges();
			ValidationResult = errors;

			if (errors.Any())
			{
				_shouldShowUnsavedDataChooser = true;
				return false;
			}

			return true;
		}

		/// <summary>
		/// Validates the snapshot built from the current fields, not the stored _traveller, so
		/// unsaved edits are checked.
		/// </summary>
		private List<string> GetErrorsForChanges()
		{
			Traveller traveller = PopulateTravellerChanges();
			IEnumerable<string> errors = _travellerAddressValidator.ValidateTraveller(traveller);
			return errors.ToList();
		}

		/// <summary>
		/// Same check as ChangesAreValid, but it doesn't touch the unsaved-data flag.
		/// </summary>
		private void ValidateChanges()
		{
			List<string> errors = GetErrorsForChanges();
			ValidationResult = errors;
		}

		/// <summary>
		/// Only IsB2C, TravellerProfileId and Document come from the stored traveller; every other
		/// Traveller member keeps its default, and the address comes entirely from the current
		/// fields.
		/// </summary>
		private Traveller PopulateTravellerChanges()
		{
			var traveller = new Traveller
			{
				IsB2C = _traveller.IsB2C,
				TravellerProfileId = _traveller.TravellerProfileId,
				ResidentialAddress = new ResidentialAddress
				{
					CountryData = new Country { Name = _countryOfResidence, Iso3AlphaCode = _countryOfResidenceKey },
					Country = _countryOfResidenceKey,
					AddressLine1 = _street,
					TownCity = _city,
					PostCode = _postalCode,
					StateCounty = _state,
					ProofOfResidenceMultimediaId = ProofOfResidenceMultimediaId?.Value,
					ProofOfResidenceImageType = _typeOfDocumentKey,
				},
				Document = _traveller.Document,
			};
			return traveller;
		}

		/// <summary>
		/// Forms are corrected one at a time, in the order returned; a failure stops the rest and
		/// reaches the catch in SavePermanentAddress.
		/// </summary>
		private async Task CorrectTffIfAvailable()
		{
			var requestedTffs = await _marsService.GetRequestedTffs(new TravellerId(_traveller.TravellerProfileId));

			foreach (var tff in requestedTffs)
				await _tffStrategy.CorrectForm(tff);
		}

		/// <summary>
		/// Connection failures get the network message; any other exception, typed or not, gets the
		/// API-response message. afterAction runs when the dialog is dismissed.
		/// </summary>
		private async Task ShowException(Exception ex, Action afterAction = null)
		{
			var message = ex switch
			{
				ApiConnectionFailureException => ResourceService.GetString("CommonErrorNetworkError"),
				UnexpectedApiResponseException => ResourceService.GetString("CommonErrorApiResponse"),
				_ => ResourceService.GetString("CommonErrorApiResponse"),
			};

			await DialogService.ShowErrorAsync(message,
				ResourceService.GetString("SignUpStep2ErrorTitle"),
				ResourceService.GetString("CommonLabelOk"),
				afterAction);
		}

		/// <summary>
		/// Uses the full traveller validator on the stored traveller rather than the address
		/// validator on a snapshot; it runs only after init.
		/// </summary>
		private void ValidateTraveller()
		{
			var validationResult = _travellerValidator.Validate(_traveller);

			ValidationResult = validationResult.Errors.ToList();
		}

		public async Task ShowUploadError()
		{
			await DialogService.ShowErrorAsync(ResourceService.GetString("ProfilePermanentAddressProofOfResidenceUploadError"),
			ResourceService.GetString("SignUpStep2ErrorTitle"),
			ResourceService.GetString("CommonLabelOk"));
		}

		/// <summary>
		/// Fire-and-forget: the dialog task is discarded, so this method returns at once.
		/// </summary>
		public void ShowCameraPermissionDeniedAlert()
		{
			_ = DialogService.ShowErrorAsync(ResourceService.GetString("CameraPermissionErrorText"),
				ResourceService.GetString("SignUpStep2ErrorTitle"),
				ResourceService.GetString("CommonLabelOk"));
		}

		/// <summary>
		/// With no unsaved data it navigates straight away. Otherwise Delete drops the flag and
		/// leaves, keeping the edited fields in memory. Save drops the flag and requests a save,
		/// which navigates to _screenName once it succeeds. Cancel forgets the target and stays.
		/// Any other choice throws.
		/// </summary>
		private void ChooseUnsavedDataAction(string screenName)
		{
			_screenName = screenName;

			if (!_shouldShowUnsavedDataChooser)
			{
				NavigateTo(_screenName);
				return;
			}

			_unsavedDataActionChooser.ChooseUnsavedDataAction(src =>
			{
				switch (src)
				{
					case UnsavedDataAction.Delete:
					{
						_shouldShowUnsavedDataChooser = false;
						NavigateTo(_screenName);
						break;
					}
					case UnsavedDataAction.Save:
					{
						_shouldShowUnsavedDataChooser = false;
						ShouldSavePermanentAddress = true;
						break;
					}
					case UnsavedDataAction.Cancel:
					{
						_screenName = null;
						ShouldSavePermanentAddress = false;
						break;
					}
					default:
						throw new ArgumentOutOfRangeException();
				}
			});
		}

		/// <summary>
		/// For example, null or "" goes back one page, and a name such as "Profile" switches to
		/// that tab.
		/// </summary>
		private void NavigateTo(string screenName = null)
		{
			if (string.IsNullOrEmpty(screenName))
				NavigationService.GoBack();
			else
				NavigationService.NavigateToTab(screenName);
		}

		private void SetUnsavedDataChooser(bool shouldShowUnsavedDataChooser)
		{
			_shouldShowUnsavedDataChooser = shouldShowUnsavedDataChooser;
		}
	}
	/// <summary>
	/// Key is the persisted code, and Value is the localized label shown to the user.
	/// </summary>
	public class DocumentType
	{
		public string Key { get; set; }
		public string Value { get; set; }
	}
}
