/*
 * Holds an API error message with its parameters. ToString returns only the Errors text and leaves
 * Parameters out.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.Models.RefundValidation
{
    public class CasApiError
    {
        public string Errors { get; set; }

        public List<object> Parameters { get; set; }

        public override string ToString()
        {
            return Errors;
        }
    }
}
