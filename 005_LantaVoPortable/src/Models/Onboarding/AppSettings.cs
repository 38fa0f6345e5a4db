/*
 * Holds the app's settings tree: a root object whose properties each point to a nested settings
 * class for one feature area, such as mobile validation, guest mode, payment methods and refunds.
 * Most nested values are plain flags or strings. MobileValidationSettings and PaymentMethod carry
 * defaults that apply when a value is not assigned. HomeCards is filtered on read, so callers only
 * see cards whose IsValid is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LantaVo.Portable.Models.Dto;

namespace LantaVo.Portable.Models.Onboarding
{
    public class AppSettings
    {
        /// <summary>
        /// Keeps every assigned card, including invalid ones; filtering happens only in the
        /// HomeCards getter.
        /// </summary>
        private IEnumerable<HomeCard> homeCards;

        public B2CSettings B2C { get; set; }

        public MobileValidationSettings MobileValidation { get; set; }

        public IEnumerable<HomeCard> HomeCards 
        {
            // Re-runs the lazy Where on each read, so a later change to a card's IsValid shows up
            // in later reads. A null backing list yields null rather than an empty sequence.
            get => homeCards?.Where(r => r.IsValid);
            set { homeCards = value; }
        }

        public MoreTabSettings MoreTab { get; set; }
        public GuestModeSettings GuestMode { get; set; }
        public ProfileTabSettings Profile { get; set; }
        public MyRefundsTabSettings MyRefunds { get; set; }
        public MerchantSettings Merchants { get; set; }
        public CommonSettings Common { get; set; }

        public class B2CSettings
        {
            public IEnumerable<string> ActiveCountries { get; set; }
            public RejectedInvoice RejectedInvoice { get; set; }
        }

        public class RejectedInvoice
        {
            public double VisibilityDays { get; set; }
        }

        public class CommonSettings
        {
            public bool IsVisaPromotionEnabled { get; set; }
        }

        public class GuestModeSettings
        {
            public bool GuestModeEnabled { get; set; }
        }

        public class MerchantSettings
        {
            public string Client { get; set; }
        }


        public class MobileValidationSettings
        {
            /// <summary>
            /// Defaults below are initializer values, replaced only when the property is assigned.
            /// </summary>
            public String[] ActiveCountries { get; set; } = new string[] { "SG" };

            public string WifiSsid { get; set; } = "Wi-Fi@Changi";

            public string Client { get; set; } = "cas";

            public bool SkipZoneCheck { get; set; } = false;

            public bool SkipEligibilityCheck { get; set; } = false;

            public bool SkipIdentityCheck { get; set; } = false;

            /// <summary>
            /// Nullable so an unassigned value stays distinguishable from an explicit false.
            /// </summary>
            public bool? UseAlipayRefundTarget { get; set; } = null;

            public GeofenceCheck GeofenceCheck { get; set; }
        }

        public class GeofenceCheck
        {
            public bool Active { get; set; } = false;
            /// <summary>
            /// Latitude, longitude and radius are kept as strings, so any numeric use must parse
            /// them first.
            /// </summary>
            public List<Coordinates> Coordinates { get; set; }
        }
        public class Coordinates
        {
            public string Latitude { get; set; }
            public string Longitude { get; set; }
            public string RadiusMeters { get; set; }
        }

        public class MoreTabSettings
        {
            public ContactUs ContactUs { get; set; }
        }

        public class ContactUs
        {
            public bool CallUsIsVisible { get; set; }
        }

        public class MyRefundsTabSettings
        {
            public bool IdentityVerificationVerifiedFlowEnabled { get; set; }
            public bool TravelDocNotNullEnabled { get; set; }
        }

        public class ProfileTabSettings
        {
            public PaymentMethod PaymentMethod { get; set; }
            public bool IsVerificationEnabled { get; set; }
        }

        public class PaymentMethod
        {
            public bool IsCreditCardAllowed { get; set; }
            public bool IsAlipayAllowed { get; set; }
            public bool IsWeChatAllowed { get; set; }
            public string GetNcidUrl { get; set; } = "/paymenttarget/creditcard";
        }
    }
}
