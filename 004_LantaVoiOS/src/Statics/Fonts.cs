/*
 * Creates the app's font instances once, at type initialization, and shares them through static
 * fields that FontTypes picks from. System fonts are named Weight_Size, with the size in points
 * and the weight passed as a UIFontWeight. The three Noto Sans fields load bundled or installed
 * faces by PostScript-style name at fixed sizes, and they can be null.
 */
using UIKit;

namespace LantaVo.iOS.Statics
{
	public static class Fonts
	{
		/// <summary>
		/// UIFont.FromName gives null when no font with that name is available. FontTypes relies on
		/// this by pairing each Noto field with a system fallback of equal size, 28 here.
		/// </summary>
		public static readonly UIFont NotoSansBold = UIFont.FromName("Noto Sans Bold", 28);
		public static readonly UIFont NotoSansExtraBold = UIFont.FromName("Noto Sans ExtraBold", 28);
		public static readonly UIFont NotoSansExtraBoldExtra = UIFont.FromName("Noto Sans ExtraBold", 30);

		// Weight: light
		public static readonly UIFont Light_16 = UIFont.SystemFontOfSize(16, UIFontWeight.Light);
		public static readonly UIFont Light_26 = UIFont.SystemFontOfSize(26, UIFontWeight.Light);
		public static readonly UIFont Light_34 = UIFont.SystemFontOfSize(34, UIFontWeight.Light);
		/// <summary>
		/// Light_40 and Light_34 back Headline1 and Headline2.
		/// </summary>
		public static readonly UIFont Light_40 = UIFont.SystemFontOfSize(40, UIFontWeight.Light);
		// Weight: regular
		public static readonly UIFont Regular_10 = UIFont.SystemFontOfSize(10, UIFontWeight.Regular);
		public static readonly UIFont Regular_11 = UIFont.SystemFontOfSize(11, UIFontWeight.Regular);
		public static readonly UIFont Regular_12 = UIFont.SystemFontOfSize(12, UIFontWeight.Regular);
		public static readonly UIFont Regular_13 = UIFont.SystemFontOfSize(13, UIFontWeight.Regular);
		public static readonly UIFont Regular_14 = UIFont.SystemFontOfSize(14, UIFontWeight.Regular);
		public static readonly UIFont Regular_15 = UIFont.SystemFontOfSize(15, UIFontWeight.Regular);
		public static readonly UIFont Regular_16 = UIFont.SystemFontOfSize(16, UIFontWeight.Regular);
		/// <summary>
		/// Regular_17 is the single instance shared by the Paragraph and NavigationBarAction roles.
		/// </summary>
		public static readonly UIFont Regular_17 = UIFont.SystemFontOfSize(17, UIFontWeight.Regular);
		public static readonly UIFont Regular_20 = UIFont.SystemFontOfSize(20, UIFontWeight.Regular);
		public static readonly UIFont Regular_22 = UIFont.SystemFontOfSize(22, UIFontWeight.Regular);
		// Weight: medium
		public static readonly UIFont Medium_12 = UIFont.SystemFontOfSize(12, UIFontWeight.Medium);
		public static readonly UIFont Medium_13 = UIFont.SystemFontOfSize(13, UIFontWeight.Medium);
		public static readonly UIFont Medium_15 = UIFont.SystemFontOfSize(15, UIFontWeight.Medium);
		public static readonly UIFont Medium_16 = UIFont.SystemFontOfSize(16, UIFontWeight.Medium);
		public static readonly UIFont Medium_17 = UIFont.SystemFontOfSize(17, UIFontWeight.Medium);
		public static readonly UIFont Medium_20 = UIFont.SystemFontOfSize(20, UIFontWeight.Medium);
		/// <summary>
		/// Medium_25 backs Headline3 and Medium_12 backs SubHead.
		/// </summary>
		public static readonly UIFont Medium_25 = UIFont.SystemFontOfSize(25, UIFontWeight.Medium);
		// Weight: semi bold
		public static readonly UIFont Semibold_11 = UIFont.SystemFontOfSize(11, UIFontWeight.Semibold);
		public static readonly UIFont Semibold_12 = UIFont.SystemFontOfSize(12, UIFontWeight.Semibold);
		public static readonly UIFont Semibold_13 = UIFont.SystemFontOfSize(13, UIFontWeight.Semibold);
		public static readonly UIFont Semibold_15 = UIFont.SystemFontOfSize(15, UIFontWeight.Semibold);
		public static readonly UIFont Semibold_16 = UIFont.SystemFontOfSize(16, UIFontWeight.Semibold);
		/// <summary>
		/// Semibold_17 is shared by the NavigationBarTitle and ParagraphTitle roles, so both get
		/// the same font object.
		/// </summary>
		public static readonly UIFont Semibold_17 = UIFont.SystemFontOfSize(17, UIFontWeight.Semibold);
		public static readonly UIFont Semibold_19 = UIFont.SystemFontOfSize(19, UIFontWeight.Semibold);
		/// <summary>
		/// This is the fallback for RainbowTitle when Noto Sans Bold is absent, and it keeps the
		/// same 28-point size.
		/// </summary>
		public static readonly UIFont Semibold_28 = UIFont.SystemFontOfSize(28, UIFontWeight.Semibold);
		// Weight: bold
		public static readonly UIFont Bold_12 = UIFont.SystemFontOfSize(12, UIFontWeight.Bold);
		public static readonly UIFont Bold_13 = UIFont.SystemFontOfSize(13, UIFontWeight.Bold);
		public static readonly UIFont Bold_15 = UIFont.SystemFontOfSize(15, UIFontWeight.Bold);
		public static readonly UIFont Bold_16 = UIFont.SystemFontOfSize(16, UIFontWeight.Bold);
		public static readonly UIFont Bold_18 = UIFont.SystemFontOfSize(18, UIFontWeight.Bold);
		public static readonly UIFont Bold_20 = UIFont.SystemFontOfSize(20, UIFontWeight.Bold);
		public static readonly UIFont Bold_22 = UIFont.SystemFontOfSize(22, UIFontWeight.Bold);
		public static readonly UIFont Bold_26 = UIFont.SystemFontOfSize(26, UIFontWeight.Bold);
		/// <summary>
		/// Bold_28 and Bold_30 are the fallbacks for the two bold rainbow titles when Noto Sans
		/// ExtraBold cannot be loaded.
		/// </summary>
		public static readonly UIFont Bold_28 = UIFont.SystemFontOfSize(28, UIFontWeight.Bold);
		public static readonly UIFont Bold_30 = UIFont.SystemFontOfSize(30, UIFontWeight.Bold);
	}
}
