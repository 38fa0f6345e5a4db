/*
 * Error response shape: a status wrapping a list of errors, each giving a code, the name of the
 * field involved and a message.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.Models.Onboarding
{
    public class TravellersServiceErrorResponseDto
    {
        public ResponseStatusDto ResponseStatus { get; set; }

        public class ResponseStatusDto
        {
            public IList<ErrorDto> Errors { get; set; }

            public class ErrorDto
            {
                public string ErrorCode { get; set; }
                public string FieldName { get; set; }
                public string Message { get; set; }
            }
        }
    }
}
