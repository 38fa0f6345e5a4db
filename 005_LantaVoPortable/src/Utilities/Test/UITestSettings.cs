/*
 * Shapes that the UI-test settings JSON is deserialized into: user email and password, Alipay and
 * WeChat login ids for refund methods, and a refund tracker entry with a document id, an amount
 * and the scanned passport that ScannerServiceMock returns from ScanDocument.
 */
using LantaVo.Portable.Models.Scanner;

namespace LantaVo.Portable.Utilities.Test
{
    public class UITestSettings
    {
        public User User { get; set; }
        public RefundMethod RefundMethod { get; set; }
        public RefundTracker RefundTracker { get; set; }
        public UITestSettings()
        {

        }
    }

    public class RefundTracker
    {        
        public string DocId { get; set; }
        public string Amount { get; set; }
        public DocumentScanResult Passport { get; set; }
    }

    public class RefundMethod
    {
        public string AlipayLoginUserId { get; set; }
        public string WeChatLoginUserId { get; set; }
    }

    public class User
    {
        public string EmailAddress { get; set; }
        public string Password { get; set; }
    }
}
