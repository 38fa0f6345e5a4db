/*
 * Downloads a refund pass for a document id and amount in the current language, tracking each
 * attempt and its outcome. Connection and unexpected API failures are tracked and shown to the
 * user as error dialogs, other exceptions are only tracked, and every caught failure ends in a
 * null result.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Api.Exceptions;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using ApiConnectionFailureException = LantaVo.Portable.Api.ApiConnectionFailureException;

namespace LantaVo.Portable.Strategies;

public class PkPassStrategy : IPkPassStrategy
{
    private readonly ITrackingService _trackingService;
    private readonly IMarsService _marsService;
    private readonly IResourceService _resourceService;
    private readonly IDialogService _dialogService;

    public PkPassStrategy(
        ITrackingService trackingService,
        IMarsService marsService,
        IResourceService resourceService,
        IDialogService dialogService)
    {
        _trackingService = trackingService;
        _marsService = marsService;
        _resourceService = resourceService;
        _dialogService = dialogService;
    }

    public async Task<Stream> GetRefundPkPass(string docId, decimal amount)
    {
        try
        {
            // The attempt is tracked before the request, so an attempt event is recorded even when
            // the call throws.
            _trackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_Passbook_TryLoadPkpass, "Passbook");

            var pkPassStream = await _marsService.GetRefundPassAsync(docId, amount, _resourceService.CurrentLanguageCode);

            // A null stream and a zero-length stream are both treated as a failed download.
            if (pkPassStream != null && pkPassStream.Length > 0)
            {
                _trackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_Passbook_PkPassDownloadSuccess, "Passbook");
                return pkPassStream;
            }

            _trackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_Passbook_PkPassDownloadError, "Passbook");

            // This throw is caught by the first catch below, so an empty pass records the download
            // error event a second time there, is reported as an exception and shows the network
            // error dialog.
            throw new ApiConnectionFailureException("Pkpass is null or empty");
        }
        catch (ApiConnectionFailureException e)
        {
            _trackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_Passbook_PkPassDownloadError, "Passbook");
            _trackingService.TrackException(e);
            await _dialogService.ShowErrorAsync(
                _resourceService.GetString("CommonErrorNetworkError"),
                _resourceService.GetString("CommonErrorTitle"),
                _resourceService.GetString("CommonLabelOk"));
        }
        catch (UnexpectedApiResponseException e)
        {
            // Unexpected responses get the API response message under the SignUpStep2ErrorTitle
            // title rather than the common error title.
            _trackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_Passbook_PkPassDownloadError, "Passbook");
            _trackingService.TrackException(e);
            await _dialogService.ShowErrorAsync(
                _resourceService.GetString("CommonErrorApiResponse"),
                _resourceService.GetString("SignUpStep2ErrorTitle"),
                _resourceService.GetString("CommonLabelOk"));
        }
        catch (Exception e)
        {
            // Any other exception is tracked without a dialog, so the user sees nothing and the
            // caller only gets null.
            _trackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_Passbook_PkPassDownloadError, "Passbook");
            _trackingService.TrackException(e);
        }
        return null;
    }
}
