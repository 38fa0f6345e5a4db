/*
 * Opens Apple Maps with driving directions to a free-text address by building a daddr query URL,
 * and checks whether the system can open the maps base URL at all.
 */
using System;
using System.Text;
using Foundation;
using UIKit;

namespace LantaVo.iOS.Services.Map
{
    public class AppleMapsAccessorFunctions
    {
        const string BASE_URL = @"http://maps.apple.com/";

        public static bool IsAvailable()
        {
            var nsurl = NSUrl.FromString(BASE_URL);
            return UIApplication.SharedApplication.CanOpenUrl(nsurl);
        }

        public static void LaunchWithDestinationDirection(string address)
        {
            var stringBuilder = new StringBuilder("http://maps.apple.com/?daddr=");
            // Example: "12 Main St, Springfield" splits into "12 Main St" and " Springfield";
            // words join with + and pieces with ",+", giving daddr=12+Main+St,+Springfield.
            var addressPieces = address.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < addressPieces.Length; ++i)
            {
                var linePieces = addressPieces[i].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                for (int j = 0; j < linePieces.Length; ++j)
                {
                    // Each word is escaped on its own, so the + and ",+" separators appended
                    // afterwards are never escaped.
                    stringBuilder.Append(Uri.EscapeUriString(linePieces[j]));
                    if (j+1 < linePieces.Length)
                    {
                        stringBuilder.Append("+");
                    }
                }
                if (i+1 < addressPieces.Length)
                {
                    stringBuilder.Append(",+");
                }
            }

            var nsurl = NSUrl.FromString(stringBuilder.ToString());
            // A string NSUrl cannot parse yields null, and then nothing is opened.
            if (nsurl == null)
                return;
            // The completion handler ignores whether the URL opened.
            UIApplication.SharedApplication.OpenUrl(nsurl, new NSDictionary(), success => {});
        }
    }
}
