/*
 * Error body holding a title, a numeric status, detail text and field errors that map each key to
 * its messages.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.Common
{
    public class ProblemDetails
    {
        public Dictionary<string, List<string>> Errors { get; set; }
        public string Title { get; set; }
        public int Status { get; set; }
        public string Detail { get; set; }
    }
}
