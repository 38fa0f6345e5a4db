// Stands in for Xamarin.iOS Foundation.NSError: a domain, a code and a user-info dictionary.
using System;

namespace Foundation
{
    public class NSError : NSObject
    {
        public static readonly NSString LocalizedDescriptionKey = new NSString("NSLocalizedDescription");

        public NSError(NSString domain, nint code) : this(domain, code, null)
        {
        }

        public NSError(NSString domain, nint code, NSDictionary userInfo)
        {
            Domain = domain?.ToString();
            Code = code;
            UserInfo = userInfo ?? new NSDictionary();
        }

        public string Domain { get; }

        public nint Code { get; }

        public NSDictionary UserInfo { get; }

        public string LocalizedDescription => UserInfo[LocalizedDescriptionKey]?.ToString()
            ?? $"The operation couldn’t be completed. ({Domain} error {Code}.)";

        /// <summary>
        /// Foundation also appends UserInfo={...} when the user-info dictionary holds entries,
        /// which this stub never does.
        /// </summary>
        public override string Description => $"Error Domain={Domain} Code={Code} \"{LocalizedDescription}\"";

        public static NSError FromDomain(NSString domain, nint code) => new NSError(domain, code);
    }
}
