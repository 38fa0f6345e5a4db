/*
 * Copyable description of a transition: its action plus the source and destination view controller
 * types.
 */
using System;
using Foundation;

namespace LantaVo.iOS.Utilities.Transitions
{
	public interface IUniqueTransition : INSCopying
	{
		TransitionAction TransitionAction { get; set; }
		Type FromViewControllerType { get; set; }
		Type ToViewControllerType { get; set; }
	}
}
