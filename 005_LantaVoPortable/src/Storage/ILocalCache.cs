using System.Collections.Generic;
using LantaVo.Portable.Models.Onboarding;
using LantaVo.Portable.Models.RefundTracker;

namespace LantaVo.Portable.Storage
{
	public interface ILocalCache
	{
		RefundDocument SelectedTransaction { get; }
		void SetSelectedTransaction (RefundDocument selectedTransaction);

		bool ForceRefresh { get; }
		void SetForceRefreshFlag (bool forceRefresh);

		AppSettings AppSettings { get; }
		void SetAppSettings (AppSettings appSettings);

		/// <summary>
		/// The references of the invoices the traveller has corrected since the forms were last loaded.
		/// </summary>
		ICollection<string> CorrectedInvoiceReferences { get; }
		void AddCorrectedInvoiceReference (string invoiceReference);
	}
}
