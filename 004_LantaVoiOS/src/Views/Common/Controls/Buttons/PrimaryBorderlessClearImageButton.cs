/*
 * PrimaryClearImageButton with a clear border and Fonts.Light_16 as the title font.
 */
using UIKit;
using LantaVo.iOS.Statics;
using LantaVo.Portable.Resources;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
	public class PrimaryBorderlessClearImageButton : PrimaryClearImageButton
	{
		#region Properties

		protected override UIColor BorderColor => UIColor.Clear;

		/// <summary>
		/// This initializer runs before the base constructors, so the layout they perform already
		/// uses this font.
		/// </summary>
		protected override UIFont TextFont { get; set; } = Fonts.Light_16;

		#endregion

		#region Constructors

		public PrimaryBorderlessClearImageButton(IResourceService resourceService, string resourceName, UIImage image) : base(resourceService, resourceName, image)
		{

		}

		#endregion
	}
}
