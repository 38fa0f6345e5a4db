/*
 * Sets up process-wide services when the Android application starts. The constructor subscribes to
 * unhandled managed exceptions, which are reported through the ITrackingService resolved from the
 * common service locator, and applies a Thai-calendar fix from LocaleUtils. OnCreate then runs the
 * Bootstrapper before any locator lookups, starts the tracker with a tracking code, initialises
 * the Baidu map SDK with the application context, and sets the locale from the resource service's
 * current language code.
 */
using System;
using Android.App;
using Android.OS;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using LantaVo.Droid.Init;
using LantaVo.Droid.Utils;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;
using Android.Content;
using Com.Baidu.Mapapi;

namespace LantaVo.Droid
{
    [Application(LargeHeap = true)]
    public class LantaVoApplication : Application
    {
        private Bootstrapper _bootstraper;

        public LantaVoApplication(IntPtr ptr,Android.Runtime.JniHandleOwnership ownership) : base(ptr, ownership)
        {
            // Subscribing in the constructor means exceptions raised during OnCreate are also
            // reported.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
            LocaleUtils.InitThaiCalendarCrashFix();
        }

        private void CurrentDomainOnUnhandledException(object sender,UnhandledExceptionEventArgs unhandledExceptionEventArgs)
        {
            // If the locator returns no tracking service, the report is skipped.
            CommonServiceLocator.ServiceLocator.Current.GetInstance<ITrackingService>()?.TrackException($"{nameof(LantaVoApplication)}.cs || {nameof(this.CurrentDomainOnUnhandledException)} || " + unhandledExceptionEventArgs.ExceptionObject?.ToString(), true, null);    
        }

        public override void OnCreate()
        {
            _bootstraper = new Bootstrapper();
            // Runs before the locator lookups below.
            _bootstraper.Init();

            var trackingCode = "UA-XXXXXXXX-X";

            CommonServiceLocator.IServiceLocator serviceLocator = CommonServiceLocator.ServiceLocator.Current;
            serviceLocator.GetInstance<ITrackingService>().InitialiseTracker(trackingCode);
            
            base.OnCreate();
            SDKInitializer.Initialize(Context);
            LocaleUtils.SetLocale(serviceLocator.GetInstance<IResourceService>().CurrentLanguageCode); 
        }

        public override void OnTrimMemory(TrimMemory level)
        {
            base.OnTrimMemory(level);
        }

    }
}
