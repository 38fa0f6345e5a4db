/*
 * Outline button with a white background, a one-point RainbowBlue border and a fixed standard
 * height; the resource constructor looks up and optionally transforms its title, then funnels into
 * the main constructor, which sets colour and font before laying out.
 */
using System;
using UIKit;
using CoreGraphics;
using Foundation;
using Cirrious.FluentLayouts.Touch;
using LantaVo.Portable.Resources;
using LantaVo.iOS.Views.Common.Controls.Buttons.Base;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
	[Register("OutlineButton")]
	public class OutlineButton : TextButton
	{
		#region Properties

		protected override UIFont TextFont { get; set; } = FontTypes.ButtonTitle;

		protected override UIColor TextColor { get; set; }
		protected override UIColor ButtonColor => UIColor.White;
		protected static UIColor BorderColor => UIColor.White.ColorWithAlpha(0.2f);
		protected override double LetterSpacing => -0.2;

		UIFont textFont;

		#endregion

		#region Constructors

		public OutlineButton(string id, string text, UIFont font = null) : base(id, text)
		{
			// TextColor and the optional font must be set before ApplyLayout, which reads both.
			TextColor = Colors.RainbowBlue;

			if (font is not null)
			{
				TextFont = font;
			}

			ApplyLayout();

			Layer.BorderWidth = 1;
			Layer.BorderColor = Colors.RainbowBlue.CGColor;

			Layer.MasksToBounds = false;

			this.AddConstraints(
				this.Height().EqualTo(Layout.ButtonStandardHeight)
			);
		}

		/// <summary>
		/// The title is empty when resourceService is null or resourceName is empty; resourceName
		/// also becomes the accessibility identifier.
		/// </summary>
		public OutlineButton(IResourceService resourceService, string resourceName, Func<string, string> transformTextFunc = null, UIFont font = null) : this(resourceName, resourceService is not null && !string.IsNullOrEmpty(resourceName) ? (transformTextFunc is not null ? transformTextFunc(resourceService.GetString(resourceName)) : resourceService.GetString(resourceName)) : string.Empty, font)
		{

		}

		/// <summary>
		/// An empty id leaves the accessibility identifier unset.
		/// </summary>
		public OutlineButton(string text) : this(string.Empty, text, null)
		{

		}

		#endregion
	}
}
