/*
 * Verifies a traveller by sending the selfie and passport images held in
 * FacialRecognitionInfo.Instance to the identity service. ProcessFacialRecognitionCommand marks
 * the view busy, calls the service and, on a positive status, runs the stored OnSuccess callback
 * on the main thread. Every path that starts work then ends the busy state. A negative status, an
 * exception or a failed callback leads to ShowValidationError, whose dialog lets the user try
 * again or go back.
 */
using LantaVo.Portable.Common;
using LantaVo.Portable.Models.RefundValidation;
using LantaVo.Portable.Models.Scanner;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Services;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.Services.Login;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;


namespace LantaVo.Portable.ViewModel.Cards
{
    public class FacialRecognitionViewModel : ScanViewModel
    {

        private string _selfieFaceImage = null;

        /// <summary>
        /// Raises a change notification only when the value actually changes.
        /// </summary>
        public string SelfieFaceImage
        {
            get => _selfieFaceImage;
            set
            {
                if (_selfieFaceImage != value)
                {
                    _selfieFaceImage = value;
                    RaisePropertyChanged(nameof(SelfieFaceImage));
                }
            }
        }

        public AsyncRelayCommand ProcessFacialRecognitionCommand { get; }

        public RelayCommand GoToCameraCommand { get; private set; }

        public FacialRecognitionViewModel(
            INavigationService navigationService,
            ITrackingService trackingService,
            IMarsService marsService,
            IResourceService resourceService,
            IOnlineResourceService onlineResourceService,
            IDialogService dialogService,
            IScannerService scannerService,
            IPlatformService platformService,
            ICameraService cameraService,
            ILoginService loginService) : base(navigationService, trackingService, resourceService, dialogService,
            scannerService, platformService, onlineResourceService, marsService, cameraService, loginService)
        {
            GoToCameraCommand = new RelayCommand(this, NavigateToCamera);
            ProcessFacialRecognitionCommand =
                new AsyncRelayCommand(this, ProcessFacialRecognition);
        }

        private void NavigateToCamera()
        {
            NavigationService.Navigate(AppPages.CameraScreen);
        }


        private async Task ProcessFacialRecognition()
        {
            // Returns before StartWork when either image is missing, so no busy state is shown and
            // no error appears.
            if (string.IsNullOrEmpty(FacialRecognitionInfo.Instance.SelfieImage) || string.IsNullOrEmpty(FacialRecognitionInfo.Instance.PassportImage)) return;

            // Sends both images with an empty callback URL and SaveMultimedia off.
            var request = new VerificationByContentRequest
            {
                SelfieContent = FacialRecognitionInfo.Instance.SelfieImage,
                DocumentContent = FacialRecognitionInfo.Instance.PassportImage,
                CallbackUrl = string.Empty,
                SaveMultimedia = false
            };

            try
            {
                StartWork(false);

                var response = await MarsService.IdentifyTraveller(request);

                // A null response and a false status both count as failure and go to the else
                // branch.
                if (response is { Status: true })
                {
                    // A fault in OnSuccess does not reach the catch below. The continuation
                    // observes it and handles it in the Faulted case, and the await only waits for
                    // the continuation to finish.
                    await MainThread.InvokeOnMainThreadAsync(FacialRecognitionInfo.Instance.OnSuccess).ContinueWith(
                        (t) =>
                        {
                            switch (t.Status)
                            {
                                case TaskStatus.RanToCompletion:
                                    // On Android, FinishWork is sent to the main thread; elsewhere
                                    // it runs on the continuation's thread.
                                    if (DeviceInfo.Platform == DevicePlatform.Android)
                                    {
                                        MainThread.InvokeOnMainThreadAsync(() => FinishWork(false));
                                    }
                                    else
                                    {
                                        FinishWork(false);
                                    }

                                    break;

                                case TaskStatus.Faulted:
                                case TaskStatus.Canceled:
                                    MainThread.InvokeOnMainThreadAsync(() => FinishWork(false));
                                    // The error dialog task is not awaited here, so the
                                    // continuation ends before the user answers.
                                    ShowValidationError();
                                    break;
                            }
                        });
                }
                else
                {
                    FinishWork(false);
                    await ShowValidationError();
                }
            }
            catch (Exception)
            {
                // Exceptions from the service call end the busy state before the dialog, as in the
                // else branch.
                FinishWork(false);
                await ShowValidationError();
            }
        }

        /// <summary>
        /// Tracks the failure, waits 500 ms, then asks whether to try again. Cancel calls OnGoBack,
        /// while Try Again only closes the dialog and leaves the user on this screen.
        /// </summary>
        protected async Task ShowValidationError()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_FacialRecognition,
                TrackingStatics.Parameter_FacialRecognition_ValidationFailed,
                TrackingStatics.Category_FacialRecognition);

            await Task.Delay(500);

            string title = ResourceService.GetString("CommonErrorValidation");
            string message = ResourceService.GetString("RefundValidationFacialRecognitionValidationError");
            string okLabel = ResourceService.GetString("CommonLabelTryAgain");
            string cancelLabel = ResourceService.GetString("CommonLabelCancel");
            // show alert if user wants to go back or try again
            bool result = await DialogService.ShowMessageAsync(message, title, okLabel, cancelLabel);

            if (result == false)
            {
                OnGoBack();
            }
        }
    }
}
