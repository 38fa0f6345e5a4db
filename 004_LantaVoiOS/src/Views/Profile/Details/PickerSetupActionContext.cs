/*
 * Carries the handler, style and resource string for one UIAlertAction to be set up.
 */
using System;
using UIKit;

namespace LantaVo.iOS.Views.Profile.Details;

public class PickerSetupActionContext
{
    public Action<UIAlertAction> Action { get; set; }
    public UIAlertActionStyle ActionStyle { get; set; }
    public string Resource { get; set; }
}
