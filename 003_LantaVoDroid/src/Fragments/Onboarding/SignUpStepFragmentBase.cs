/*
 * Base for the sign-up step fragments. It holds the activity, view model, resource service and
 * tracking service passed to its constructor, and offers helpers that show or clear validation
 * errors, write text into a view and close the keyboard through the parent activity. The
 * parameterless constructor leaves all four fields null, so the helpers need the four-argument
 * constructor.
 */
using Android.Support.Design.Widget;
using Android.Widget;
using LantaVo.Droid.Activities.Onboarding;
using LantaVo.Droid.Utils;
using LantaVo.Portable.Api;
using LantaVo.Portable.Common;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Fragments.Onboarding
{
    public abstract class SignUpStepFragmentBase : FragmentBase
    {
        protected readonly SignUpActivity _parentActivity;
        protected readonly SignUpPresentationViewModel _viewModel;
        protected IResourceService _resourceService;
        protected readonly ITrackingService _trackingService;

        protected SignUpStepFragmentBase()
        {
        }
        
        protected SignUpStepFragmentBase(SignUpActivity parentActivity, SignUpPresentationViewModel viewModel, IResourceService resourceService, ITrackingService trackingService)
        {
            _parentActivity = parentActivity;
            _resourceService = resourceService;
            _trackingService = trackingService;
            _viewModel = viewModel;
        }
        
        /// <summary>
        /// A null validation clears the error and restores the normal hint style. Otherwise the
        /// message is looked up by key, the hint switches to the error style and focus moves to the
        /// layout's edit text; when several errors arrive in sequence, the last one handled keeps
        /// focus.
        /// </summary>
        protected void HandleValidationError(TextInputLayout textInputLayout, ErrorFieldAndMessage validationProperty)
        {
            if (validationProperty == null)
            {
                textInputLayout.Error = string.Empty;
                textInputLayout.SetHintTextAppearance(Resource.Style.TextInputLayoutNormalStyle);
            }
            else
            {
                textInputLayout.Error = _resourceService.GetString(validationProperty.MessageKey);
                textInputLayout.SetHintTextAppearance(Resource.Style.TextInputLayoutErrorStyle);
                textInputLayout.EditText.FocusEditText(Activity);
            }
        }
        
        /// <summary>
        /// The checkbox variant only sets or clears Error; it changes no style and moves no focus.
        /// </summary>
        protected void HandleValidationError(CheckBox checkbox, ErrorFieldAndMessage validationProperty)
        {
            if (validationProperty == null)
            {
                checkbox.Error = null;
            }
            else
            {
                checkbox.Error = _resourceService.GetString(validationProperty.MessageKey);
            }
        }

        protected void HandleTextChanged(TextView targetView, string changedText)
        {
            targetView.Text = changedText;
        }

        protected void CloseKeyboard()
        {
            _parentActivity.CloseKeyboard();
        }
    }
}
