/*
 * Shared base for refund tracker view models that holds the refund lookup service and gives one
 * path for validation failures. HandleValidationErrors tracks every error, clears old field
 * errors, then hands the errors to the client or server hook a subclass overrides. The base hooks
 * do nothing.
 */
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.RefundTracker.Services;
using LantaVo.Portable.Resources;

namespace LantaVo.Portable.RefundTracker
{
    public abstract class RefundTrackerPresentationViewModelBase : ViewModelBase
    {
        protected IMarsService MarsService { get; private set; }

        protected RefundTrackerPresentationViewModelBase(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService, IMarsService marsService)
            : base(navigationService, trackingService, resourceService, dialogService)
        {
            MarsService = marsService;
        }

        protected void HandleValidationErrors(ValidationError validationError)
        {
            TrackValidationErrors(validationError);

            ResetValidationProperties();

            // The reset runs first so field errors from an earlier attempt never stay beside new
            // ones; if neither flag is set, only the reset happens.
            if (validationError.IsClientSideError)
            {
                AssignClientValidationProperties(validationError);
            }
            else if (validationError.IsServerSideError)
            {
                AssignServerValidationProperties(validationError);
            }
        }

        private void TrackValidationErrors(ValidationError validationError)
        {
            // One tracking call per error; when both flags are set, the client branch wins, as it
            // does in HandleValidationErrors.
            if (validationError.IsClientSideError)
            {
                foreach (var error in validationError.Errors)
                {
                    TrackingService.TrackClientSideValidationError(error.FieldKey, error.MessageKey);
                }
            }
            else if (validationError.IsServerSideError)
            {
                foreach (var error in validationError.Errors)
                {
                    TrackingService.TrackServerSideValidationError(error.FieldKey, error.MessageKey);
                }
            }
        }

        protected virtual void ResetValidationProperties()
        {
        }

        protected virtual void AssignClientValidationProperties(ValidationError validationError)
        {
        }

        protected virtual void AssignServerValidationProperties(ValidationError validationError)
        {
        }

        /// <summary>
        /// Only the first error is shown, with its MessageKey looked up as a resource string; a
        /// null error, a null list or an empty list returns without a dialog.
        /// </summary>
        protected virtual async Task HandleServerValidationAsync(ValidationError validationError)
        {
            var firstError = validationError?.Errors?.FirstOrDefault();

            if (firstError == null)
            {
                return;
            }

            var message = ResourceService.GetString(firstError.MessageKey);

            await DialogService.ShowErrorAsync(message, ResourceService.GetString("CommonErrorTitle"), ResourceService.GetString("CommonLabelOk"));
        }
    }
}
