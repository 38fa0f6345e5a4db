/*
 * Holds the document ID read from a barcode, set once in the constructor.
 */
namespace LantaVo.Portable.Models.Scanner
{
    public class BarcodeScanResult
    {
        public string DocumentId { get; private set; }

        public BarcodeScanResult(string documentId)
        {
            DocumentId = documentId;
        }
    }
}
