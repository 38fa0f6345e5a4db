/*
 * Plain data shapes for an API error body: an error id and description, plus an optional list of
 * validation errors, each with a description and a numeric id.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.Api
{
    public sealed class ErrorResponse
    {
        public string ErrorId { get; set; }
        public string ErrorDescription { get; set; }

        public List<ApiValidationError> ValidationErrors { get; set; }
    }

    public class ApiValidationError
    {
        public string ValidationDescription { get; set; }
        public long ValidationErrorId { get; set; }
    }
}
