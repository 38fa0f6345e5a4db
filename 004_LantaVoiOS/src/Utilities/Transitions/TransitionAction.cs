/*
 * Bit flags for transition kinds; combined members match several kinds at once, for example
 * PushPop is 1 | 2 = 3.
 */
using System;
namespace LantaVo.iOS.Utilities.Transitions
{
    [Flags]
    public enum TransitionAction
    {
        Push = 1 << 0,
        Pop = 1 << 1,
        Present = 1 << 2,
        Dismiss = 1 << 3,
        Tab = 1 << 4,
        PushPop = Push | Pop,
        PresentDismiss = Present | Dismiss,
        Any = PresentDismiss | Tab
    }
}
