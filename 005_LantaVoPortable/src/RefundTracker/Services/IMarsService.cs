/*
 * Contract for a remote service that ties a device to travellers and trips and returns refund
 * documents. Devices are registered and unregistered by id, and IsDeviceRegistered reports
 * registration; trips and travellers are assigned to a device through the same id. Transaction
 * lists take force, language and guest flags, IsDataModified takes the same guest flag, and a
 * single document or its refund pass needs the document id and purchase amount.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.RefundTracker.Services.DataModel;
using DeviceInstallation = LantaVo.Portable.RefundTracker.Services.DataModel.DeviceInstallation;

namespace LantaVo.Portable.RefundTracker.Services
{
    public interface IMarsService
    {
        bool IsDeviceRegistered { get; }

        Task CreateTraveller(TravellerCreate createModel);

        Task RegisterDeviceAsync(string deviceId, DeviceInstallation deviceInfo);

        Task UnregisterDeviceAsync(string deviceId);

        Task AssignTripToDeviceAsync(string deviceId, string tripReferenceId);

        /// <summary>
        /// This overload takes a full TravellerCreate and returns the HTTP status code; the other
        /// takes a numeric id and returns nothing.
        /// </summary>
        Task<HttpStatusCode> AssignTravellerToDeviceAsync(string deviceId, TravellerCreate travellerCreate);

        Task AssignTravellerToDeviceAsync(string deviceId, long tpid);

        Task<RefundDocument> GetTransaction(string docId, decimal purchaseAmount, string language);

        /// <summary>
        /// By default a call is not forced, passes no language and is treated as a guest.
        /// </summary>
        Task<List<RefundDocument>> GetTransactions(bool force = false, string language = null, bool isGuest = true);

        Task<TravellerModel> GetTravellerAsync(string passportNumber, string countryOfIssue);

        /// <summary>
        /// Returns the refund pass as a raw Stream for the caller to read.
        /// </summary>
        Task<Stream> GetRefundPassAsync(string docId, decimal purchaseAmount, string language);

        Task<bool> IsDataModified(bool isGuest = true);

        void ClearCache();
    }
}
