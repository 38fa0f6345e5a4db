/*
 * Maps a refund transaction status to a display color. Released and Completed have their own
 * colors, and every other status keeps the default color.
 */
using Android.Graphics;
using LantaVo.Portable.RefundTracker.Services.DataModel;

namespace LantaVo.Droid.Utils
{
    public class TransactionStatusToColorConverter
    {
        public static Color Convert(RefundTransactionStatus transactionStatus)
        {
            // Default color for every status not handled in the switch.
            Color color = GetColor(Resource.Color.icontightaqua);
            switch (transactionStatus)
            {
                case RefundTransactionStatus.Released:
                    color = GetColor(Resource.Color.apricot);
                    break;
                case RefundTransactionStatus.Completed:
                    color = GetColor(Resource.Color.lime);
                    break;
            }

            return color;
        }

        private static Color GetColor(int resourceId)
        {
            // Resolves the color against the current activity, and any failure gives the fallback
            // color from ResourceExtensions.
            return ResourceExtensions.GetColor(resourceId);
        }
    }
}
