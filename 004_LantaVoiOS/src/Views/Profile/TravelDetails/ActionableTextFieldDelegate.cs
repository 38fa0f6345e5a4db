/*
 * Turns a tap on a text field into a call to the given action. ShouldBeginEditing runs the action
 * and returns false, so the field never enters editing and no keyboard shows.
 */
using System;
using UIKit;

namespace LantaVo.iOS.Views.Profile.TravelDetails
{
    class ActionableTextFieldDelegate : UITextFieldDelegate
    {
        private readonly Action _act;
        /// <summary>
        /// A null action is rejected here rather than failing on the first tap.
        /// </summary>
        public ActionableTextFieldDelegate(Action act) => this._act = act ?? throw new ArgumentNullException(nameof(act));
        public override bool ShouldBeginEditing(UITextField textField)
        {
            this._act.Invoke();
            return false;
        }
    }
}
