/*
 * PrimaryButton variant with a clear background and border, whose title colour comes from the
 * caller.
 */
using UIKit;
using Cirrious.FluentLayouts.Touch;
using LantaVo.Portable.Resources;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
	public class PlainButton : PrimaryButton
	{
		#region Properties

		protected override UIColor TextColor { get; set; }

		protected override UIColor ButtonColor => UIColor.Clear;

		#endregion

		#region Constructors

		public PlainButton(IResourceService resourceService, string resourceName, UIColor textColor) : base(resourceService, resourceName)
		{
			Layer.BorderColor = UIColor.Clear.CGColor;

			// The PrimaryButton constructor already laid out with white text, so the caller's
			// colour only shows once ApplyLayout runs again below.
			TextColor = textColor;

			ApplyLayout();
		}

		public PlainButton(string text, UIColor textColor) : base(text)
		{
			Layer.BorderColor = UIColor.Clear.CGColor;

			TextColor = textColor;

			ApplyLayout();
		}

		#endregion
	}
}
