/*
 * Loads the app's image assets into shared static fields by asset name, using the AsImage and
 * AsTemplateImage string extensions. It also exposes the app's primary icon, read from the
 * bundle's Info.plist. Field initializers run once when the class initializes, so every listed
 * image is created together and reused; the icon property is read afresh on each access. An asset
 * name that does not match a bundled image is passed to the extension as it stands, with no check
 * here.
 */
using Foundation;
using LantaVo.iOS.Utilities.Extensions;
using UIKit;

namespace LantaVo.iOS.Statics
{
	public class Icons
	{
		#region Completed

		/// <summary>
		/// Each field stores the image returned for the asset name on the left.
		/// </summary>
		public static readonly UIImage AddDocument = "add-document".AsImage();
		public static readonly UIImage ScanPassport = "scan-passport".AsImage();
		public static readonly UIImage TakeSelfie = "take-selfie".AsImage();
		/// <summary>
		/// Icons built with AsTemplateImage, such as the camera, trash, plus, back and close icons,
		/// use a different extension from those built with AsImage.
		/// </summary>
		public static readonly UIImage IconCameraAdd = "camera-add".AsTemplateImage();
		public static readonly UIImage IconCameraReTake = "camera-retake".AsTemplateImage();
		public static readonly UIImage IconTrash = "trash-01".AsTemplateImage();
		public static readonly UIImage IconAlert = "icon-alert".AsImage();
		public static readonly UIImage IconPlus = "icon-plus".AsTemplateImage();
		public static readonly UIImage Purchases = "purchases".AsImage();
		public static readonly UIImage AddTaxFreeForm = "addTFF".AsImage();
		public static readonly UIImage ArrowRight = "icon-nextcell".AsImage();
		public static readonly UIImage IconImageUp = "image-up--16px".AsTemplateImage();
		public static readonly UIImage IconHelpCircle = "help-circle".AsTemplateImage();
		public static readonly UIImage IconBack = "icon-back".AsTemplateImage();
		public static readonly UIImage IconDropdown = "icon-dropdown".AsImage();
		public static readonly UIImage IconCalendar = "icon-calendar".AsImage();
		public static readonly UIImage IconFranceFlag = "icon-flag-france".AsImage();
		public static readonly UIImage IconExclamationInCircle = "icon-exclamation".AsTemplateImage();
		public static readonly UIImage IconRejection = "icon-rejection".AsImage();
		public static readonly UIImage IconClose = "icon-close".AsTemplateImage();
		public static readonly UIImage IconCloseDark = "icon-close-dark".AsTemplateImage();
		public static readonly UIImage PurchaseSubmittedHeaderImage = "Illustration-submit".AsImage();
		public static readonly UIImage IconReview = "icon-review".AsImage();
		public static readonly UIImage IconValidate = "icon-validate".AsImage();
		public static readonly UIImage IconRightArrow = "icon-right-arrow".AsImage();
		public static readonly UIImage IconRightArrowWhite = "icon_right_arrow_white".AsImage();
		public static readonly UIImage IconHourglass = "icon-hourglass".AsImage();
		public static readonly UIImage IconAppleWallet = "apple_wallet".AsImage();
		public static readonly UIImage IconIdentityInformation = "icon-identity-information".AsImage();
		public static readonly UIImage IconIdentityInformationFramed = "icon-identity-information-framed".AsImage();
		public static readonly UIImage IconIdentityVerification = "icon-identity-verification".AsImage();
		public static readonly UIImage IconRefundMethod = "icon-refund-method".AsImage();
		public static readonly UIImage IconContactDetails = "icon-contact-details".AsImage();
		public static readonly UIImage IconPermanentAddress = "icon-permanent-address".AsImage();
		public static readonly UIImage IconTravelDetails = "icon-travel-details".AsImage();
		public static readonly UIImage IconSettings = "icon-settings".AsImage();
		public static readonly UIImage IconDownload = "icon-download".AsTemplateImage();
		public static readonly UIImage CameraAddOnBoarding = "camera-add-onboarding".AsImage();
		public static readonly UIImage Store = "Store".AsImage();
		public static readonly UIImage TffStamp = "tff-stamp".AsImage();
		public static readonly UIImage IconShield = "icon-shield".AsImage();
		public static readonly UIImage IconCreditCard = "icon-credit-card-02".AsImage();
		public static readonly UIImage IconCreditCardBlack = "credit-card-03-black".AsImage();
		public static readonly UIImage IconSelfie = "icon-selfie".AsImage();
		public static readonly UIImage IconFailedVerification = "image-ncpt-failed".AsImage();
		public static readonly UIImage IconVisa = "icon-visa".AsImage();
		public static readonly UIImage IconRefresh = "icon-refresh".AsImage();
		public static readonly UIImage ArrowSearch = "ArrowSearch".AsImage();
		public static readonly UIImage Magnifier = "search".AsImage();

		#endregion Completed

		/// <summary>
		/// A property rather than a field, so the Info.plist lookup and image load repeat on every
		/// get.
		/// </summary>
		public static UIImage GetCurrentAppIcon
		{
			get
			{
				// Walks CFBundleIcons, then CFBundlePrimaryIcon, then CFBundleIconFiles. If either
				// dictionary key is absent, the as cast yields null and the next indexer throws a
				// NullReferenceException.
				var icons = (NSBundle.MainBundle.InfoDictionary["CFBundleIcons"] as NSDictionary)["CFBundlePrimaryIcon"] as NSDictionary;
				var files = icons["CFBundleIconFiles"] as NSArray;
				// Takes the last name in the list: with three entries, Count is 3 and index 2 is
				// used. The list must be non-empty, because Count is unsigned and 0 - 1 wraps to a
				// huge index.
				var lastIconName = files.GetItem<NSString>(files.Count - 1);

				// FromBundle looks the name up in the main bundle and returns null if no image
				// matches.
				return UIImage.FromBundle(lastIconName);
			}
		}
	}
}
