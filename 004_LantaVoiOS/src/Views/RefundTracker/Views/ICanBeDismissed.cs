/*
 * Contract for views that raise CloseRequested when asking to be closed.
 */
using System;
namespace LantaVo.iOS.Views.RefundTracker.Views
{
    internal interface ICanBeDismissed
	{
		event EventHandler CloseRequested;
	}
}
