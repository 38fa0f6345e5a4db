/*
 * Turns a travel document type code into display text: the exact, case-sensitive codes PASSPORT
 * and ID_CARD get localized strings from the resource service, and any other value, null included,
 * is returned unchanged.
 */
using LantaVo.Portable.Resources;

namespace LantaVo.Portable.Utilities.Formatters
{
    public class DocumentTypeFormatter : IDocumentTypeFormatter
    {
        private readonly IResourceService _resourceService;

        public DocumentTypeFormatter(IResourceService resourceService)
        {
            _resourceService = resourceService;
        }

        public string FormatTravelDocumentType(string docType)
        {
            return docType switch
            {
                "PASSPORT" => _resourceService.GetString("ProfileDocumentTypePassportItem"),
                "ID_CARD" => _resourceService.GetString("ProfileDocumentTypeIdCardItem"),
                _ => docType
            };
        }
    }
}
