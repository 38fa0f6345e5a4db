/*
 * Shows document images for one document type, either as an empty-state card with an icon and scan
 * button or as a horizontally paged strip of images with a page indicator and, in scanner mode,
 * re-upload and delete buttons. CreateLayout builds every subview and embeds them through the
 * read-only pager or the scanner variant chosen by the constructor flag, and
 * CreateLayoutConstraints constrains them the same way. Image bytes come from the view model: each
 * change to its Images property is decoded into UIImages, and the view then switches between the
 * empty and the image state on the main thread. View-model progress events drive a dimmed loading
 * overlay and are re-raised as this view's own events, while results and user actions go to a
 * weakly held delegate, each call posted to the main thread. SubscribeEvents and UnsubscribeEvents
 * attach and detach the same handlers in pairs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using AVFoundation;
using CoreGraphics;
using Cirrious.FluentLayouts.Touch;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.Portable.DocumentScanner;
using LantaVo.Portable.Identifiers;
using UIKit;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.Common.DocumentScanner
{
    /// <summary>
    /// Every subview is a field created once in CreateLayout, but only the scanner mode embeds the
    /// scan button and the re-upload/delete row.
    /// </summary>
    public class DocumentImagePagerView : GenericViewBase<DocumentScannerViewModel>
    {
        /// <summary>
        /// Fixed at construction; selects the pager layout and constraints instead of the scanner
        /// ones and leaves the empty-state card without a tap action.
        /// </summary>
        private readonly bool _isReadonly;
        /// <summary>
        /// Default makes OpenCamera run the view model's scan command; any other value hands
        /// scanning to the delegate through CustomScanInvoked.
        /// </summary>
        private readonly DocumentScanBehaviour _documentScanBehaviour;

        /// <summary>
        /// Current page of the indicator, cast from its native integer; null only while
        /// _pagerIndicator is unset, that is before CreateLayout has run, and OnImageViewTap treats
        /// null as page 0.
        /// </summary>
        public Nullable<int> CurrentImageIndex => (int?)_pagerIndicator?.CurrentPage;
        /// <summary>
        /// Decoded images from the last Images change, in view-model order minus byte arrays that
        /// failed to decode, so its length, not the view model's count, sets the page count; null
        /// until the first Images change.
        /// </summary>
        private UIImage[] _images;

        // Buttons
        private OutlineButton _scanButton;

        /// <summary>
        /// Both containers fill the whole view and are swapped by alpha rather than by Hidden, so
        /// exactly one of them is at alpha 1 after each transition.
        /// </summary>
        private UIView _noImagesContainerView;
        private UIView _imagesContainerView;

        // Images pager logic
        private UILabel _imageCountLabel;

        // ContainerContents
        private UIImageView _noImagesBackgroundImageView;

        private UIButton _reUploadButton;
        private UIButton _deleteImagesButton;
        /// <summary>
        /// Indicator and scroll view are kept in step both ways: scrolling sets CurrentPage through
        /// the scroll delegate, and tapping the indicator scrolls the view in
        /// PagerIndicatorOnValueChanged.
        /// </summary>
        private UIPageControl _pagerIndicator;
        private UIScrollView _scrollView;

        /// <summary>
        /// Horizontal stack inside the scroll view; each page is one arranged subview as wide as
        /// the scroll view, so the content width is the page width times the page count.
        /// </summary>
        private UIStackView _imageStackView;
        private UIView _pagerIndicatorContainer;
        private UIStackView _buttonContainer;

        // Error Container and Content
        private UIView _errorContainer;

        /// <summary>
        /// Lives inside _errorContainer, which stays hidden until SetErrorWithText shows it.
        /// </summary>
        private UILabel _errorLabel;

        // Activity Indicator
        private UIView _loadingIndicatorContainerView;

        /// <summary>
        /// Groups the spinner and its label so the pair is centred as one block inside the dimmed
        /// overlay.
        /// </summary>
        private UIView _loadingIndicatorInnerView;
        private UIActivityIndicatorView _loadingIndicator;
        /// <summary>
        /// Held weakly so this view does not keep its delegate alive; a notification is dropped
        /// once the target has been collected.
        /// </summary>
        public WeakReference<IDocumentImagePagerDelegate> Delegate;
        private UILabel _loadingLabel;

        /// <summary>
        /// When false, the delete button is hidden but still embedded and subscribed.
        /// </summary>
        private bool _canDelete;

        /// <summary>
        /// Raised around InitWithDocumentId and on the view model's DownloadStarted; handlers run
        /// on whichever thread raises it, not necessarily the main thread.
        /// </summary>
        public event EventHandler ImageDownloadBegin;

        public event EventHandler ImageDownloadFinished;

        public event EventHandler ImageUploadBegin;

        public event EventHandler ImageUploadFinished;

        /// <summary>
        /// The assignments must come before CreateLayout: the document type chooses the empty-state
        /// icon and scan button text, and the flags choose the layout and the delete button's
        /// visibility. A document type that neither switch lists makes construction throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public DocumentImagePagerView(
            ScanDocumentType scanDocumentType,
            bool isReadonly = false,
            bool canDelete = true,
            DocumentScanBehaviour documentScanBehaviour = DocumentScanBehaviour.Default)
            : base(false)
        {
            ViewModel.DocumentType = scanDocumentType;
            _isReadonly = isReadonly;
            _documentScanBehaviour = documentScanBehaviour;
            _canDelete = canDelete;
            CreateLayout();
        }

        /// <summary>
        /// Runs the scan command directly, without the camera-permission check or the
        /// custom-behaviour branch that OpenCamera applies.
        /// </summary>
        public void StartScanning()
        {
            ViewModel.ScanCommand.ExecuteAndTrack(null, nameof(StartScanning));
        }

        /// <summary>
        /// Hands the byte arrays to the view model; a resulting Images change reaches the UI
        /// through ViewModelOnPropertyChanged.
        /// </summary>
        public void SetSelectedImages(IEnumerable<byte[]> images)
        {
            ViewModel.SetSelectedImagesIfAny(images);
        }

        #region BaseLayout

        /// <summary>
        /// Main Layout Operations for CreateLayout()
        /// </summary>
        protected override void CreateLayout()
        {
            BackgroundColor = UIColor.White;

            this
                .WithAutoLayoutEnabled()
                .WithBorder(
                    UIColor.White,
                    0,
                    8);

            // In read-only mode the card has no tap action; otherwise a tap anywhere on it runs
            // the scan command directly, unlike the scan button, which goes through OpenCamera.
            _noImagesContainerView = _isReadonly ?
            new DashedBorderedView()
                    .WithAutoLayoutEnabled()
                    .WithBackground(UIColor.White)
                : new DashedBorderedView()
                    .WithAutoLayoutEnabled()
                    .WithBackground(UIColor.White)
                    .WithTapAction(() =>
                    {
                        ViewModel.ScanCommand.ExecuteAndTrack(null, nameof(CreateLayout));
                    });

            // No Images Container content
            _noImagesBackgroundImageView = new UIImageView()
                .WithImage(GetImageByDocumentType())
                .WithAutoLayoutEnabled();

            // The resource key for the button text is picked per document type by
            // GetScanButtonLanguageKey.
            _scanButton = new OutlineButton(
                    ResourceService,
                    GetScanButtonLanguageKey(),
                    null,
                    Fonts.Regular_14)
                .WithAutoLayoutEnabled();
            _scanButton.CornerRadius = 20;

            // Image Container
            _imagesContainerView = new UIView()
                .WithAutoLayoutEnabled()
                .WithBackground(UIColor.White)
                .WithTapGuestureRecognizer(OnImageViewTap)
                .WithBorder(
                    UIColor.Clear,
                    0,
                    8);

            // Image Pager
            _pagerIndicator = new UIPageControl()
                .WithIndicatorColors(Colors.PagerIndicatorCurrentPageColor, Colors.PagerIndicatorNormalPageColor)
                .WithAutoLayoutEnabled();

            // Buttons
            _reUploadButton = new PrimaryBorderlessClearImageButton(ResourceService, "DocumentScanReUploadDocument", Statics.Icons.IconRefresh)
                .WithAutoLayoutEnabled();

            _deleteImagesButton = new DestructiveBorderlessClearImageButton(ResourceService, "DocumentScanDeleteDocument")
                .WithAutoLayoutEnabled();
            // Hidden rather than left out, so the button keeps its place in the stack and its
            // event handler.
            _deleteImagesButton.Hidden = _canDelete == false;

            // Derives the page from the horizontal offset, rounding down: with a 375-point-wide
            // frame an offset of 750 gives page 2 and a mid-swipe offset of 500 gives page 1.
            // Setting CurrentPage in code does not send ValueChanged, so this does not loop back
            // into PagerIndicatorOnValueChanged.
            _scrollView = new UIScrollView
                {
                    Delegate = new ScrollViewPagerDelegate(scrollView =>
                    {
                        var newVerticalLocation = (int)Math.Floor(_scrollView.ContentOffset.X / _scrollView.Frame.Size.Width);
                        _pagerIndicator.CurrentPage = newVerticalLocation;
                    }),
                }
                .WithPaging()
                .WithAutoLayoutEnabled();

            // The count label is the stack's only arranged subview until images arrive;
            // TransitionViewToDisplayImages removes it along with any older pages.
            _imageStackView = new UIStackView()
                .WithHorizontalAxis()
                .WithAutoLayoutEnabled();

            // Labels
            _imageCountLabel = new UILabel {Text = string.Empty}
                .WithAutoLayoutEnabled();

            _imageStackView.AddArrangedSubview(_imageCountLabel);

            _pagerIndicatorContainer = new UIView().WithAutoLayoutEnabled();
            // Re-upload and delete share the row in equal widths.
            _buttonContainer = new UIStackView().WithEqualHorizontalFill().WithAutoLayoutEnabled();

            // Starts hidden; its position depends on the mode's constraints.
            _errorContainer = new UIView()
                .WithAutoLayoutEnabled()
                .WithCornerRadius(5)
                .WithBackground(Colors.ErrorContainerRed);
            _errorContainer.Hidden = true;

            _errorLabel = new UILabel()
                .WithAutoLayoutEnabled()
                .WithFont(Fonts.Regular_12)
                .WithTextColor(UIColor.Black)
                .WithMultiline();

            _errorLabel.Text = "The document cannot be read or is blurry. Please select another one and reupload it.";

            _errorLabel.SizeToFit();

            // Overlay starts fully transparent; ShowSpinner and HideSpinner fade it in and out.
            _loadingIndicatorContainerView = new UIView()
                .WithAutoLayoutEnabled()
                .WithBackground(UIColor.Black.ColorWithAlpha(0.6f))
                .WithAlpha(0)
                .WithCornerRadius(6);

            _loadingIndicatorInnerView = new UIView()
                .WithAutoLayoutEnabled();

            _loadingIndicator = new UIActivityIndicatorView(UIActivityIndicatorViewStyle.Large)
                .WithAutoLayoutEnabled();
            _loadingIndicator.Color = UIColor.White;

            _loadingLabel = new UILabel()
                .WithText(ResourceService.GetString("DocumentImagePagerLoadingImages"))
                .WithTextColor(UIColor.White)
                .WithFont(Fonts.Semibold_16)
                .WithAutoLayoutEnabled();

            // Only the embedding differs by mode; the shared subviews above are created for both.
            if (_isReadonly)
            {
                CreateLayoutForPager();
            }
            else
            {
                CreateLayoutForScanner();
            }

            // Every instance starts in the empty state until an Images change arrives.
            TransitionViewToNoImages();

            // Called last so every subview exists and is embedded before the base class continues.
            base.CreateLayout();
        }

        /// <summary>
        /// Read-only hierarchy: the card holds only the icon, and the images container holds the
        /// scroll view and indicator with no button row.
        /// </summary>
        private void CreateLayoutForPager()
        {
            // Embed each view in sequence
            this
                .EmbedSubviews(
                    _noImagesContainerView.EmbedSubviews(
                            _noImagesBackgroundImageView),
                    _imagesContainerView.EmbedSubviews(
                        _scrollView.EmbedSubviews(_imageStackView),
                        _pagerIndicatorContainer.EmbedSubviews(_pagerIndicator)),
                    _loadingIndicatorContainerView.EmbedSubviews(
                        _loadingIndicatorInnerView.EmbedSubviews(_loadingIndicator, _loadingLabel)),
                    _errorContainer.EmbedSubviews(_errorLabel));
        }

        /// <summary>
        /// Scanner hierarchy: the card also holds the scan button, and the images container gains
        /// the row with re-upload and delete buttons.
        /// </summary>
        private void CreateLayoutForScanner()
        {
            // Embed each view in sequence
            this
                .EmbedSubviews(
                    _noImagesContainerView.EmbedSubviews(
                        _noImagesBackgroundImageView,
                        _scanButton),
                    _imagesContainerView.EmbedSubviews(
                        _scrollView.EmbedSubviews(_imageStackView),
                        _pagerIndicatorContainer.EmbedSubviews(_pagerIndicator),
                        _buttonContainer.EmbedSubviews(_reUploadButton, _deleteImagesButton)),
                    _loadingIndicatorContainerView.EmbedSubviews(
                        _loadingIndicatorInnerView.EmbedSubviews(_loadingIndicator, _loadingLabel)),
                    _errorContainer.EmbedSubviews(_errorLabel));
        }

        /// <summary>
        /// Sets Layout Constraints for CreateLayout()
        /// </summary>
        protected override void CreateLayoutConstraints()
        {
            // Both content containers and the overlay fill the whole view, so alpha alone decides
            // which is seen; the indicator fills its container with no padding.
            this.AddConstraints(
            // Main Container
            _noImagesContainerView.FullSizeOf(this),
            _imagesContainerView.FullSizeOf(this),
            _loadingIndicatorContainerView.FullSizeOf(this),
            _pagerIndicator.FullSizeOf(_pagerIndicatorContainer, padding: 0));

            if (_isReadonly)
            {
                CreateLayoutConstraintsForPager();
            }
            else
            {
                CreateLayoutConstraintsForScanner();
            }
        }

        /// <summary>
        /// Read-only constraints use a 120-point scroll view and no buttons; the error box is
        /// pinned below this view's bottom edge with 8-point side insets from the card, so it lies
        /// outside the view's own bounds.
        /// </summary>
        private void CreateLayoutConstraintsForPager()
        {
            this.AddConstraints(
                _noImagesBackgroundImageView.AtTopOf(_noImagesContainerView, 26),
                _noImagesBackgroundImageView.AtLeadingOf(_noImagesContainerView, 16),
                _noImagesBackgroundImageView.AtTrailingOf(_noImagesContainerView, 16),

                _scrollView.AtTopOf(_imagesContainerView, 16),
                _scrollView.AtLeadingOf(_imagesContainerView),
                _scrollView.AtTrailingOf(_imagesContainerView),
                _scrollView.Height().EqualTo(120),

                _imageStackView.AtTopOf(_scrollView),
                _imageStackView.AtBottomOf(_scrollView),
                _imageStackView.AtLeadingOf(_scrollView),
                _imageStackView.AtTrailingOf(_scrollView),

                _imageStackView.WithSameHeight(_scrollView),
                _imageCountLabel.WithSameWidth(_scrollView),

                _pagerIndicatorContainer.Below(_scrollView),
                _pagerIndicatorContainer.AtLeadingOf(_imagesContainerView),
                _pagerIndicatorContainer.AtTrailingOf(_imagesContainerView),

                _loadingIndicatorInnerView.WithSameCenterX(_loadingIndicatorContainerView),
                _loadingIndicatorInnerView.WithSameCenterY(_loadingIndicatorContainerView),
                _loadingIndicator.AtTopOf(_loadingIndicatorInnerView),
                _loadingIndicator.AtLeadingOf(_loadingIndicatorInnerView),
                _loadingIndicator.AtBottomOf(_loadingIndicatorInnerView),

                _loadingLabel.Leading().EqualTo(12).TrailingMarginOf(_loadingIndicator),
                _loadingLabel.AtTopOf(_loadingIndicatorInnerView),
                _loadingLabel.AtTrailingOf(_loadingIndicatorInnerView),
                _loadingLabel.AtBottomOf(_loadingIndicatorInnerView),

                _errorContainer.Below(this, 0),
                _errorContainer.AtLeadingOf(_noImagesContainerView, 8),
                _errorContainer.AtTrailingOf(_noImagesContainerView, 8),

                _errorLabel.AtTopOf(_errorContainer, 8),
                _errorLabel.AtLeadingOf(_errorContainer, 16),
                _errorLabel.AtBottomOf(_errorContainer, 8),
                _errorLabel.AtTrailingOf(_errorContainer, 16)
            );
        }

        /// <summary>
        /// Scanner constraints use a 140-point scroll view, put the button row under the indicator
        /// and the error box under the row, and pin the error box to the bottom of the images
        /// container.
        /// </summary>
        private void CreateLayoutConstraintsForScanner()
        {
            // Passport leaves 20 points between icon and scan button, every other type 40; with
            // the button 40 high and pinned 16 above the bottom, the card's height follows from
            // icon, gap and button.
            var buttonYMargin = ViewModel.DocumentType == ScanDocumentType.Passport ? 20 : 40;
            this.AddConstraints(
                _noImagesBackgroundImageView.AtTopOf(_noImagesContainerView, 34),
                _noImagesBackgroundImageView.AtLeadingOf(_noImagesContainerView, 16),
                _noImagesBackgroundImageView.AtTrailingOf(_noImagesContainerView, 16),

                _scanButton.Below(_noImagesBackgroundImageView, buttonYMargin),
                _scanButton.AtLeadingOf(this, 60),
                _scanButton.AtTrailingOf(this, 60),
                _scanButton.Height().EqualTo(40),
                _scanButton.AtBottomOf(this, 16),

                _scrollView.AtTopOf(_imagesContainerView, 16),
                _scrollView.AtLeadingOf(_imagesContainerView),
                _scrollView.AtTrailingOf(_imagesContainerView),
                _scrollView.Height().EqualTo(140),

                _imageStackView.AtTopOf(_scrollView),
                _imageStackView.AtBottomOf(_scrollView),
                _imageStackView.AtLeadingOf(_scrollView),
                _imageStackView.AtTrailingOf(_scrollView),

                _imageStackView.WithSameHeight(_scrollView),
                _imageCountLabel.WithSameWidth(_scrollView),

                _pagerIndicatorContainer.Below(_scrollView),
                _pagerIndicatorContainer.AtLeadingOf(_imagesContainerView),
                _pagerIndicatorContainer.AtTrailingOf(_imagesContainerView),

                _buttonContainer.Below(_pagerIndicatorContainer),
                _buttonContainer.AtLeadingOf(_imagesContainerView),
                _buttonContainer.AtTrailingOf(_imagesContainerView),

                _loadingIndicatorInnerView.WithSameCenterX(_loadingIndicatorContainerView),
                _loadingIndicatorInnerView.WithSameCenterY(_loadingIndicatorContainerView),
                _loadingIndicator.AtTopOf(_loadingIndicatorInnerView),
                _loadingIndicator.AtLeadingOf(_loadingIndicatorInnerView),
                _loadingIndicator.AtBottomOf(_loadingIndicatorInnerView),

                _loadingLabel.Leading().EqualTo(12).TrailingMarginOf(_loadingIndicator),
                _loadingLabel.AtTopOf(_loadingIndicatorInnerView),
                _loadingLabel.AtTrailingOf(_loadingIndicatorInnerView),
                _loadingLabel.AtBottomOf(_loadingIndicatorInnerView),

                _errorContainer.Below(_buttonContainer),
                _errorContainer.AtLeadingOf(_noImagesContainerView),
                _errorContainer.AtTrailingOf(_noImagesContainerView),
                _errorContainer.AtBottomOf(_imagesContainerView)
            );
        }

        #endregion

        /// <summary>
        /// Raises ImageDownloadBegin before loading and ImageDownloadFinished in finally, so the
        /// pair stays balanced even when loading throws; the exception still reaches the caller.
        /// </summary>
        public async Task InitWithDocumentId(DocumentId? documentId)
        {
            try
            {
                OnImageDownloadBegin();
                await ViewModel.InitWithDocumentId(documentId);
            }
            finally
            {
                OnImageDownloadFinished();
            }
        }

        /// <summary>
        /// Each subscription here has a matching removal in UnsubscribeEvents; adding a handler to
        /// only one side leaves it attached after unsubscribing or doubles it on resubscribing.
        /// </summary>
        public override void SubscribeEvents()
        {
            base.SubscribeEvents();

            // ViewModel
            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;

            _scanButton.TouchUpInside += ScanButtonOnTouchUpInside;
            _reUploadButton.TouchUpInside += ReUploadButtonOnTouchUpInside;
            _deleteImagesButton.TouchUpInside += DeleteImagesButtonOnTouchUpInside;
            _pagerIndicator.ValueChanged += PagerIndicatorOnValueChanged;
            ViewModel.ProcessingStarted += ViewModelOnProcessingStarted;
            ViewModel.ProcessingFinished += ViewModelOnProcessingFinished;
            ViewModel.UploadStarted += ViewModelOnUploadStarted;
            ViewModel.UploadFinished += ViewModelOnUploadFinished;
            ViewModel.UploadFailed += ViewModelOnUploadFailed;
            ViewModel.UnexpectedExceptionOccurred += ViewModelOnUnexpectedExceptionOccurred;
            ViewModel.DownloadStarted += ViewModelOnDownloadStarted;
            ViewModel.DownloadFinished += ViewModelOnDownloadFinished;
        }

        public override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            // ViewModel
            ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;

            _scanButton.TouchUpInside -= ScanButtonOnTouchUpInside;
            _reUploadButton.TouchUpInside -= ReUploadButtonOnTouchUpInside;
            _deleteImagesButton.TouchUpInside -= DeleteImagesButtonOnTouchUpInside;
            _pagerIndicator.ValueChanged -= PagerIndicatorOnValueChanged;
            ViewModel.ProcessingStarted -= ViewModelOnProcessingStarted;
            ViewModel.ProcessingFinished -= ViewModelOnProcessingFinished;
            ViewModel.UploadStarted -= ViewModelOnUploadStarted;
            ViewModel.UploadFinished -= ViewModelOnUploadFinished;
            ViewModel.UploadFailed -= ViewModelOnUploadFailed;
            ViewModel.UnexpectedExceptionOccurred -= ViewModelOnUnexpectedExceptionOccurred;
            ViewModel.DownloadStarted -= ViewModelOnDownloadStarted;
            ViewModel.DownloadFinished -= ViewModelOnDownloadFinished;
        }

        #region PrivateMethods

        /// <summary>
        /// Document, proof of residence and invoice share one icon. Any other unlisted type throws,
        /// and since this runs inside CreateLayout, that aborts construction.
        /// </summary>
        private UIImage GetImageByDocumentType()
        {
            switch (ViewModel.DocumentType)
            {
                case ScanDocumentType.Passport:
                    return Statics.Icons.ScanPassport;
                case ScanDocumentType.Document:
                case ScanDocumentType.ProofOfResidence:
                case ScanDocumentType.Invoice:
                    return Statics.Icons.AddDocument;
                case ScanDocumentType.Selfie:
                    return Statics.Icons.TakeSelfie;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Uses the same grouping of types as GetImageByDocumentType, so both switches must list
        /// the same types.
        /// </summary>
        private string GetScanButtonLanguageKey()
        {
            switch (ViewModel.DocumentType)
            {
                case ScanDocumentType.Passport:
                    return "MobileRefundingStartVerificationId";
                case ScanDocumentType.Document:
                case ScanDocumentType.ProofOfResidence:
                case ScanDocumentType.Invoice:
                    return "DocumentScanUploadDocument";
                case ScanDocumentType.Selfie:
                    return "ProfileIdentityInformationTakeSelfie";
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion

        #region ViewModel Events

        /// <summary>
        /// Processing only toggles the overlay and raises none of this view's events.
        /// </summary>
        private void ViewModelOnProcessingStarted(object sender, EventArgs e)
        {
            ShowSpinner();
        }

        private void ViewModelOnProcessingFinished(object sender, EventArgs e)
        {
            HideSpinner();
        }

        /// <summary>
        /// Hides the overlay before passing the exception to the delegate, so this failure path
        /// does not leave the spinner running.
        /// </summary>
        private void ViewModelOnUnexpectedExceptionOccurred(object sender, Exception e)
        {
            HideSpinner();
            OnUnexpectedExceptionOccurred(e);
        }

        private void ViewModelOnDownloadFinished(object sender, EventArgs e)
        {
            HideSpinner();
            OnImageDownloadFinished();
        }

        /// <summary>
        /// Download and upload starts each show the overlay and raise the matching public event;
        /// the finish handlers hide it and raise the counterpart.
        /// </summary>
        private void ViewModelOnDownloadStarted(object sender, EventArgs e)
        {
            ShowSpinner();
            OnImageDownloadBegin();
        }

        private void ViewModelOnUploadFinished(object sender, EventArgs e)
        {
            HideSpinner();
            OnImageUploadFinished();
        }

        private void ViewModelOnUploadStarted(object sender, EventArgs e)
        {
            ShowSpinner();
            OnImageUploadBegin();
        }

        /// <summary>
        /// A failed upload hides the overlay but raises no ImageUploadFinished; only the delegate
        /// hears of it.
        /// </summary>
        private void ViewModelOnUploadFailed(object sender, EventArgs e)
        {
            HideSpinner();
            OnDocumentsFailedToUpload();
        }

        #endregion

        #region Buttons Events

        private void ScanButtonOnTouchUpInside(object sender, EventArgs e)
        {
            OpenCamera();
        }

        /// <summary>
        /// Only an explicit Denied status stops here and is reported to the delegate; any other
        /// status, including not yet determined or restricted, goes on to scanning.
        /// </summary>
        private void OpenCamera()
        {
            if (AVCaptureDevice.GetAuthorizationStatus(AVAuthorizationMediaType.Video) == AVAuthorizationStatus.Denied)
            {
                OnCameraPermissionDenied();
                return;
            }

            if(_documentScanBehaviour == DocumentScanBehaviour.Default)
            {
                ViewModel.ScanCommand.ExecuteAndTrack(null, nameof(OpenCamera));
                return;
            }
            OnScanCustom();
        }

        /// <summary>
        /// Re-upload takes the same route as the scan button, permission check included.
        /// </summary>
        private void ReUploadButtonOnTouchUpInside(object sender, EventArgs e)
        {
            OpenCamera();
        }

        /// <summary>
        /// The delete command runs first and the delegate is notified afterwards in every case; the
        /// view itself changes only if the view model then raises an Images change.
        /// </summary>
        private void DeleteImagesButtonOnTouchUpInside(object sender, EventArgs e)
        {
            ViewModel.DeleteImagesCommand.ExecuteAndTrack(null, nameof(DeleteImagesButtonOnTouchUpInside));
            OnDocumentsDeleted();
        }

        /// <summary>
        /// Scrolls to the chosen page by shifting the scroll view's own frame by whole widths: page
        /// 2 with a 375-point width gives X = 750 and Y = 0.
        /// </summary>
        private void PagerIndicatorOnValueChanged(object sender, EventArgs e)
        {
            var frame = _scrollView.Frame;
            frame.X = frame.Size.Width * _pagerIndicator.CurrentPage;
            frame.Y = 0;
            _scrollView.ScrollRectToVisible(frame, true);
        }

        #endregion

        #region ViewModelEvents

        /// <summary>
        /// Images triggers decoding and a state switch, DocumentId and DocumentScanResult go to the
        /// delegate, and any other property name is ignored.
        /// </summary>
        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ViewModel.Images):
                    MapToUiImages();
                    TransitionView();
                    return;
                case nameof(ViewModel.DocumentId):
                    OnDocumentsUploaded(ViewModel.DocumentId);
                    return;
                case nameof(ViewModel.DocumentScanResult):
                    OnDocumentScannedWithResult(ViewModel.DocumentScanResult);
                    return;
            }
        }

        /// <summary>
        /// The result is captured in the closure, so the delegate gets the value read when the
        /// property changed, even if it changes again before the main thread runs.
        /// </summary>
        private void OnDocumentScannedWithResult(LantaVo.Portable.Models.Scanner.DocumentScanResult scanResult)
        {
            if(Delegate.TryGetTarget(out var del))
            {
                InvokeOnMainThread(()=> del.DocumentScannedWithResult(scanResult));
            }
        }

        /// <summary>
        /// Mapping from shared byte[] collection to native UIImage array.
        /// </summary>
        private void MapToUiImages()
        {
            // Byte arrays UIImage cannot decode yield null and are dropped, so three arrays with
            // one corrupt give two pages. This runs on the thread that raised PropertyChanged;
            // only the view switch is posted to the main thread.
            _images = ViewModel
                .Images
                .Select(byteData => UIImage.LoadFromData(NSData.FromArray(byteData)))
                .Where(x => x != null)
                .ToArray();
        }

        #endregion

        #region AnimatedTransitionsTasks

        /// <summary>
        /// A non-empty decoded set shows the pages; null or empty falls back to the empty state.
        /// Both switches touch views, so each is posted to the main thread.
        /// </summary>
        private void TransitionView()
        {
            if (_images != null && _images.Any())
            {
                InvokeOnMainThread(TransitionViewToDisplayImages);
                return;
            }

            InvokeOnMainThread(TransitionViewToNoImages);
        }


        /// <summary>
        /// Rebuilds every page from scratch: all arranged subviews, the initial count label
        /// included, are removed before new pages are added.
        /// </summary>
        private void TransitionViewToDisplayImages()
        {
            foreach (var view in _imageStackView.ArrangedSubviews)
            {
                view.RemoveFromSuperview();
            }

            _images
                .Select(MakeImageView)
                .ToList()
                .ForEach(view =>
                {
                    // Each page is as wide as the scroll view, so one paging step moves exactly
                    // one image.
                    _imageStackView.AddArrangedSubview(view);
                    this.AddConstraints(view.WithSameWidth(_scrollView));
                });

            // Page count equals the decoded image count and the indicator returns to the first
            // page.
            _pagerIndicator.Pages = _images.Length;
            _pagerIndicator.CurrentPage = 0;

            // default is zero here, so the card turns invisible while the images container becomes
            // fully visible.
            _noImagesContainerView.Alpha = default;
            _imagesContainerView.Alpha = 1;
        }

        private void TransitionViewToNoImages()
        {
            _noImagesContainerView.Alpha = 1;
            _imagesContainerView.Alpha = default;
        }

        /// <summary>
        /// Builds one page in two layers: the outer view is the page, and the inner one takes 90%
        /// of its width and its full height, centred, leaving a margin between neighbouring pages.
        /// The image is centred in the inner view with its own aspect ratio, for example 1200 by
        /// 800 gives 1.5, while selfies are forced square at 1.0.
        /// </summary>
        private UIView MakeImageView(UIImage image)
        {
            var containerView = new UIView().WithAutoLayoutEnabled();
            var imageContianerView = new UIView().WithAutoLayoutEnabled();
            var imageView = CreateImageView(image);

            imageContianerView.EmbedSubviews(imageView);

            imageContianerView.AddConstraints(
                imageView.WithSameCenterX(imageContianerView),
                imageView.WithSameCenterY(imageContianerView),
                imageView.WithSameWidthOrLess(imageContianerView),
                imageView.WithSameHeightOrLess(imageContianerView),
                imageView.WithAspectRatio(ViewModel.DocumentType == ScanDocumentType.Selfie ? 1f : image.Size.Width / image.Size.Height));

            containerView.EmbedSubviews(imageContianerView);

            containerView.AddConstraints(
                imageContianerView.WithSameWidth(containerView).WithMultiplier(0.9f),
                imageContianerView.WithSameHeight(containerView),
                imageContianerView.WithSameCenterX(containerView),
                imageContianerView.WithSameCenterY(containerView)
            );

            return containerView;
        }

        /// <summary>
        /// Selfies get a round view with aspect-fill scaling; every other type gets a plain image
        /// view with a black border and aspect-fit scaling, so the whole document stays visible.
        /// </summary>
        private UIImageView CreateImageView(UIImage image)
        {
            var imageView = ViewModel.DocumentType == ScanDocumentType.Selfie
                ? new RoundImageView()
                    .WithImage(image)
                    .WithClipToBounds()
                    .WithAutoLayoutEnabled()
                    .WithContentMode(UIViewContentMode.ScaleAspectFill)
                : new UIImageView()
                    .WithImage(image)
                    .WithClipToBounds()
                    .WithAutoLayoutEnabled()
                    .WithBorder(
                        UIColor.Black,
                        2,
                        6)
                    .WithContentMode(UIViewContentMode.ScaleAspectFit);
            return imageView;
        }

        /// <summary>
        /// Like the other delegate notifiers, does nothing when the weak target is gone and
        /// otherwise calls the delegate on the main thread.
        /// </summary>
        private void OnDocumentsFailedToUpload()
        {
            if(Delegate.TryGetTarget(out var del))
            {
                InvokeOnMainThread(()=> del.DocumentsFailedToUpload());
            }
        }

        /// <summary>
        /// Falls back to page 0 and stops when the index is past the end: with 3 images, index 3
        /// gives 3 &lt; 4 and returns, while index 2 gives 3 &lt; 3 and continues. The bytes sent
        /// on are re-encoded from the decoded UIImage rather than the view model's original arrays.
        /// </summary>
        private void OnImageViewTap()
        {
            var imageIndex = CurrentImageIndex ?? 0;
            if ((_images.Length) < imageIndex + 1)
            {
                return;
            }

            ViewModel.OnImageViewTap(
                _images[imageIndex].ConvertToByteArray());
        }

        /// <summary>
        /// Passes this view's document type alongside the id.
        /// </summary>
        private void OnDocumentsUploaded(DocumentId? viewModelDocumentId)
        {
            if (Delegate.TryGetTarget(out var del))
            {
                InvokeOnMainThread(()=> del.DocumentsUploaded(viewModelDocumentId, ViewModel.DocumentType));
            }
        }

        private void OnUnexpectedExceptionOccurred(Exception e)
        {
            if (Delegate.TryGetTarget(out var del))
            {
                InvokeOnMainThread(()=> del.UnexpectedExceptionOccurred(e));
            }
        }

        private void OnDocumentsDeleted()
        {
            if (Delegate.TryGetTarget(out var del))
            {
                InvokeOnMainThread(()=> del.DocumentsDeleted());
            }
        }

        private void OnScanCustom()
        {
            if (Delegate.TryGetTarget(out var del))
            {
                InvokeOnMainThread(()=> del.CustomScanInvoked());
            }
        }

        private void OnCameraPermissionDenied()
        {
            if(Delegate.TryGetTarget(out var del))
            {
                InvokeOnMainThread(()=> del.CameraPermissionDenied());
            }
        }

        /// <summary>
        /// Adds the label's inset constraints, shows the box, sets the text and forces an immediate
        /// layout pass so the new size applies at once.
        /// </summary>
        public void SetErrorWithText(string error)
        {
            this.AddConstraints(
                _errorLabel.AtTopOf(_errorContainer, 8),
                _errorLabel.AtLeadingOf(_errorContainer, 16),
                _errorLabel.AtBottomOf(_errorContainer, 8),
                _errorLabel.AtTrailingOf(_errorContainer, 16)
            );
            _errorContainer.Hidden = false;

            _errorLabel
                .WithText(error)
                .WithMultiline();
            
            SetNeedsDisplay();
            LayoutIfNeeded();
        }

        /// <summary>
        /// Hides the box and lays out at once; the text is kept until the next SetErrorWithText.
        /// </summary>
        public void HideError()
        {
            _errorContainer.Hidden = true;
            LayoutIfNeeded();
        }

        /// <summary>
        /// Starts the spinner at once and fades the overlay in over 0.2 seconds, posted to the main
        /// thread because view-model events may arrive on another thread.
        /// </summary>
        private void ShowSpinner()
        {
            InvokeOnMainThread(() =>
            {
                _loadingIndicator.StartAnimating();
                UIView.Animate(
                    0.2f,
                    () =>
                    {
                        _loadingIndicatorContainerView.Alpha = 1;
                    });
            });
        }

        /// <summary>
        /// Mirror of ShowSpinner; calling it while already hidden just repeats the stop and the
        /// fade to 0.
        /// </summary>
        private void HideSpinner()
        {
            InvokeOnMainThread(() =>
            {
                _loadingIndicator.StopAnimating();
                UIView.Animate(
                    0.2f,
                    () =>
                    {
                        _loadingIndicatorContainerView.Alpha = 0;
                    });
            });
        }

        #endregion

        #region EventInvokers
        /// <summary>
        /// Subclasses may override these invokers; with no subscribers the null-conditional call
        /// does nothing.
        /// </summary>
        protected virtual void OnImageDownloadBegin()
        {
            ImageDownloadBegin?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnImageDownloadFinished()
        {
            ImageDownloadFinished?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnImageUploadBegin()
        {
            ImageUploadBegin?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnImageUploadFinished()
        {
            ImageUploadFinished?.Invoke(this, EventArgs.Empty);
        }
        #endregion
    }
}
