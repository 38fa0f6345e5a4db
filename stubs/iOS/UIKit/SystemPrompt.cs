// Stands in for the alerts iOS itself shows when the app asks for a permission (location, camera, notifications):
// they are the system's, not the app's, and wait above its screens, one after the other, until the user answers
// (`tap Allow` or `tap Don't Allow`; `back` does not allow). The stand-in host prints the first one as a screen. The
// title names the app and the message is the reason the app gives in its Info.plist, as on the phone.
using System;
using System.Collections.Generic;
using System.Linq;
using Foundation;

namespace UIKit
{
    sealed class SystemPrompt
    {
        static readonly List<SystemPrompt> Waiting = new List<SystemPrompt>();

        readonly Action<bool> _answer;

        SystemPrompt(string title, string message, Action<bool> answer)
        {
            Title = title;
            Message = message;
            _answer = answer;
        }

        internal string Title { get; }

        internal string Message { get; }

        internal static SystemPrompt Current
        {
            get
            {
                lock (Waiting)
                    return Waiting.FirstOrDefault();
            }
        }

        // The app's name as the system writes it in the title: “name”.
        internal static string AppName
        {
            get
            {
                var info = NSBundle.MainBundle.InfoDictionary;
                return "“" + (info["CFBundleDisplayName"] ?? info["CFBundleName"]) + "”";
            }
        }

        // Puts the question to the user; the answer (allowed or not) is given on when they tap it. The message is the
        // Info.plist entry of that key, if the app has one.
        internal static void Ask(string title, string usageDescriptionKey, Action<bool> answer)
        {
            var message = usageDescriptionKey == null ? null : NSBundle.MainBundle.InfoDictionary[usageDescriptionKey]?.ToString();
            lock (Waiting)
                Waiting.Add(new SystemPrompt(title, message, answer));
        }

        internal void Answer(bool allowed)
        {
            lock (Waiting)
                if (!Waiting.Remove(this))
                    return;
            _answer(allowed);
        }
    }
}
