/*
 * RainbowBlue-titled button built on ImageOnRightTextButton that flips its semantic content
 * direction.
 */
using UIKit;
using LantaVo.Portable.Resources;
using LantaVo.iOS.Statics;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
	public class PrimaryBlueImageOnRightTextButton : ImageOnRightTextButton
	{
		#region Properties

		protected override UIColor TextColor => Colors.RainbowBlue;

		#endregion

		#region Constructors

		public PrimaryBlueImageOnRightTextButton(IResourceService resourceService, string resourceName, UIImage image) : base(resourceService, resourceName, image)
		{
			// Forcing the opposite of the app's layout direction puts the image on the trailing
			// side, for example on the right in a left-to-right app.
			SemanticContentAttribute = UIApplication.SharedApplication.UserInterfaceLayoutDirection == UIUserInterfaceLayoutDirection.LeftToRight ? UISemanticContentAttribute.ForceRightToLeft : UISemanticContentAttribute.ForceLeftToRight;
			TitleEdgeInsets = new UIEdgeInsets(0, -20, 0, 0);
		}

		#endregion
	}
}
