/*
 * Adds a background colour that each subclass supplies; ApplyLayout paints it, and subclasses
 * extend it by calling base first.
 */
using UIKit;
using LantaVo.Portable.Resources;

namespace LantaVo.iOS.Views.Common.Controls.Buttons.Base
{
	public abstract class ColorButton : BaseButton
	{
		#region Properties

		protected abstract UIColor ButtonColor { get; }

		#endregion

		#region Constructors

		public ColorButton(string id) : base(id)
		{

		}

		#endregion

		#region Protected Methods

		protected virtual void ApplyLayout()
		{
			BackgroundColor = ButtonColor;
		}

		#endregion
	}
}
