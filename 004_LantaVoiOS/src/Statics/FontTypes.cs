/*
 * Maps text roles to concrete fonts defined in Fonts, so screens can ask for a role instead of a
 * weight and size. Several roles share one UIFont instance, for example Paragraph and
 * NavigationBarAction. Values are fixed when the class first initializes.
 */
using UIKit;

namespace LantaVo.iOS.Statics
{
	public static class FontTypes
	{
		/// <summary>
		/// The title roles prefer the Noto Sans faces. When such a font is not available, FromName
		/// has returned null and the ?? picks a system font of matching size.
		/// </summary>
		public static readonly UIFont RainbowTitle = (Fonts.NotoSansBold ?? Fonts.Semibold_28);
		public static readonly UIFont RainbowTitleBold = (Fonts.NotoSansExtraBold ?? Fonts.Bold_28);
		public static readonly UIFont RainbowTitleBoldExtra = (Fonts.NotoSansExtraBold ?? Fonts.Bold_30);
		public static readonly UIFont Headline1 = (Fonts.Light_40);
		public static readonly UIFont Headline2 = (Fonts.Light_34);
		public static readonly UIFont Headline3 = (Fonts.Medium_25);
		public static readonly UIFont Headline4 = (Fonts.Bold_22);
		public static readonly UIFont LargeParagraph = (Fonts.Regular_20);
		public static readonly UIFont NavigationBarTitle = (Fonts.Semibold_17);
		public static readonly UIFont NavigationBarAction = (Fonts.Regular_17);
		public static readonly UIFont ParagraphTitle = (Fonts.Semibold_17);
		public static readonly UIFont Paragraph = (Fonts.Regular_17);
		public static readonly UIFont ButtonTitle = (Fonts.Bold_16);
		public static readonly UIFont SmallParagraph = (Fonts.Regular_15);
		public static readonly UIFont DetailSectionHeaderTitle = (Fonts.Regular_15);
		public static readonly UIFont Label_Footnote = (Fonts.Regular_13);
		public static readonly UIFont SubHead = (Fonts.Medium_12);
		public static readonly UIFont TabBarCaption = (Fonts.Regular_10);
	}
}
