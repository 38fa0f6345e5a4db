/*
 * A plain data holder pairing an error identifier with its description.
 */
namespace LantaVo.Portable.Api
{
    public sealed class ResponseError
    {
        public ResponseError()
        {
        }

        public string ErrorId { get; set; }

        public string ErrorDescription { get; set; }
    }
}
