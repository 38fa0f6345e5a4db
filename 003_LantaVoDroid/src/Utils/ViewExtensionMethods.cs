using System;
using Android.App;
using Android.Content;
using Android.Support.Design.Internal;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

namespace LantaVo.Droid.Utils
{
    /// <summary>
    /// Extension methods for views: focusing an edit text shows the soft keyboard and puts the
    /// cursor at the end. Bottom navigation shift mode is set by writing a private field through
    /// reflection and then updating each item.
    /// </summary>
    public static class ViewExtensionMethods
    {
        public static void FocusEditText(this EditText editText, Activity activity)
        {
            // The keyboard and cursor change only if the view actually took focus.
            if (editText.RequestFocus())
            {
                var imanager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);

                imanager.ShowSoftInput(editText, ShowFlags.Forced);
                // Null text puts the cursor at position 0.
                editText.SetSelection(editText.Text?.Length ?? 0);
            }
        }

        public static void SetShiftMode(this BottomNavigationView bottomNavigationView, bool enableShiftMode, bool enableItemShiftMode)
        {
            // Any failure, for example a private field that does not exist, is swallowed, and the
            // menu stays as it was.
            try
            {
                // The menu view is expected to be the first child, and if it is not, nothing
                // changes.
                var menuView = bottomNavigationView.GetChildAt(0) as BottomNavigationMenuView;

                if (menuView == null)
                {
                    return;
                }

                var shiftingMode = menuView.Class.GetDeclaredField("mShiftingMode");
                shiftingMode.Accessible = true;
                shiftingMode.SetBoolean(menuView, enableShiftMode);
                // Access is restored and the Java field handle is released after the write.
                shiftingMode.Accessible = false;
                shiftingMode.Dispose();

                for (int i = 0; i < menuView.ChildCount; i++)
                {
                    var item = menuView.GetChildAt(i) as BottomNavigationItemView;
                    if (item != null)
                    {
                        item.SetShiftingMode(enableItemShiftMode);
                        // Reapplies each item's checked state so it redraws under the new shift
                        // mode.
                        item.SetChecked(item.ItemData.IsChecked);
                    }
                }

                // Rebuilds the menu view so the changed field and item settings take effect.
                menuView.UpdateMenuView();
            }
            catch (Exception)
            {
                // ignore
            }
        }
    }
}
