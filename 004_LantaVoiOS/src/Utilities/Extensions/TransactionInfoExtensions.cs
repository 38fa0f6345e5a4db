/*
 * Maps a refund transaction's status to a display color and a title resource key, and decides
 * whether a Wallet pass may be offered for it. A null transaction or an unlisted status gives a
 * neutral result: a clear color or an empty key. CanDownloadPkPass looks the pass up in the device
 * library by a type ID built from the bundle identifier and a serial from GetPassSerialNumber. It
 * returns true only when no such pass is found.
 */
using System.Globalization;
using System.Linq;
using Foundation;
using PassKit;
using LantaVo.iOS.Statics;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.RefundTracker.Services.DataModel;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Utilities.Extensions
{
    public static class TransactionInfoExtensions
    {
        public static UIColor GetTransactionStateColor(this TransactionInfo source)
        {
            UIColor color = UIColor.Clear;
            if(source != null)
            {
                switch(source.TxnStatus)
                {
                    case RefundTransactionStatus.CashRefund:
                    case RefundTransactionStatus.CashPayment:
                    case RefundTransactionStatus.CashRefundOpen:
                    case RefundTransactionStatus.ActiveCompensationVoucher:
                        color = Colors.WarningOrange;
                        break;
                    case RefundTransactionStatus.ConfirmedRefund:
                    case RefundTransactionStatus.ConfirmedPayment:
                    case RefundTransactionStatus.ConfirmedRefundOpen:
                    case RefundTransactionStatus.ActionRequired:
                        color = Colors.RainbowBlue;
                        break;
                    case RefundTransactionStatus.Completed:
                        color = Colors.Green;
                        break;
                    case RefundTransactionStatus.Expired:
                    case RefundTransactionStatus.NotCompliant:
                    case RefundTransactionStatus.Rejected:
                        color = Colors.Red;
                        break;
                    case RefundTransactionStatus.RequestCancelled:
                        color = Colors.Gray;
                        break;
                    // Any status not listed above keeps UIColor.Clear.
                    default:
                        break;
                }
            }
            return color;
        }

        public static string GetTransactionStateTitleResourceKey(this TransactionInfo source)
        {
            string resourceKey = string.Empty;
            if (source != null)
            {
                switch (source.TxnStatus)
                {
                    case RefundTransactionStatus.Rejected:
                    case RefundTransactionStatus.ConfirmedRefund:
                    case RefundTransactionStatus.CashRefund:
                    case RefundTransactionStatus.ConfirmedPayment:
                    case RefundTransactionStatus.CashPayment:
                    case RefundTransactionStatus.CashRefundOpen:
                    case RefundTransactionStatus.ActiveCompensationVoucher:
                    case RefundTransactionStatus.ActionRequired:
                    case RefundTransactionStatus.Expired:
                    case RefundTransactionStatus.NotCompliant:
                    case RefundTransactionStatus.ConfirmedRefundOpen:
                        // Every listed status except Completed shows the possible-savings label.
                        // RequestCancelled is not listed, so it gets an empty key even though it
                        // has a color.
                        resourceKey = "RefundTrackerDetailsLabelPossibleSavings";
                        break;
                    case RefundTransactionStatus.Completed:
                        // Only Completed shows the realized-savings label.
                        resourceKey = "RefundTrackerDetailsLabelSavings";
                        break;
                    default:
                        break;
                }
            }
            return resourceKey;
        }

        public static bool CanDownloadPkPass(this TransactionInfo source)
        {
			// Wallet support, pass eligibility and an open transaction are all required before the
			// pass library is queried; failing any one returns false.
			if (PKPassLibrary.IsAvailable &&
			    source != null && source.AddToAppleWalletEligibility && source.IsOpen())
			{
				PKPassLibrary passLibrary = new PKPassLibrary();
				// The pass type ID is "pass." followed by the bundle identifier, so bundle x.y
				// gives "pass.x.y".
				string passTypeID = "pass." + NSBundle.MainBundle.BundleIdentifier;
				// A null result means no matching pass is installed, which is the case where a
				// download is offered.
				return passLibrary?.GetPass(passTypeID, GetPassSerialNumber(source)) == null;
			}

			return false;
        }

        private static string GetPassSerialNumber(TransactionInfo document)
        {
            // The serial joins DocId, the amount with two decimals in "en" formatting, the first
            // two letters of the first preferred language (or "en" when none), and a fixed suffix
            // with hyphens. For example, DocId 123, amount 45.5 and language de-DE give
            // "123-45.50-de-rainbow".
            return string.Join("-", new[] {
                document.DocId, 
                document.PurchaseAmount.ToString("F2", new CultureInfo("en")),
                string.Concat(NSLocale.PreferredLanguages?.FirstOrDefault()?.Take(2) ?? "en"),
                "rainbow"
            });
        }
    }
}
