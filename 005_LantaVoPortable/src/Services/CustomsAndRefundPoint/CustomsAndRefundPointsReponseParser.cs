/*
 * Turns the raw JSON body of the customs-and-refund-points file into model objects. The text is
 * deserialized into a transfer object inside a thread-pool task. Each customs desk and refund
 * point is then mapped field by field into the matching model type, with location names trimmed
 * and nested address, information and opening-hours lists copied into new arrays.
 */
using Newtonsoft.Json;
using LantaVo.Portable.Models.RefundTracker;
using System.Linq;

namespace LantaVo.Portable.Services.CustomsAndRefundPoint
{
    public class CustomsAndRefundPointsReponseParser : ICustomsAndRefundPointsReponseParser
    {
        public Task<Models.RefundTracker.CustomsAndRefundPoints?> ParseCustomsAndRefundPointsAsync(string responseContent)
        {
            // Task.Run moves deserialization and mapping off the caller's thread; any exception,
            // including a JSON parse error, is raised when the returned task is awaited.
            return Task.Run(() =>
            {
                var responseObject = JsonConvert.DeserializeObject<CustomsAndRefundPointsDto>(responseContent);

                // CustomsDesks and RefundPoints on the deserialized object are read without null
                // checks, so a body of literal null, or one lacking either list, makes the task
                // fault with NullReferenceException; nested lists that are absent simply stay null
                // in the model.
                return new Models.RefundTracker.CustomsAndRefundPoints()
                {
                    CustomsDesks = responseObject.CustomsDesks.Select(c => new Models.RefundTracker.CustomsDesk
                    {
                        Address = c.Address?.Select(a => a)?.ToArray(),
                        City = c.City,
                        AirportCode = c.AirportCode,
                        AirportLocation = c.AirportLocation,
                        Category = c.Category,
                        Country = c.Country,
                        CountryCode = c.CountryCode,
                        Information = c.Information?.Select(i => new Models.RefundTracker.ExtendedInformation { Headline = i.Headline, Text = i.Text })?.ToArray(),
                        Latitude = c.Latitude,
                        Longitude = c.Longitude,
                        LocationName = c.LocationName?.Trim(),
                        OpeningHours = c.OpeningHours?.Select(i => new Models.RefundTracker.ExtendedInformation { Headline = i.Headline, Text = i.Text })?.ToArray()
                    })?.ToArray(),
                    RefundPoints = responseObject.RefundPoints.Select(r => new Models.RefundTracker.RefundPoint
                    {
                        Address = r.Address?.Select(a => a)?.ToArray(),
                        City = r.City,
                        AirportCode = r.AirportCode,
                        AirportLocation = r.AirportLocation,
                        Category = r.Category,
                        Country = r.Country,
                        CountryCode = r.CountryCode,
                        Information = r.Information?.Select(i => new Models.RefundTracker.ExtendedInformation { Headline = i.Headline, Text = i.Text })?.ToArray(),
                        Latitude = r.Latitude,
                        Longitude =  r.Longitude,
                        LocationName = r.LocationName?.Trim(),
                        OpeningHours = r.OpeningHours?.Select(i => new Models.RefundTracker.ExtendedInformation { Headline = i.Headline, Text = i.Text })?.ToArray()
                    })?.ToArray()
                };
            });
        }
    }
}
