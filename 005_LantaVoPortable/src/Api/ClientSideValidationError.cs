/*
 * A ValidationError marked as raised on the client rather than returned by the server.
 */
namespace LantaVo.Portable.Api
{
    public class ClientSideValidationError : ValidationError
    {
        public override bool IsClientSideError => true;
        public override bool IsServerSideError => false;
    }
}
