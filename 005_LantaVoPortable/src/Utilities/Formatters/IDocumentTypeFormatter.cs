/*
 * Turns a travel document type string into display text.
 */
namespace LantaVo.Portable.Utilities.Formatters
{
    public interface IDocumentTypeFormatter
    {
        string FormatTravelDocumentType(string docType);
    }
}
