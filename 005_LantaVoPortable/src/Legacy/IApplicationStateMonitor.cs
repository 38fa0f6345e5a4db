/*
 * Raises events when the app loses activation, becomes active, and is terminating.
 */
using System;

namespace LantaVo.Portable.Legacy
{
    public interface IApplicationStateMonitor
    {
        event EventHandler ActivationResigned;
        event EventHandler Activated;
        event EventHandler Terminating;
    }
}
