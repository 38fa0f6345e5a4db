/*
 * Defines the JSON shapes for a verification call. The request carries selfie and document
 * content, a callback URL and a save-multimedia flag. The response returns ids for both items, a
 * status and a list of errors, each with a code and a description.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LantaVo.Portable.Models.RefundValidation;

public class VerificationByContentRequest 
{
    [JsonProperty("selfieContent")]
    public string SelfieContent { get; set; }

    [JsonProperty("documentContent")]
    public string DocumentContent { get; set; }
    
    [JsonProperty("callbackUrl")]
    public string CallbackUrl { get; set; }
    
    [JsonProperty("saveMultimedia")]
    public bool SaveMultimedia { get; set; }
    
    public VerificationByContentRequest()
    {
        
    }
}

public class VerificationByContentResponse 
{
    [JsonProperty("selfieId")]
    public long SelfieId { get ; set; }
    
    [JsonProperty("documentId")]
    public long DocumentId { get ; set; }
    
    [JsonProperty("status")]
    public bool Status { get; set; }
    
    /// <summary>
    /// Stays null unless the payload includes errorCodes, because the constructor leaves it unset.
    /// </summary>
    [JsonProperty("errorCodes")]
    public List<VerificationError> ErrorCodes { get; set; }

    public VerificationByContentResponse()
    {
        
    }
}

public class VerificationError
{
    [JsonProperty("errorCode")]
    public string ErrorCode { get ; set; }
    
    [JsonProperty("errorDescription")]
    public string ErrorDescription { get; set; }
}
