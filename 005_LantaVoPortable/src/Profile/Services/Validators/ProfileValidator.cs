/*
 * Converts an HTTP response into a server-side validation error. Only 400 responses are read.
 * Their body is deserialised as camel-case ProblemDetails, and every message under every key of
 * Errors becomes one ApiValidationError whose id is the key converted to an integer. For example,
 * {"errors":{"12":["a","b"]}} yields two errors with id 12. Any other status, a body that fails
 * JSON parsing, or a missing Errors map gives an empty ServerSideValidationError.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.Json;
using System.Threading.Tasks;

using LantaVo.Portable.Api;
using LantaVo.Portable.Common;

namespace LantaVo.Portable.Profile.Services.Validators
{
    public class ProfileValidator : IProfileValidator
    {
        public async Task<ValidationError> GetServerSideValidations(System.Net.Http.HttpResponseMessage httpResponseMessage)
        {
            if (httpResponseMessage.StatusCode == HttpStatusCode.BadRequest)
            {
                var responseContent = await httpResponseMessage.Content.ReadAsStringAsync();

                try
                {
                    var problemDetails = System.Text.Json.JsonSerializer.Deserialize<ProblemDetails>(responseContent, new JsonSerializerOptions
                    {
                        PropertyNamingPolicy = JsonNamingPolicy.CamelCase
                    });

                    if (problemDetails != null && problemDetails.Errors != null)
                    {
                        var errors = new List<ApiValidationError>();

                        foreach (var key in problemDetails.Errors.Keys)
                        {
                            foreach (var error in problemDetails.Errors[key])
                            {
                                errors.Add(new ApiValidationError
                                {
                                    ValidationErrorId = Convert.ToInt32(key),
                                    ValidationDescription = error
                                });
                            }
                        }

                        return new ServerSideValidationError(errors);
                    }
                }
                catch (JsonException ex)
                {
                    // The parse failure is written to the console, and control falls through to
                    // the empty result.
                    Console.WriteLine("Error deserializing JSON: " + ex.Message);
                }
            }

            return new ServerSideValidationError();
        }
    }
}
