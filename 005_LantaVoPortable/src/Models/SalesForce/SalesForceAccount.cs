/*
 * Maps Salesforce REST JSON onto C# types through Newtonsoft JsonProperty attributes. There is an
 * OAuth token response, a generic query result root whose Records hold typed entries, and account
 * records with address, brand, geolocation and publishing fields. SalesForceEntity adds a
 * reflection helper that returns the JSON key bound to a C# property, so callers can get a field's
 * key from its property name.
 */
using Newtonsoft.Json;
using System;
using System.Reflection;

namespace LantaVo.Portable.Models.SalesForce {
	public class SalesForceAccount : SalesForceEntity {
		/// <summary>
		/// Salesforce record metadata giving the object type and its REST url.
		/// </summary>
		[JsonProperty(PropertyName = "attributes")]
		public SalesForceAttributes Attributes { get; set; }

		[JsonProperty(PropertyName = "name")]
		public string Name { get; set; }

		[JsonProperty(PropertyName = "Pub_Address_Street__c")]
		public string Street { get; set; }

		[JsonProperty(PropertyName = "Pub_Address_City__c")]
		public string City { get; set; }

		[JsonProperty(PropertyName = "Pub_Address_Country__c")]
		public string Country { get; set; }

		[JsonProperty(PropertyName = "Pub_Address_Zip_Postal_Code__c")]
		public string PostalCode { get; set; }

		[JsonProperty(PropertyName = "Pub_Address_State_Province__c")]
		public string Province { get; set; }

		[JsonProperty(PropertyName = "Pub_Brand__c")]
		public string Brand { get; set; }

		[JsonProperty(PropertyName = "Pub_Store_Name__c")]
		public string StoreName { get; set; }

		[JsonProperty(PropertyName = "Sub_Type__c")]
		public string SubType { get; set; }

		/// <summary>
		/// Coordinates arrive in three shapes: these two string components, the Pub_Latitude__c and
		/// Pub_Longitude__c strings below, and the nested PubGeoLocation holding floats. Each is
		/// bound to its own key, so each is filled independently of the others.
		/// </summary>
		[JsonProperty(PropertyName = "Pub_Geolocation__Latitude__s")]
		public string GeoLocationLatitude { get; set; }

		[JsonProperty(PropertyName = "Pub_Geolocation__Longitude__s")]
		public string GeoLocationLongitude { get; set; }

		[JsonProperty(PropertyName = "Pub_Geolocation__c")]
		public SalesForcePubGeoLocation PubGeoLocation { get; set; }

		[JsonProperty(PropertyName = "Pub_Product_Category__c")]
		public string ProductCategory { get; set; }

		[JsonProperty(PropertyName = "Pub_Multibrand_shop_top_brands__c")]
		public string TopBrands { get; set; }

		[JsonProperty(PropertyName = "Pub_Phone__c")]
		public string Phone { get; set; }

		/// <summary>
		/// A missing key leaves the default false.
		/// </summary>
		[JsonProperty(PropertyName = "Pub_Publish__c")]
		public bool Published { get; set; }

		/// <summary>
		/// Nullable, so a JSON null or an absent date binds as null.
		/// </summary>
		[JsonProperty(PropertyName = "Pub_Last_Published_Date__c")]
		public DateTime? PublishDate { get; set; }

		[JsonProperty(PropertyName = "Pub_Last_Published_By__c")]
		public string PublishedBy { get; set; }

		[JsonProperty(PropertyName = "Pub_Latitude__c")]
		public string Latitude { get; set; }

		[JsonProperty(PropertyName = "Pub_Longitude__c")]
		public string Longitude { get; set; }

		/// <summary>
		/// Unlike the other fields, its key is the C# name itself; it stays null when the key is
		/// absent.
		/// </summary>
		[JsonProperty(PropertyName = "DistanceToOwnLocation")]
		public double? DistanceToOwnLocation { get; set; }
	}

	public class SalesForceAttributes : ISalesForceEntity {
		[JsonProperty(PropertyName = "type")]
		public string Type { get; set; }

		[JsonProperty(PropertyName = "url")]
		public string Url { get; set; }
	}

	/// <summary>
	/// OAuth token response; IssuedAt is kept as raw text and is not parsed here.
	/// </summary>
	public class SalesForceAuthResponse : ISalesForceEntity {
		[JsonProperty(PropertyName = "access_token")]
		public string AccessToken { get; set; }

		[JsonProperty(PropertyName = "instance_url")]
		public string InstanceUrl { get; set; }

		[JsonProperty(PropertyName = "id")]
		public string Id { get; set; }

		[JsonProperty(PropertyName = "token_type")]
		public string TokenType { get; set; }

		[JsonProperty(PropertyName = "issued_at")]
		public string IssuedAt { get; set; }

		[JsonProperty(PropertyName = "signature")]
		public string Signature { get; set; }
	}

	public class SalesForceEntity : ISalesForceEntity {
		/// <summary>
		/// Looks up the public property named propertyName on T and reads its JsonProperty name, so
		/// GetJsonPropertyName&lt;SalesForceAccount&gt;("City") returns "Pub_Address_City__c". If
		/// the name is unknown or the property has no attribute, a null reaches .PropertyName and a
		/// NullReferenceException is thrown; passing nameof(...) keeps the name valid.
		/// </summary>
		public static string GetJsonPropertyName<T>(string propertyName) {
			return typeof(T).GetRuntimeProperty(propertyName).GetCustomAttribute<JsonPropertyAttribute>().PropertyName;
		}
	}

	/// <summary>
	/// Nested geolocation value whose coordinates are floats, unlike the string coordinates on the
	/// account.
	/// </summary>
	public class SalesForcePubGeoLocation : ISalesForceEntity {
		[JsonProperty(PropertyName = "Pub_Latitude__c")]
		public float Latitude { get; set; }

		[JsonProperty(PropertyName = "Pub_Longitude__c")]
		public float Longitude { get; set; }
	}

	/// <summary>
	/// Query result envelope: TotalSize counts all matches, Records holds this batch, and Done is
	/// false while further batches remain.
	/// </summary>
	public class SalesForceResponseRoot<T> : ISalesForceEntity {
		[JsonProperty(PropertyName = "totalSize")]
		public int TotalSize { get; set; }

		[JsonProperty(PropertyName = "done")]
		public bool Done { get; set; }

		[JsonProperty(PropertyName = "records")]
		public T[] Records { get; set; }
	}
}
