namespace LantaVo.Portable.Api
{
    /// <summary>
    /// A static file client that reads the files embedded in this assembly, by manifest resource name.
    /// </summary>
    public interface IEmbeddedResourceFileClient : IStaticFileClient
    {
    }
}
