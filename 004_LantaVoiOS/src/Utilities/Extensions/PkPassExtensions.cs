/*
 * Builds a Wallet pass from a stream and checks whether the device's pass library already holds
 * it. PkPassExists relies on ToPKPass returning null for a missing or empty stream.
 */
using System.IO;
using Foundation;
using PassKit;

namespace LantaVo.iOS.Utilities.Extensions
{
    public static class PkPassExtensions
    {
        public static PKPass ToPKPass(this Stream stream)
        {
            if (stream != null && stream.Length > 0)
            {
                NSData data = NSData.FromStream(stream);
                var error = new NSError(new NSString("42"), -42);
                var pass = new PKPass(data, out error);
                // Rewinds the stream after NSData has read it, so the caller can read it again
                // from the start.
                stream.Position = 0L;
                return pass;
            }
            return null;
        }

        public static bool PkPassExists(this Stream stream)
        {
            var pass = stream.ToPKPass();
            return PKPassLibrary.IsAvailable && pass != null && new PKPassLibrary().Contains(pass);
        }
    }
}
