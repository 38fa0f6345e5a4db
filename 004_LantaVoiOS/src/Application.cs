using System;
using UIKit;

namespace LantaVo.iOS
{
    /// <summary>
    /// Hands control to UIKit, naming AppDelegate as the application delegate.
    /// </summary>
    public class Application
    {
        // This is the main entry point of the application.
        static void Main(string[] args)
        {
            // if you want to use a different Application Delegate class from "AppDelegate"
            // you can specify it here.
            UIApplication.Main(args, null, typeof(AppDelegate));
        }
    }
}
