/*
 * Extends the profile form with the nationality, the document and selfie image ids, the text of
 * rejected-image reasons and field validation. LoadTravellerIdentityAsync fills Countries from the
 * online resource service, then reads the stored traveller from the repository, sets the
 * nationality, image ids and rejection texts, clears the unsaved-data flag and raises
 * LoadDocumentScanners. ValidateUpdatedTraveller copies the form fields into a fresh traveller,
 * borrowing the stored traveller's other details, and stores the failing field names in
 * ValidationResults. The unsaved-data flag is set by the view through UnsavedDataCommand and read
 * by ChooseUnsavedDataAction, which either goes back or asks the chooser whether to save, discard
 * or stay. The repository, validator and chooser are set only by the longer constructor; without
 * them these methods return early or simply go back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Common;
using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.AccountVerification;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services.Validators;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;
using OnboardingTravellerService = LantaVo.Portable.Onboarding.ITravellerService;
using TravellerRepository = LantaVo.Portable.Services.Travellers.ITravellerRepository;

namespace LantaVo.Portable.Profile
{
    /// <summary>
    /// The traveller's identity as a profile form edits it: besides the scanned fields of the base, the nationality, the
    /// uploaded document and selfie images, and the names of the fields that fail validation (named as the properties
    /// here, e.g. "FirstName", "DocumentNationality", or "DocumentImages", "Images" and their "...Invalid" forms).
    /// </summary>
    public abstract class ProfileViewModelTraveller : ProfileViewModelBase
    {
        /// <summary>
        /// Reason codes matched against each Reason.Code by JoinRejectionReasons: the first selects
        /// document-image reasons, the second selfie reasons.
        /// </summary>
        private const string DocumentRejectionCode = "V_011";
        private const string SelfieRejectionCode = "V_009";

        private readonly IOnlineResourceService _onlineResourceService;
        private readonly TravellerRepository _travellerRepository;
        private readonly ITravellerIdentityValidator _identityValidator;
        private readonly IUnsavedDataActionChooser _unsavedDataActionChooser;

        private IEnumerable<Country> _countries;
        private string _nationality;
        private string _nationalityKey;
        private DocumentId? _documentMultimediaId;
        private DocumentId? _selfieMultimediaId;
        private List<string> _validationResults = new List<string>();
        private bool _shouldSaveTraveller;
        private bool _hasUnsavedData;

        /// <summary>
        /// Leaves the repository, validator and chooser null; UnsavedDataCommand just stores the
        /// bool the view sends as the unsaved-data flag.
        /// </summary>
        protected ProfileViewModelTraveller(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService, IScannerService scannerService, IPlatformService platformService, IOnlineResourceService onlineResourceService, OnboardingTravellerService travellerService)
            : base(navigationService, trackingService, resourceService, dialogService, scannerService, platformService, onlineResourceService, travellerService)
        {
            _onlineResourceService = onlineResourceService;
            UnsavedDataCommand = new RelayCommand<bool>(this, hasUnsavedData => _hasUnsavedData = hasUnsavedData);
            UnsavedDataActionChooserCommand = new RelayCommand(this, ChooseUnsavedDataAction);
            ValidateUpdatedTravellerCommand = new RelayCommand(this, ValidateUpdatedTraveller);
        }

        /// <summary>
        /// Runs the shorter constructor first, so the commands exist, then adds the three services
        /// the identity methods need.
        /// </summary>
        protected ProfileViewModelTraveller(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService, IScannerService scannerService, IPlatformService platformService, IOnlineResourceService onlineResourceService, OnboardingTravellerService travellerService,
            TravellerRepository travellerRepository, ITravellerIdentityValidator identityValidator, IUnsavedDataActionChooser unsavedDataActionChooser)
            : this(navigationService, trackingService, resourceService, dialogService, scannerService, platformService, onlineResourceService, travellerService)
        {
            _travellerRepository = travellerRepository;
            _identityValidator = identityValidator;
            _unsavedDataActionChooser = unsavedDataActionChooser;
        }

        /// <summary>
        /// Raised once the stored document and selfie ids are known, so the screen loads their images.
        /// </summary>
        public event Action LoadDocumentScanners;

        /// <summary>
        /// The countries a nationality is chosen from.
        /// </summary>
        public IEnumerable<Country> Countries
        {
            get => _countries;
            // Each setter below stores the value and raises PropertyChanged even when the value is
            // unchanged.
            set
            {
                _countries = value;
                RaisePropertyChanged(nameof(Countries));
            }
        }

        public string Nationality
        {
            get => _nationality;
            set
            {
                _nationality = value;
                RaisePropertyChanged(nameof(Nationality));
            }
        }

        /// <summary>
        /// The ISO 3166 alpha-3 code of <see cref="Nationality"/>.
        /// </summary>
        public string NationalityKey
        {
            get => _nationalityKey;
            set
            {
                _nationalityKey = value;
                RaisePropertyChanged(nameof(NationalityKey));
            }
        }

        /// <summary>
        /// The nationality as the traveller's document holds it (its code).
        /// </summary>
        public string DocumentNationality => NationalityKey;

        public DocumentId? DocumentMultimediaId
        {
            get => _documentMultimediaId;
            set
            {
                _documentMultimediaId = value;
                RaisePropertyChanged(nameof(DocumentMultimediaId));
            }
        }

        public DocumentId? SelfieMultimediaId
        {
            get => _selfieMultimediaId;
            set
            {
                _selfieMultimediaId = value;
                RaisePropertyChanged(nameof(SelfieMultimediaId));
            }
        }

        /// <summary>
        /// Why the document images were rejected, e.g. "Blurred; Cut off"; empty when they were not.
        /// </summary>
        public string DocumentRejectionReasons { get; private set; } = string.Empty;

        /// <summary>
        /// Built like DocumentRejectionReasons, but from the traveller's own verifications with the
        /// selfie code.
        /// </summary>
        public string SelfieRejectionReasons { get; private set; } = string.Empty;

        public List<string> ValidationResults
        {
            get => _validationResults;
            // Only replaced as a whole, so bindings are notified when a new list is assigned, not
            // when one is changed in place.
            private set
            {
                _validationResults = value;
                RaisePropertyChanged(nameof(ValidationResults));
            }
        }

        /// <summary>
        /// Set when the user chose to save the unsaved changes; the screen then saves as if Save was tapped.
        /// </summary>
        public bool ShouldSaveTraveller
        {
            get => _shouldSaveTraveller;
            set
            {
                _shouldSaveTraveller = value;
                RaisePropertyChanged(nameof(ShouldSaveTraveller));
            }
        }

        /// <summary>
        /// Backend document type (e.g. "PASSPORT") to its label.
        /// </summary>
        public Dictionary<string, string> DocumentTypeMapping => new Dictionary<string, string>
        {
            { Models.Scanner.DocumentScanResult.Passport, ResourceService.GetString("ProfileDocumentTypePassportItem") },
            { Models.Scanner.DocumentScanResult.IdCard, ResourceService.GetString("ProfileDocumentTypeIdCardItem") },
        };

        /// <summary>
        /// The label of a document type back to its backend value.
        /// </summary>
        public Dictionary<string, string> MapDocumentTypeResourceToBackendValue()
            => DocumentTypeMapping.ToDictionary(entry => entry.Value, entry => entry.Key);

        public RelayCommand<bool> UnsavedDataCommand { get; }
        public RelayCommand UnsavedDataActionChooserCommand { get; }
        public RelayCommand ValidateUpdatedTravellerCommand { get; }

        /// <summary>
        /// The dialog task is discarded, so this returns at once without waiting for the user to
        /// close it.
        /// </summary>
        public void ShowUploadAlert()
        {
            _ = DialogService.ShowErrorAsync(ResourceService.GetString("ProfilePermanentAddressProofOfResidenceUploadError"),
                ResourceService.GetString("SignUpStep2ErrorTitle"),
                ResourceService.GetString("CommonLabelOk"));
        }

        public void ShowCameraPermissionDeniedAlert()
        {
            _ = DialogService.ShowErrorAsync(ResourceService.GetString("CameraPermissionErrorText"),
                ResourceService.GetString("SignUpStep2ErrorTitle"),
                ResourceService.GetString("CommonLabelOk"));
        }

        /// <summary>
        /// Reads the countries and the stored traveller's nationality, images and rejection reasons.
        /// </summary>
        protected async Task LoadTravellerIdentityAsync()
        {
            // Without a repository nothing is loaded, not even Countries.
            if (_travellerRepository == null)
            {
                return;
            }

            var countriesOfResidence = await _onlineResourceService.GetCountriesOfResidence();
            // Each entry's Key becomes the country name and its Value the alpha-3 code; a null
            // result leaves Countries null.
            Countries = countriesOfResidence?.Select(c => new Country { Name = c.Key, Iso3AlphaCode = c.Value }).ToList();

            var traveller = _travellerRepository.Load();
            // With no stored traveller, Countries is set but the other fields keep their values
            // and LoadDocumentScanners is not raised.
            if (traveller == null)
            {
                return;
            }

            NationalityKey = traveller.Document?.Nationality ?? string.Empty;
            // Looks the name up by code; when no country matches, or Countries is null, the name
            // is empty while NationalityKey keeps the code.
            Nationality = Countries?.FirstOrDefault(c => c.Iso3AlphaCode == NationalityKey)?.Name ?? string.Empty;

            // Images without a multimedia id are skipped, so .Value below cannot fail; if none has
            // an id, the previous DocumentMultimediaId is left as it was.
            var documentImage = traveller.Document?.Images?.FirstOrDefault(image => image.MultimediaId.HasValue);
            if (documentImage != null)
            {
                DocumentMultimediaId = new DocumentId(documentImage.MultimediaId.Value);
            }

            // The selfie comes from the traveller's own images, not the document's, and keeps its
            // previous id in the same way.
            var selfie = traveller.Images?.FirstOrDefault(image => image.MultimediaId.HasValue);
            if (selfie != null)
            {
                SelfieMultimediaId = new DocumentId(selfie.MultimediaId.Value);
            }

            // For document verifications whose reasons have codes V_011 "Glare", V_009 "Face" and
            // V_011 "Dark", the document text is "Glare; Dark"; the V_009 reason counts only if it
            // sits on the traveller's own verifications.
            DocumentRejectionReasons = JoinRejectionReasons(traveller.Document?.Verifications, DocumentRejectionCode);
            SelfieRejectionReasons = JoinRejectionReasons(traveller.Verifications, SelfieRejectionCode);
            // Loaded values are not edits, so after loading ChooseUnsavedDataAction goes straight
            // back until the view reports a change.
            _hasUnsavedData = false;

            // Raised last, once both ids are set; with no subscriber nothing happens.
            LoadDocumentScanners?.Invoke();
        }

        /// <summary>
        /// Null verifications give an empty string; verifications with null Reasons are skipped,
        /// and descriptions keep their order.
        /// </summary>
        private static string JoinRejectionReasons(IEnumerable<Verification> verifications, string code)
            => string.Join("; ", verifications?.Where(v => v.Reasons != null).SelectMany(v => v.Reasons)
                                               .Where(r => r.Code == code).Select(r => r.Description) ?? Enumerable.Empty<string>());

        /// <summary>
        /// Checks the edited identity with the stored traveller's other details; ValidationResults names the fields
        /// that fail.
        /// </summary>
        private void ValidateUpdatedTraveller()
        {
            var stored = _travellerRepository?.Load();
            // Returning here leaves the previous ValidationResults in place.
            if (_identityValidator == null || stored == null)
            {
                return;
            }

            // Names, dates, type, number, nationality and image ids come from the form; IsB2C and
            // both verification lists come from the stored traveller, and the issuing country
            // falls back to the stored one. Dates are written as "yyMMdd" with the invariant
            // culture, two digits each for year, month and day.
            var edited = new Models.Travellers.Traveller
            {
                IsB2C = stored.IsB2C,
                FirstName = FirstName,
                LastName = LastName,
                DateOfBirth = DateOfBirth?.ToString("yyMMdd", CultureInfo.InvariantCulture),
                Images = SelfieMultimediaId.HasValue ? new List<Image> { new Image { MultimediaId = (int)SelfieMultimediaId.Value.Value } } : null,
                Verifications = stored.Verifications,
                Document = new Document
                {
                    Type = DocumentType,
                    Number = DocumentNumber,
                    Country = CountriesOfIssue.TryGetValueOrDefault(SelectedCountryOfIssue ?? string.Empty, stored.Document?.Country),
                    Nationality = NationalityKey,
                    ExpiryDate = DocumentExpiryDate?.ToString("yyMMdd", CultureInfo.InvariantCulture),
                    Images = DocumentMultimediaId.HasValue ? new[] { new Image { MultimediaId = (int)DocumentMultimediaId.Value.Value } } : null,
                    Verifications = stored.Document?.Verifications
                }
            };

            // ToList gives a new list, so the property setter raises one change notification per
            // validation.
            ValidationResults = _identityValidator.ValidateTraveller(edited).ToList();
        }

        /// <summary>
        /// Leaving with unsaved changes asks whether to save, discard or stay.
        /// </summary>
        private void ChooseUnsavedDataAction()
        {
            // With no unsaved changes, or no chooser, the screen just goes back.
            if (!_hasUnsavedData || _unsavedDataActionChooser == null)
            {
                NavigationService.GoBack();
                return;
            }

            _unsavedDataActionChooser.ChooseUnsavedDataAction(action =>
            {
                switch (action)
                {
                    // Discard clears the flag first, so a later check does not ask again, then the
                    // screen goes back.
                    case UnsavedDataAction.Delete:
                        _hasUnsavedData = false;
                        NavigationService.GoBack();
                        break;
                    // Save clears the flag and sets ShouldSaveTraveller but does not navigate
                    // itself.
                    case UnsavedDataAction.Save:
                        _hasUnsavedData = false;
                        ShouldSaveTraveller = true;
                        break;
                    // Cancel keeps the unsaved flag, so the next back press asks again.
                    case UnsavedDataAction.Cancel:
                        ShouldSaveTraveller = false;
                        break;
                    // Any other value throws inside the chooser's callback.
                    default:
                        throw new ArgumentOutOfRangeException(nameof(action), action, null);
                }
            });
        }
    }
}
