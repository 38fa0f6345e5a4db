using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Models.Scanner;

namespace LantaVo.Portable.Utilities.Test
{
    public class ScannerServiceMock : IScannerService
    {
        readonly IStaticFileClient _staticFileClient;
        UITestSettings _testData;

        public ScannerServiceMock(IStaticFileClient staticFileClient)
        {
            _staticFileClient = staticFileClient;
            Task.Run(GetUITestSettings);
        }

        public void ScanBarcode(Action<BarcodeScanResult> onScan, Action<Exception> onError)
        {
            throw new NotImplementedException();
        }

        public void ScanPassport(Action onStart, Action<PassportScanResult> onSuccess, Action<Exception> onError, Action onCancel)
        {
            throw new NotImplementedException();
        }

        public void ScanDocument(Action onStart, Action<DocumentScanResult> onSuccess, Action<Exception> onError, Action onCancel)
        {
            // Calls only onSuccess, synchronously, and never onStart; it needs the settings load
            // to have finished, since _testData is null until then.
            onSuccess(_testData.RefundTracker.Passport);
        }

        async Task GetUITestSettings()
        {
            HttpResponseMessage response = await _staticFileClient.GetRequestAsync("/UITest/settings.json", new String[] { });

            // A failed status or a parse error leaves _testData unset; exceptions from parsing are
            // caught and dropped.
            if (response.IsSuccessStatusCode)
            {
                try
                {
                    string stringJsonData = response.Content.ReadAsStringAsync().Result;

                    _testData = JsonConvert.DeserializeObject<UITestSettings>(stringJsonData);
                }
                catch (Exception)
                {

                }

            }
        }
    }
}
