/*
 * Display-ready merchant data produced by MerchantDomainToViewModelMapper, with a cleaned address,
 * phone number and description, and the merchant's categories exposed as Tags. Properties are set
 * once in the constructor and cannot change afterwards, so changed text means building a new
 * instance.
 */
using System;
using System.Collections.Generic;

namespace LantaVo.Portable.Merchants
{
    public class MerchantViewModel
    {
        public string Area { get; private set; }
        public string Title { get; private set; }
        public string Address { get; private set; }
        public string PhoneNumber { get; private set; }
        public string DetailedDescription { get; private set; }
        public IList<string> Tags { get; private set; }
        public Uri WebAddress { get; private set; }
        public Uri HeaderImageUrl { get; private set; }
        public string OpeningHours { get; private set; }
        public double Latitude { get; private set; }
        public double Longitude { get; private set; }

        public MerchantViewModel(string title, string area, string address, string phoneNumber, string detailedDescription, IList<string> tags, Uri webAddress, Uri headerImageUrl, string openingHours, double latitude, double longitude)
        {
            Title = title;
            Area = area;
            Address = address;
            PhoneNumber = phoneNumber;
            DetailedDescription = detailedDescription;
            Tags = tags;
            WebAddress = webAddress;
            HeaderImageUrl = headerImageUrl;
            OpeningHours = openingHours;
            Latitude = latitude;
            Longitude = longitude;
        }
    }
}
