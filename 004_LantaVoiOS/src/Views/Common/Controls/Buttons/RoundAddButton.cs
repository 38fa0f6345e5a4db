/*
 * Fixed 80 by 80 transparent button that shows the "bt-add-circle" bundle image with a white tint,
 * ready for Auto Layout.
 */
using UIKit;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
	public class RoundAddButton : UIButton
	{
		public RoundAddButton()
		{
			BackgroundColor = UIColor.Clear;
			TintColor = UIColor.White;
			SetImage(UIImage.FromBundle("bt-add-circle"), UIControlState.Normal);
			TranslatesAutoresizingMaskIntoConstraints = false;

			#region Setup Constraints

			this.AddConstraints(
				this.Height().EqualTo(80),
				this.Width().EqualTo(80)
			);

			#endregion
		}
	}
}
