/*
 * Each scan request stores the caller's callbacks in properties that only this class can set, then
 * starts the matching scanner activity from the current activity. The properties expose those
 * callbacks so scan results, errors, start and cancel can be delivered to the caller.
 */
using System;
using Android.Content;
using Android.Support.V7.App;
using LantaVo.Droid.Activities;
using LantaVo.Droid.Activities.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Models.Scanner;
using LantaVo.Portable.Statics;
using View = Android.Views.View;
using Android.OS;

namespace LantaVo.Droid.Services
{
    public class ScannerService : IScannerService
    {
        public Action<PassportScanResult> OnPassportScan { get; private set; }
        public Action<Exception> OnPassportScanError { get; private set; }
        public Action<BarcodeScanResult> OnBarcodeScan { get; private set; }
        public Action<Exception> OnBarcodeScanError { get; private set; }
        public Action OnScanStarted { get; private set; }
        public Action OnScanCanceled { get; private set; }

        public ScannerService()
        {
        }

        public void ScanBarcode(Action<BarcodeScanResult> onSuccess, Action<Exception> onError)
        {
            // A new request overwrites the previous barcode callbacks, so only the latest caller's
            // handlers remain. Passport callbacks are kept separately.
            OnBarcodeScan = onSuccess;
            OnBarcodeScanError = onError;
            ActivityBase.CurrentActivity.StartActivity(typeof(BarcodeScannerActivity));
        }

        public void ScanPassport(Action onStart, Action<PassportScanResult> onSuccess, Action<Exception> onError, Action onCancel)
        {
            // Passport scans also take start and cancel callbacks, which barcode scans do not.
            OnScanStarted = onStart;
            OnPassportScan = onSuccess;
            OnPassportScanError = onError;
            OnScanCanceled = onCancel;
            ActivityBase.CurrentActivity.StartActivity(typeof(PassportScannerActivity));
        }
    }
}
