/*
 * Carries the row, section and destination of a chosen dropdown entry to event handlers.
 */
using System;
using LantaVo.Portable.Models.More;

namespace LantaVo.iOS.Views.More.Common.Dropdown
{
	public class ItemSelectedEventArgs : EventArgs
	{
        public int Row { get; set; }
        public int Section { get; set; }
        public DestinationInfo Item { get; set; }
	}
}
