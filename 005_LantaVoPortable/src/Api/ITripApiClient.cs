namespace LantaVo.Portable.Api
{
    /// <summary>
    /// The client of the trip API, told apart from the other <see cref="IApiClient"/>s where it is handed in.
    /// </summary>
    public interface ITripApiClient : IApiClient
    {
    }
}
