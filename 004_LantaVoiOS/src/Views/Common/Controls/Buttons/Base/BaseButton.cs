/*
 * Root of the button hierarchy: prepares a UIButton for Auto Layout, tags it with an accessibility
 * identifier, keeps its corner radius on the layer, and dims the whole view when disabled.
 */
using System;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.Buttons.Base
{
	public abstract class BaseButton : UIButton
	{
		#region Properties

		nfloat cornerRadius;
		public nfloat CornerRadius
		{
			get => cornerRadius;

			set
			{
				cornerRadius = value;
				Layer.CornerRadius = value;
			}
		}

		#endregion
		#region Constructors

		public BaseButton(string id)
		{
			// Set ID
			if (!string.IsNullOrEmpty(id))
			{
				AccessibilityIdentifier = id;
			}

			TranslatesAutoresizingMaskIntoConstraints = false;

			// Set through the property so the field and the layer agree, giving every button a
			// 25-point radius.
			CornerRadius = 25;
		}
		#endregion
		#region Events

		public void SetEnabled(bool enabled)
		{
			Enabled = enabled;
			Alpha = enabled ? 1.0f : 0.5f;
		}

		#endregion
	}
}
