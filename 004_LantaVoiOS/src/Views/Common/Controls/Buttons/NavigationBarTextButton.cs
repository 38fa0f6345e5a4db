/*
 * Builds a 24-point-tall button with a white title in the paragraph font and tight letter spacing.
 * Its text is looked up from a localized resource key, and the same key also serves as its
 * identifier.
 */
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Buttons.Base;
using LantaVo.Portable.Resources;
using UIKit;
using static Cirrious.FluentLayouts.Touch.FluentLayoutExtensions;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
    public class NavigationBarTextButton : TextButton
    {
        protected override UIFont TextFont { get; set; } = FontTypes.Paragraph;
        protected override UIColor TextColor { get; set; }
        protected override UIColor ButtonColor { get { return UIColor.Clear; } }
        protected override double LetterSpacing { get { return -0.4; } }

        private NavigationBarTextButton(string id, string text) : base(id, text)
        {
            // TextColor has no initializer, so it is set here before the inherited ApplyLayout
            // runs.
            TextColor = UIColor.White;

            ApplyLayout();

            this.AddConstraints(this.Height().EqualTo(24));
        }
		public NavigationBarTextButton(IResourceService resourceService, string resourceName) : this(resourceName, resourceService.GetString(resourceName))
		{
		}
	}
}
