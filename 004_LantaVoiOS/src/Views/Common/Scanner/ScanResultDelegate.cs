/*
 * Converts scan results from the scanning SDK into portable result models and passes them to the
 * success or error callback given at construction. Single-plugin results arrive through
 * ResultReceived and composite results through AllResultsReceived, which reads only the first
 * element. Each method checks for a barcode result and an MRZ result and processes whichever is
 * present, so one scan can invoke two callbacks. Barcode processing keeps the first barcode value.
 * MRZ processing title-cases the names, trims the other fields and attaches the image as an
 * encoded string.
 */
using System;
using System.Linq;
using Pelmerel.SDK.NET.iOS;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.Portable.Models.Scanner;
using UIKit;
using Exception = System.Exception;

namespace LantaVo.iOS.Views.Common.Scanner;

public sealed class ScanResultDelegate : ALScanPluginDelegate, IALViewPluginCompositeDelegate
{
    private readonly Action<object> _onSuccess;
    private readonly Action<Exception> _onError;

    public ScanResultDelegate(Action<object> onSuccess, Action<Exception> onError)
    {
        _onSuccess = onSuccess;
        _onError = onError;
    }

    public override void ResultReceived(ALScanPlugin scanPlugin, ALScanResult scanResult)
    {
        if (scanResult?.PluginResult?.BarcodeResult is not null)
        {
            ProcessResult(scanResult?.PluginResult?.BarcodeResult);
        }
        if (scanResult?.PluginResult?.MrzResult is not null)
        {
            ProcessResult(scanResult?.PluginResult?.MrzResult, scanResult.CroppedImage);
        }
    }

    /// <summary>
    /// The Export attribute binds this method to the Objective-C selector, so the native composite
    /// plugin can call it.
    /// </summary>
    [Foundation.Export("viewPluginComposite:allResultsReceived:")]
    public void AllResultsReceived(ALViewPluginComposite viewPluginComposite, ALScanResult[] scanResults)
    {
        // Any() guards the index, so an empty array invokes neither callback.
        if(scanResults.Any()){
            if(scanResults[0]?.PluginResult?.BarcodeResult is not null){
                ProcessResult(scanResults[0].PluginResult.BarcodeResult);
            }
        }

        if(scanResults.Any()){
            if(scanResults[0]?.PluginResult?.MrzResult is not null){
                ProcessResult(scanResults[0].PluginResult.MrzResult, scanResults[0].FullSizeImage);
            }
        }

    }

    private void ProcessResult(ALBarcodeResult result)
    {
        var barcodeResults = result.Barcodes;

        // A missing or empty barcode list is reported as an error instead of being indexed.
        if (barcodeResults == null || barcodeResults.Length == 0)
        {
            _onError(new InvalidScanningException("Barcode scan result object not of type NSString"));
            return;
        }
        

        try
        {
            // Only the first barcode is used; an exception from the model constructor is reported
            // through the error callback with its message.
            var scanResult = new BarcodeScanResult(barcodeResults[0].Value);
            _onSuccess(scanResult);
        }
        catch (Exception e)
        {
            _onError(new InvalidScanningException(e.Message));
        }
    }

    private void ProcessResult(ALMrzResult result, UIImage croppedImage)
    {
        string encodedString = croppedImage?.ConvertToEncodedString(525000f, 700f);
        if (result == null)
        {
            _onError(new InvalidScanningException("Scan result object not of type ALIdentification"));
            return;
        }

        // Lower-casing first lets title-casing handle all-caps input: "ABC DEF" becomes "Abc Def".
        // A null name becomes an empty string.
        var givenNames = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(result.GivenNames?.ToLower() ?? string.Empty);
        var surname = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(result.Surname?.ToLower() ?? string.Empty);

        var scanResult = new DocumentScanResult(
            givenNames,
            surname.Trim(),
            result.DocumentNumber?.Trim(),
            result.CheckDigitDocumentNumber?.Trim(),
            result.IssuingCountryCode?.Trim(),
            result.DateOfBirth?.Trim(),
            result.CheckDigitDateOfBirth?.Trim(),
            result.DateOfExpiry?.Trim(),
            result.CheckDigitDateOfExpiry?.Trim(),
            result.Sex?.Trim(),
            result.MrzString?.Trim(),
            result.CheckDigitFinal?.Trim(),
            result.NationalityCountryCode?.Trim(),
            result.DocumentType?.Trim(),
            encodedString);

        _onSuccess(scanResult);
    }
}
