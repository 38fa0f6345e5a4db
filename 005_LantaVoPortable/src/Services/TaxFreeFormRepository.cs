/*
 * Holds one traveller's invoice candidates in memory, either handed in by the caller or fetched
 * from the Mars service for the traveller that the traveller repository loads.
 * FetchCandidatesIfNeeded chooses between the handed-in list, the kept list and a new fetch.
 * IsThereInvoiceCandidates reads the kept list. Listeners learn of every replacement of the list
 * through PropertyChanged.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Services.Invoice;
using LantaVo.Portable.Services.Travellers;

namespace LantaVo.Portable.Services
{
    /// <summary>
    /// Keeps the signed-in traveller's invoice candidates in memory; they are fetched from Mars once for each traveller
    /// unless handed in.
    /// </summary>
    public class TaxFreeFormRepository : ITaxFreeFormRepository
    {
        private readonly IMarsService _marsService;
        private readonly ITravellerRepository _travellerRepository;

        private TravellerId _candidatesTravellerId;
        private List<InvoiceCandidate> _invoiceCandidates;

        public TaxFreeFormRepository(IMarsService marsService, ITravellerRepository travellerRepository)
        {
            _marsService = marsService;
            _travellerRepository = travellerRepository;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private List<InvoiceCandidate> InvoiceCandidates
        {
            get => _invoiceCandidates;
            set
            {
                _invoiceCandidates = value;
                // The event is raised on every assignment, even when the new list has the same
                // content, and it carries the name of a private property.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(InvoiceCandidates)));
            }
        }

        /// <summary>
        /// This is false both before anything has been fetched (null) and when the kept list is
        /// empty.
        /// </summary>
        public bool IsThereInvoiceCandidates() => _invoiceCandidates?.Any() == true;

        /// <summary>
        /// Without candidates handed in, they are fetched when none were fetched yet for the traveller now stored.
        /// </summary>
        public async Task FetchCandidatesIfNeeded(IEnumerable<InvoiceCandidate> newInvoiceCandidates = null)
        {
            if (newInvoiceCandidates != null)
            {
                // A handed-in list replaces the kept one at once, and _candidatesTravellerId stays
                // as it was.
                InvoiceCandidates = newInvoiceCandidates.ToList();
                return;
            }

            var traveller = _travellerRepository.Load();
            if (traveller == null)
            {
                return;
            }

            var travellerId = new TravellerId(traveller.TravellerProfileId);
            // A kept list, even an empty one, is reused only while the loaded traveller's id
            // compares equal with == to the id it was fetched for.
            if (_invoiceCandidates != null && travellerId == _candidatesTravellerId)
            {
                return;
            }

            var candidates = await _marsService.GetInvoiceCandidatesAsync(travellerId);
            // The id and the list are set only after the await returns, so a failing fetch changes
            // neither and its exception reaches the caller.
            _candidatesTravellerId = travellerId;
            InvoiceCandidates = candidates.ToList();
        }
    }
}
