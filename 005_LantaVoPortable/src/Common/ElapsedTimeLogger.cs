/*
 * Times a using block: the constructor starts the stopwatch, and Dispose writes the elapsed
 * TimeSpan to the console under the operation name, or "measure" when none is given.
 */
using System.Diagnostics;

namespace LantaVo.Portable.Common;

public class ElapsedTimeLogger : IDisposable
{
    private readonly Stopwatch _stopWatch = new Stopwatch();
    private readonly string _operation;

    public ElapsedTimeLogger(string? operation = null)
    {
        _operation = operation ?? "measure";
        _stopWatch.Start();
    }

    public void Dispose()
    {
        _stopWatch.Stop();
        Console.WriteLine($"The operation '{_operation}' took {_stopWatch.Elapsed}s");
    }
}
