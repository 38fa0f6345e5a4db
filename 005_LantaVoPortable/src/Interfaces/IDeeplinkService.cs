/*
 * Holds the current deep link with its trigger source, its parameters and an iterator over its
 * segments. Links are set with a trigger source, started from a URL, or advanced through a given
 * iterator.
 */
using System.Collections.Generic;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Interfaces
{
    public interface IDeeplinkService
    {
        string CurrentDeeplink { get; }
        string CurrentTriggerSource { get; }
        Dictionary<string, string> DeepLinkParameters { get; }
        IIterator<string> SegmentsEnumerator { get; }

        void SetCurrentDeeplink(string deepLink, string triggerSource);
        void ProceedToDeeplink(string url);
        void ProceedToNextTarget(IIterator<string> iterator);
    }
}
