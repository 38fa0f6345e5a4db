/*
 * A static palette of shared UIColor values and two alpha factors that views read directly instead
 * of building colors inline. Each field is created once, when the class is first used, and is
 * never reassigned. UIColor.FromRGB takes 0–255 channel values, while the UIColor constructor
 * takes 0–1 floats with an explicit alpha. ColorWithAlpha derives translucent copies of black, and
 * several fields under different names hold identical values.
 */
using UIKit;

namespace LantaVo.iOS.Statics
{
    public static class Colors
    {
        // iOS normalized colors (some colors are shades of the iOS normalized colors)
        public static readonly UIColor Background = UIColor.FromRGB(240, 242, 245);
        public static readonly UIColor RainbowBlue = UIColor.FromRGB(0, 30, 200);
        public static readonly UIColor Gray = UIColor.FromRGB(124, 135, 142);
        public static readonly UIColor Green = UIColor.FromRGB(65, 174, 99);
        public static readonly UIColor LightBlue = UIColor.FromRGB(85, 168, 222);
        public static readonly UIColor Orange = UIColor.FromRGB(243, 148, 22);
        public static readonly UIColor LightOrange = UIColor.FromRGB(250, 237, 220);
        public static readonly UIColor Blue = UIColor.FromRGB(0, 112, 192);
        public static readonly UIColor Red = UIColor.FromRGB(237, 0, 20);
        public static readonly UIColor RoyalBlue = UIColor.FromRGB(18, 21, 148);
        public static readonly UIColor FeaturedColor = UIColor.FromRGB(254, 240, 193);
        public static readonly UIColor LightGrayCustomized = UIColor.FromRGB(165, 172, 185);
        public static readonly UIColor SecondaryLabelGray = UIColor.FromRGB(110, 111, 112);
        /// <summary>
        /// Same channels as LightBlue (85, 168, 222), kept as a separate field.
        /// </summary>
        public static readonly UIColor DistanceLabelBlue = UIColor.FromRGB(85, 168, 222);
        public static readonly UIColor RefundTrackerHeaderBackgroundGray = UIColor.FromRGB(240, 242, 245);
        public static readonly UIColor MerchantSearchHeaderBackgroundGray = UIColor.FromRGB(240, 242, 245);
        public static readonly UIColor MerchantSearchBarPlaceholderLabelGray = UIColor.FromRGB(109, 110, 110);
        /// <summary>
        /// Black at 15% opacity, so the separator tints whatever lies behind it rather than drawing
        /// a fixed gray.
        /// </summary>
        public static readonly UIColor MerchantDetailsSeparatorGray = UIColor.Black.ColorWithAlpha(0.15f);
        /// <summary>
        /// Black at 54% opacity, the same value as ViewHeaderDetailTextColor.
        /// </summary>
        public static readonly UIColor NormalTextTransparentBlack = UIColor.Black.ColorWithAlpha(0.54f);
        public static readonly UIColor ProofResidenceContainer = UIColor.FromRGB(225, 234, 246);
        public static readonly UIColor PurchasesLightGray = UIColor.FromRGB(107, 118, 136);
        public static readonly UIColor PurchasesButtonOrange = UIColor.FromRGB(245, 104, 68);
        /// <summary>
        /// Same 64, 76, 96 as ViewHeaderTextColor.
        /// </summary>
        public static readonly UIColor GrayBlueTextColor = UIColor.FromRGB(64, 76, 96);
        public static readonly UIColor LightGrayBackgroundColor = UIColor.FromRGB(247, 248, 251);
        public static readonly UIColor LightGrayBorderColor = UIColor.FromRGB(231, 238, 249);
        public static readonly UIColor WarningOrange = UIColor.FromRGB(255, 190, 0);
        public static readonly UIColor ErrorContainerRed = UIColor.FromRGB(251, 231, 231);
        public static readonly UIColor LoadingIndicatorTextColor = UIColor.FromRGB(170, 176, 186);
        public static readonly UIColor DetailsTableLabelTextColor = UIColor.FromRGB(117, 117, 117);
        public static readonly UIColor DetailsTableValueTextColor = UIColor.FromRGB(40, 43, 42);

        // Navigation bar
        public static readonly UIColor NavigationBarStandardTextColor = UIColor.White;
        public static readonly UIColor NavigationBarStandardTintColor = UIColor.White;
        public static readonly UIColor NavigationBarStandardBarTintColor = UIColor.Black;
        public static readonly UIColor NavigationBarStandardBackgroundColor = UIColor.Black;
        public static readonly UIColor NavigationBarAlmostBlackBackgroundColor = UIColor.FromRGB(31, 34, 36);

        // Normal color
        public static readonly float HighlightedTextAlpha = 0.8f;
        public static readonly float DisabledTextAlpha = 0.5f;

        // Header
        public static readonly UIColor ViewHeaderTextColor = UIColor.FromRGB(64, 76, 96);
        public static readonly UIColor ViewHeaderDetailTextColor = UIColor.Black.ColorWithAlpha(0.54f);

        // Transparency
        public static readonly UIColor Transparent = UIColor.Clear;

        // Tertiary button
        public static readonly UIColor TertiaryButtonColor = new UIColor(0.961f, 0.408f, 0.267f, 1f);

        // Destructive button
        public static readonly UIColor DestructiveButtonColor = new UIColor(0.824f, 0.075f, 0.075f, 1f);

        // Pager indicator
        public static readonly UIColor PagerIndicatorNormalPageColor = new UIColor(0.69f, 0.72f, 0.82f, 0.5f);
        public static readonly UIColor PagerIndicatorCurrentPageColor = new UIColor(0.54f, 0.59f, 0.74f, 1f);

        public static readonly UIColor RequestedSectionBorder = new UIColor(0.91f, 0.93f, 0.98f, 1f);
        public static readonly UIColor RequestedSectionBackground = new UIColor(0.96f, 0.97f, 0.99f, 1f);
        /// <summary>
        /// About 213, 132, 0 in 0–255 terms.
        /// </summary>
        public static readonly UIColor RequestedTffBadgeColor = new UIColor(0.835f, 0.518f, 0.0f, 1f);

        public static readonly UIColor LightBlueForButton = UIColor.FromRGB(244, 247, 252);
    }
}
