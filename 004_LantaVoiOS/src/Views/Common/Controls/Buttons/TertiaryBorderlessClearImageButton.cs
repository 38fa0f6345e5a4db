/*
 * PrimaryClearImageButton with no visible border, whose title and icon tint come from
 * Colors.TertiaryButtonColor.
 */
using UIKit;
using LantaVo.iOS.Statics;
using LantaVo.Portable.Resources;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
	public class TertiaryBorderlessClearImageButton : PrimaryClearImageButton
	{
		#region Properties

		/// <summary>
		/// This getter is read during the layout the base constructors perform, so the colour
		/// applies from the start.
		/// </summary>
		protected override UIColor TextColor => Colors.TertiaryButtonColor;

		protected override UIColor BorderColor => UIColor.Clear;

		#endregion

		#region Constructors

		public TertiaryBorderlessClearImageButton(IResourceService resourceService, string resourceName, UIImage image) : base(resourceService, resourceName, image)
		{

		}

		#endregion
	}
}
