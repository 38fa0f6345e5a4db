/*
 * Builds the table's sections from a request view model. UpdateData stores the model, then
 * replaces _items with four sections: candidates, passport, permanent address and refund method.
 * Each traveller field becomes a label and value row. SectionType tags each section apart from its
 * header text, and the candidates section has no header.
 */
using System.Collections.Generic;
using System.Linq;
using LantaVo.Portable.RefundTracker.RequestTff;
using LantaVo.Portable.Services.Invoice;

namespace LantaVo.iOS.Views.RefundTracker.RequestTff
{
    public partial class RequestTffTableViewSource
    {
        /// <summary>
        /// Builds the sections from the view model: the invoice candidates of the request, then the traveller's
        /// passport, permanent address and refund method, each of which the user can edit from its header.
        /// </summary>
        public void UpdateData(RequestTffViewModel viewModel)
        {
            // Set before the sections are built, so any helper called below that reads _viewModel
            // sees this model and not the one from an earlier update.
            _viewModel = viewModel;

            // Both the traveller and its document may be null. The text rows below then fall back
            // to string.Empty instead of throwing, while the two country rows pass a null code on
            // to FindCountry.
            var traveller = _viewModel.Traveller;
            var document = traveller?.Document;

            // Each call builds a new list and replaces the old one, so sections never pile up
            // across updates. The order of this list is the order of the sections.
            _items = new List<TffTableSourceItemList>
            {
                new TffTableSourceItemList
                {
                    // A missing Parameters or Candidates gives an empty Items list, not null.
                    // Otherwise there is one InvoiceTffTableSourceItem per candidate, in the same
                    // order; for example, three candidates give three rows.
                    SectionType = TffSectionType.Candidates,
                    Items = (_viewModel.Parameters?.Candidates ?? Enumerable.Empty<InvoiceCandidate>())
                        .Select(candidate => new InvoiceTffTableSourceItem(candidate))
                        .ToList()
                },
                new TffTableSourceItemList
                {
                    Header = ResourceService.GetString("ProfileDetailsLabelPassport"),
                    SectionType = TffSectionType.PassportInformation,
                    Items = new List<TffTableSourceItem>
                    {
                        new TravellerPropertyTableSourceItem(FormatTravellDocumentType(document?.Type), document?.Number ?? string.Empty),
                        new TravellerPropertyTableSourceItem(ResourceService.GetString("ProfileDetailsLabelCountryOfIssue"), FindCountry(document?.Country)),
                        new TravellerPropertyTableSourceItem(ResourceService.GetString("ProfileDetailsLabelPassportExpiryDate"), document?.ExpiryDate ?? string.Empty)
                    }
                },
                new TffTableSourceItemList
                {
                    Header = ResourceService.GetString("CommonLabelPermanentAddress"),
                    SectionType = TffSectionType.PermanentAddress,
                    Items = new List<TffTableSourceItem>
                    {
                        new TravellerPropertyTableSourceItem(ResourceService.GetString("ProfileDetailsLabelStreet"), traveller?.Street ?? string.Empty),
                        new TravellerPropertyTableSourceItem(ResourceService.GetString("ProfileDetailsLabelPostalCode"), traveller?.PostalCode ?? string.Empty),
                        new TravellerPropertyTableSourceItem(ResourceService.GetString("ProfileDetailsLabelTown"), traveller?.Town ?? string.Empty),
                        new TravellerPropertyTableSourceItem(ResourceService.GetString("ProfileDetailsLabelCountryOfResidence"), FindCountry(traveller?.CountryOfResidenceCode))
                    }
                },
                new TffTableSourceItemList
                {
                    Header = ResourceService.GetString("ProfileRefundMethodLabelScreenTitle"),
                    SectionType = TffSectionType.RefundMethod,
                    Items = new List<TffTableSourceItem>
                    {
                        new TravellerPropertyTableSourceItem(GetPaymentTargetLabel(), GetPaymentTargetDisplayValue())
                    }
                }
            };
        }
    }
}
