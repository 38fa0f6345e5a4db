/*
 * Pairs a platform name with a push token as one request body, serialized under default property
 * names.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace LantaVo.Portable.Models.RefundTracker;

public class PushTokenRequest
{
    public string Platform { get; set; }
    public string PushToken { get; set; }
}
