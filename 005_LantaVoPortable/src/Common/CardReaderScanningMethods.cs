/*
 * Chooses between card scanning and QR code scanning.
 */
namespace LantaVo.Portable.Common
{
    public enum CardReaderScanningMethods
    {
        CreditCardScanning,
        QRCodeScanning
    }
}
