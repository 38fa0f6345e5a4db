/*
 * Shows an alert dialog over the current activity, using the password reset layout as its content.
 * Its single OK button runs the optional callback.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;

using Android.Widget;
using LantaVo.Droid.Activities;

namespace LantaVo.Droid.Dialogs
{
    public class PasswordResetDialog
    {
        public void ShowDialog(Action afterHideCallback = null)
        {
            var builder = new AlertDialog.Builder(ActivityBase.CurrentActivity);
            var customView = ActivityBase.CurrentActivity.LayoutInflater.Inflate(Resource.Layout.dialog_password_reset, null);
            builder.SetView(customView);

            // The callback runs only when OK is pressed. Closing the dialog any other way, such as
            // with the back button, does not invoke it.
            builder.SetPositiveButton(Android.Resource.String.Ok, (sender, e) => {
                afterHideCallback?.Invoke();
            });

            builder.Show();
        }
    }
}
