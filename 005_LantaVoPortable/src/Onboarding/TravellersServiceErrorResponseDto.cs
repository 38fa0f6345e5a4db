/*
 * Error response shape: a response status holding a list of errors, each with a code, field name
 * and message.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.Onboarding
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
