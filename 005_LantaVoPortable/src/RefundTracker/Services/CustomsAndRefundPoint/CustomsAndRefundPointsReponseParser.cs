/*
 * Turns the static-file JSON for customs desks and refund points into model objects on a
 * thread-pool task. Both kinds are mapped field by field with the same shape. Arrays are copied
 * into new arrays, nested information and opening-hour entries become ExtendedInformation objects,
 * and location names are trimmed.
 */
using Newtonsoft.Json;
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker.Services.DataModel;
using CustomsAndRefundPointsDto = LantaVo.Portable.RefundTracker.Services.DataModel.CustomsAndRefundPointsDto;

namespace LantaVo.Portable.RefundTracker.Services.CustomsAndRefundPoint
{
	public class CustomsAndRefundPointsReponseParser : ICustomsAndRefundPointsReponseParser
	{
		public Task<Models.RefundTracker.CustomsAndRefundPoints> ParseCustomsAndRefundPointsAsync(string responseContent)
		{
			return Task.Run(() =>
			{
				// Null Address, Information, OpeningHours or LocationName values stay null. A null
				// CustomsDesks or RefundPoints list, or JSON that is null, throws inside the task,
				// so the returned task faults and the caller's await rethrows.
				var serverData = JsonConvert.DeserializeObject<CustomsAndRefundPointsDto>(responseContent);
				return new Models.RefundTracker.CustomsAndRefundPoints
				{
					CustomsDesks = serverData.CustomsDesks.Select(c => new CustomsDesk
					{
						Address = c.Address?.Select(a => a).ToArray(),
						City = c.City,
						AirportCode = c.AirportCode,
						AirportLocation = c.AirportLocation,
						Category = c.Category,
						Country = c.Country,
						CountryCode = c.CountryCode,
						Information = c.Information?.Select(i => new ExtendedInformation
						{
							Headline = i.Headline,
							Text = i.Text
						}).ToArray(),
						Latitude = c.Latitude,
						Longitude = c.Longitude,
						LocationName = c.LocationName?.Trim(),
						OpeningHours = c.OpeningHours?.Select(i => new ExtendedInformation
						{
							Headline = i.Headline,
							Text = i.Text
						}).ToArray()
					}).ToArray(),
					RefundPoints = serverData.RefundPoints.Select(r => new RefundPoint
					{
						Address = r.Address?.Select(a => a).ToArray(),
						City = r.City,
						AirportCode = r.AirportCode,
						AirportLocation = r.AirportLocation,
						Category = r.Category,
						Country = r.Country,
						CountryCode = r.CountryCode,
						Information = r.Information?.Select(i => new ExtendedInformation
						{
							Headline = i.Headline,
							Text = i.Text
						}).ToArray(),
						Latitude = r.Latitude,
						Longitude = r.Longitude,
						LocationName = r.LocationName?.Trim(),
						OpeningHours = r.OpeningHours?.Select(i => new ExtendedInformation
						{
							Headline = i.Headline,
							Text = i.Text
						}).ToArray()
					}).ToArray()
				};
			});
		}
	}
}
