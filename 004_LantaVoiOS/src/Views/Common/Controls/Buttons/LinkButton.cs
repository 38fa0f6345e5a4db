/*
 * Builds a RainbowBlue text button, 20 points tall, with a clear ButtonColor and no letter
 * spacing. The text either comes from a localized resource key or is passed in directly, in which
 * case the identifier is an empty string.
 */
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Buttons.Base;
using LantaVo.Portable.Resources;
using UIKit;
using static Cirrious.FluentLayouts.Touch.FluentLayoutExtensions;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
    public sealed class LinkButton : TextButton
    {
        protected override UIFont TextFont { get; set; } = FontTypes.SmallParagraph;
        protected override UIColor TextColor { get; set; }
        protected override UIColor ButtonColor { get { return UIColor.Clear; } }
        protected override double LetterSpacing { get { return 0; } }

        private LinkButton(string id, string text) : base(id, text)
        {
            TextColor = Colors.RainbowBlue;

            ApplyLayout();

            this.AddConstraints(
                this.Height().EqualTo(20));
        }
		public LinkButton(IResourceService resourceService, string resourceName) : this(resourceName, resourceService.GetString(resourceName))
		{
		}
		/// <summary>
		/// Skips the resource lookup: the text is shown exactly as given.
		/// </summary>
		public LinkButton(string text) : this(string.Empty, text)
		{
		}
	}
}
