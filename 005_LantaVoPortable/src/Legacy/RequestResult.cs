namespace LantaVo.Portable.Legacy
{
    /// <summary>
    /// The outcome of a request or a cache read: whether it succeeded and, if so, what it gave.
    /// </summary>
    public class RequestResult<T>
    {
        public RequestResult(bool isSuccessStatus, T result)
        {
            IsSuccessStatus = isSuccessStatus;
            Result = result;
        }

        public bool IsSuccessStatus { get; }

        public T Result { get; }

        public static RequestResult<T> UnsuccessfulResult() => new RequestResult<T>(false, default);
    }
}
