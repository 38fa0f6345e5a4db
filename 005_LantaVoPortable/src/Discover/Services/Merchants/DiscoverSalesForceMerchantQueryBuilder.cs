/*
 * Builds URL-ready Salesforce query strings that select merchant accounts. Each query selects a
 * fixed field list from Account, limited to the merchant subtype, plus a distance column when a
 * location is given. It then adds either a city condition or a radius condition, and an ORDER BY.
 * Field names are the JsonProperty names read by reflection from SalesForceAccount. The parts are
 * appended line by line, the newlines are turned into '+' separators, and the whole string is
 * URI-escaped.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using LantaVo.Portable.Common;
using LantaVo.Portable.Models.SalesForce;

namespace LantaVo.Portable.Discover.Services.Merchants
{
	public class DiscoverSalesForceMerchantQueryBuilder : IDiscoverSalesForceMerchantQueryBuilder
	{
		private const string SELECT = "SELECT";
		private const string FROM = "FROM";
		private const string WHERE = "WHERE";
		private const string AND = "AND";
		/// <summary>
		/// The '+' plays the same role as the newlines, which Create also turns into '+'.
		/// </summary>
		private const string ORDER_BY = "ORDER+BY";
		private const string MERCHANT_SUB_TYPE = "Merchant";
		/// <summary>
		/// Default search radius, measured in whatever unit is passed to the query methods.
		/// </summary>
		public const int NEARBY_RADIUS = 5;

		private Func<string, string, string, string> DistanceCalcFunction
		{
			get
			{
				return (lat, lon, unit) =>
				{
					// Latitude, longitude and unit are inserted as given, without escaping.
					return string.Format("DISTANCE(Pub_Geolocation__c, GEOLOCATION({0},{1}), '{2}')", lat, lon, unit);
				};
			}
		}

		private Func<string, string, string, string> DistanceCalcQueryField
		{
			get
			{
				return (lat, lon, unit) =>
				{
					 // Appends the JSON name of DistanceToOwnLocation after the DISTANCE
					 // expression as the column alias, joined by '+'.
					 return string.Format("{0}+{1}", DistanceCalcFunction(lat, lon, unit), GetJsonPropertyName<SalesForceAccount>("DistanceToOwnLocation"));
				};
			}
		}

		/// <summary>
		/// With a location, the query gets a distance column and is ordered by distance; without
		/// one, it is ordered by store name.
		/// </summary>
		public string GetMerchantsForCity(string cityName, IGeoLocation location = null, string unit = "km")
		{
			List<string> merchantQueryFields;
			if (location == null)
			{
				// Copies the base fields so the shared array is never changed by adding the
				// distance field.
				merchantQueryFields = new List<string>(_merchantBaseQueryFields);
			}
			else
			{
				merchantQueryFields = new List<string>(_merchantBaseQueryFields);
				merchantQueryFields.Add(DistanceCalcQueryField(location.Latitude, location.Longitude, unit));
			}

			var sb = CreateQueryBaseForAccount(merchantQueryFields);

			sb.AppendLine(AND);
			// EscapeQueryValue keeps quotes in the city name from ending the literal. A null name
			// becomes an empty literal ''.
			sb.AppendLine(string.Format("{0}='{1}'", GetJsonPropertyName<SalesForceAccount>("City"), EscapeQueryValue(cityName)));

			if (location != null)
			{
				sb.AppendLine(ORDER_BY);
				sb.AppendLine(DistanceCalcFunction(location.Latitude, location.Longitude, unit));
			}
			else
			{
				sb.AppendLine(ORDER_BY);
				sb.AppendLine(GetJsonPropertyName<SalesForceAccount>("StoreName"));
			}

			return Create(sb);
		}

		/// <summary>
		/// The location is dereferenced, so it must not be null.
		/// </summary>
		public string GetMerchantsForByLocation(IGeoLocation location, string unit = "km", double? searchRadius = NEARBY_RADIUS)
		{
			// An explicit null radius falls back to the default, just like an omitted one.
			if (!searchRadius.HasValue)
			{
				searchRadius = NEARBY_RADIUS;
			}

			List<string> merchantQueryFields = new List<string>(_merchantBaseQueryFields)
			{
				DistanceCalcQueryField(location.Latitude, location.Longitude, unit)
			};

			var sb = CreateQueryBaseForAccount(merchantQueryFields);

			sb.AppendLine(AND);
			// Invariant culture keeps a dot as decimal separator, so 2.5 is written "2.5" and not
			// "2,5" under other locales.
			sb.AppendLine(string.Format("{0} < {1}", DistanceCalcFunction(location.Latitude, location.Longitude, unit), searchRadius.Value.ToString(CultureInfo.InvariantCulture)));
			sb.AppendLine(ORDER_BY);
			sb.AppendLine(DistanceCalcFunction(location.Latitude, location.Longitude, unit));

			return Create(sb);
		}

		private StringBuilder CreateQueryBaseForAccount(List<string> merchantQueryFields)
		{
			StringBuilder sb = new StringBuilder();

			sb.AppendLine(SELECT);
			sb.AppendLine(string.Format("{0}", string.Join(",", merchantQueryFields)));
			sb.AppendLine(FROM);
			sb.AppendLine("Account");
			sb.AppendLine(WHERE);
			sb.AppendLine(string.Format("{0}='{1}'", GetJsonPropertyName<SalesForceAccount>("SubType"), MERCHANT_SUB_TYPE));

			return sb;
		}

		private string Create(StringBuilder sb)
		{
			// Trim drops the final newline from the last AppendLine. For example,
			// "SELECT\nA,B\nFROM" becomes "SELECT+A,B+FROM".
			var query = sb.ToString().Trim().Replace(Environment.NewLine, "+");

			// Spaces and characters such as '<' are percent-escaped, while the '+' separators are
			// left as they are.
			return Uri.EscapeUriString(query);
		}

		private static string EscapeQueryValue(string value)
		{
			// Backslashes are doubled first, so the backslashes added for quotes are not doubled
			// again. For example, O'Brien's becomes O\'Brien\'s.
			return value?.Replace("\\", "\\\\").Replace("'", "\\'");
		}

		private static string GetJsonPropertyName<T>(string propertyName)
		{
			// Returns null when the property or its JsonProperty attribute is missing, and such a
			// field then shows up as an empty name in the query.
			return typeof(T).GetRuntimeProperty(propertyName)?.GetCustomAttribute<JsonPropertyAttribute>()?.PropertyName;
		}

		/// <summary>
		/// An instance field, so this reflection runs once for each builder instance.
		/// </summary>
		private readonly string[] _merchantBaseQueryFields =
		{
			GetJsonPropertyName<SalesForceAccount>("Name"),
			GetJsonPropertyName<SalesForceAccount>("Brand"),
			GetJsonPropertyName<SalesForceAccount>("StoreName"),
			GetJsonPropertyName<SalesForceAccount>("Street"),
			GetJsonPropertyName<SalesForceAccount>("City"),
			GetJsonPropertyName<SalesForceAccount>("PostalCode"),
			GetJsonPropertyName<SalesForceAccount>("Country"),
			GetJsonPropertyName<SalesForceAccount>("Phone"),
			GetJsonPropertyName<SalesForceAccount>("Latitude"),
			GetJsonPropertyName<SalesForceAccount>("Longitude"),
			GetJsonPropertyName<SalesForceAccount>("ProductCategory"),
			GetJsonPropertyName<SalesForceAccount>("TopBrands")
		};
	}
}
