/*
 * Builds a VerifyTravellerRequest from a scanned document: it copies the country, number, type and
 * nationality fields, upper-cases both names and parses both dates.
 */
using System;
using LantaVo.Portable.Models.AccountVerification;
using LantaVo.Portable.Models.Scanner;

namespace LantaVo.Portable.Utilities
{
    public static class DocumentScanResultExtensions
    {
        public static VerifyTravellerRequest ToVerifyTravellerRequest(this DocumentScanResult documentScanResult)
        {
            // Names are upper-cased with the current culture, and a null name throws.
            var request = new VerifyTravellerRequest
            {
                IssuingCountryIcaoCode = documentScanResult.CountryOfIssue,
                LastName = documentScanResult.LastName.ToUpper(),
                FirstName = documentScanResult.FirstName.ToUpper(),
                Number = documentScanResult.DocumentNumber,
                DocumentType = documentScanResult.DocumentType,
                NationalityCountryIcaoCode = documentScanResult.NationalityCountryCode
            };

            // Both dates use the six-digit yyMMdd pattern, e.g. "850312" is year 85, month 03, day
            // 12; ToDate yields a nullable.
            var dateOfBirth = documentScanResult.DateOfBirth.ToDate("yyMMdd");
            var expiryDate = documentScanResult.DocumentExpiryDate.ToDate("yyMMdd");

            // A date that does not parse leaves that request property at its default rather than
            // failing the whole mapping.
            if (dateOfBirth.HasValue)
            {
                request.DateOfBirth = dateOfBirth.Value;
            }
            if (expiryDate.HasValue)
            {
                request.ExpiryDate = expiryDate.Value;
            }

            return request;
        }
    }
}
