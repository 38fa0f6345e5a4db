/*
 * Filled RainbowBlue button with a white title and border at a fixed standard height; every public
 * constructor resolves a title and funnels into one private constructor, and Enabled dims text and
 * background colours.
 */
using System;
using UIKit;
using Foundation;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Views.Common.Controls.Buttons.Base;
using LantaVo.Portable.Resources;
using LantaVo.iOS.Statics;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
	[Register("PrimaryButton")]
	public class PrimaryButton : TextButton
	{
		#region Properties

		/// <summary>
		/// Disabling dims text and background to half alpha; enabling restores both to full alpha.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;

				if (value)
				{
					// ColorWithAlpha sets alpha rather than multiplying, so disabling twice stays
					// at 0.5 and enabling restores 1; a new TextColor reaches the title only when
					// ApplyLayout runs again.
					TextColor = TextColor.ColorWithAlpha(1f);
					BackgroundColor = ButtonColor;
				}
				else
				{
					TextColor = TextColor.ColorWithAlpha(0.5f);
					BackgroundColor = ButtonColor.ColorWithAlpha(0.5f);
				}
			}
		}

		protected override UIFont TextFont { get; set; } = FontTypes.ButtonTitle;

		protected override UIColor TextColor { get; set; }
		protected override UIColor ButtonColor => Colors.RainbowBlue;

		protected override double LetterSpacing => -0.2;

		#endregion

		#region Constructors

		/// <summary>
		/// Text passes through transformTextFunc when one is given; TextColor is set before
		/// ApplyLayout because ApplyLayout reads it.
		/// </summary>
		PrimaryButton(string id, string text, Func<string, string> transformTextFunc) : base(id, transformTextFunc is not null ? transformTextFunc(text) : text)
		{
			Layer.BorderWidth = 1f;
			Layer.BorderColor = UIColor.White.CGColor;

			Layer.MasksToBounds = false;
			TextColor = UIColor.White;

			ApplyLayout();

			Layer.MasksToBounds = false;

			this.AddConstraints(
				this.Height().EqualTo(Layout.ButtonStandardHeight)
			);
		}

		/// <summary>
		/// A null resourceService yields an empty title; resourceName also serves as the
		/// accessibility identifier.
		/// </summary>
		public PrimaryButton(IResourceService resourceService, string resourceName) : this(resourceName, resourceService is not null ? resourceService.GetString(resourceName) : string.Empty, null)
		{

		}

		/// <summary>
		/// This overload needs a non-null resourceService.
		/// </summary>
		public PrimaryButton(IResourceService resourceService, string resourceName, Func<string, string> transformTextFunc) : this(resourceName, resourceService.GetString(resourceName), transformTextFunc)
		{

		}

		/// <summary>
		/// Resolves to the resource constructor with both arguments null, giving an empty title and
		/// no accessibility identifier.
		/// </summary>
		public PrimaryButton() : this(null, null)
		{

		}

		public PrimaryButton(string text) : this(string.Empty, text, null)
		{

		}

		#endregion
	}
}
