/*
 * Base for SalesForce models that looks up the JSON key a property is mapped to.
 */
using System.Reflection;
using Newtonsoft.Json;

namespace LantaVo.Portable.Api.SalesForce.Model
{
    public class SalesForceEntity : ISalesForceEntity
    {
        /// <summary>
        /// GetJsonPropertyName&lt;SalesForceAccount&gt;("City") returns Pub_Address_City__c; an
        /// unknown property, or one without JsonProperty, throws NullReferenceException.
        /// </summary>
        public static string GetJsonPropertyName<T>(string propertyName)
        {
            var property = typeof(T).GetRuntimeProperty(propertyName);

            return property.GetCustomAttribute<JsonPropertyAttribute>().PropertyName;
        }
    }
}
