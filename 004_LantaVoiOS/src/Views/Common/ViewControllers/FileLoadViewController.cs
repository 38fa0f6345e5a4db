/*
 * Base for screens that capture a photo. TakePhoto checks camera permission, then either asks for
 * it, shows an alert pointing to Settings, or opens a UIImagePickerController. The picker's
 * Canceled and FinishedPickingMedia events go to virtual handlers that dismiss it; subclasses
 * override them and call the base to keep the dismissal.
 */
using System;
using AVFoundation;
using LantaVo.iOS.Statics;
using LantaVo.Portable.Common;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Common.ViewControllers
{
    public abstract class FileLoadViewController<T> : ViewControllerBase<T>
        where T : ScanViewModel
    {
        /// <summary>
        /// Holds the picker most recently created by ShowCamera; DismissImagePicker uses it to
        /// unhook the events and dismiss.
        /// </summary>
        private UIImagePickerController _imagePicker;

        protected void TakePhoto(bool isfrontCamera = false)
        {
            var authorizationStatus = AVCaptureDevice.GetAuthorizationStatus(AVAuthorizationMediaType.Video);
            switch (authorizationStatus)
            {
                case AVAuthorizationStatus.NotDetermined:
                    // No permission has been granted yet (first time using the camera)
                    AVCaptureDevice.RequestAccessForMediaType(AVAuthorizationMediaType.Video, (accessGranted) => 
                    {
                        // If the user declines the prompt, nothing else happens; the callback may
                        // arrive off the main thread, which ShowCamera handles by running its work
                        // through InvokeOnMainThread.
                        if (accessGranted)
                        {// The user has allowed the app to use the camera.
                            ShowCamera(isfrontCamera);
                        }
                    });
                    break;
                    
                case AVAuthorizationStatus.Denied:
                    var message = UIAlertController.Create("Camera disabled", "You can enable Camera for this app in Settings", UIAlertControllerStyle.Alert);
                    // The Settings action uses the Cancel style and runs the view model's
                    // permission-settings command; OK just closes the alert.
                    message.AddAction(UIAlertAction.Create("Settings", UIAlertActionStyle.Cancel, obj => 
                    {
                        ViewModel.OpenPermissionsSettingsCommand.ExecuteAndTrack();
                    }));
                    message.AddAction(UIAlertAction.Create("OK", UIAlertActionStyle.Default, null));
                    PresentViewController(message, true, null);
                    break;
                        
                // Any other status, including Authorized and Restricted, opens the camera
                // directly.
                default:
                    ShowCamera(isfrontCamera);
                    break;
            }
            
        }

        protected virtual void ImagePicker_FinishedPickingMedia(object sender, UIImagePickerMediaPickedEventArgs e)
        {
            DismissImagePicker();
        }

        protected virtual void ImagePicker_Canceled(object sender, EventArgs e)
        {
            DismissImagePicker();
        }

        protected void DismissImagePicker(Action onDismissed = null)
        {
            if (_imagePicker != null)
            {
                // Removing both handlers detaches this controller from the picker, so the same
                // picker can't invoke them again.
                _imagePicker.Canceled -= ImagePicker_Canceled;
                _imagePicker.FinishedPickingMedia -= ImagePicker_FinishedPickingMedia;
            }

            _imagePicker.DismissViewController(true, onDismissed);
        }

        private void ShowCamera(bool isFrontCamera = false)
        {
            InvokeOnMainThread(() =>
            {
                _imagePicker = new UIImagePickerController
                {
                    SourceType = UIImagePickerControllerSourceType.Camera,
                    CameraCaptureMode = UIImagePickerControllerCameraCaptureMode.Photo
                };

                // Without the flag, the picker keeps its default camera device.
                if (isFrontCamera)
                {
                    _imagePicker.CameraDevice = UIImagePickerControllerCameraDevice.Front;
                }
                
                _imagePicker.Canceled += ImagePicker_Canceled;
                _imagePicker.FinishedPickingMedia += ImagePicker_FinishedPickingMedia;

                PresentViewController(_imagePicker, true, null);
            });
        }
    }
}
