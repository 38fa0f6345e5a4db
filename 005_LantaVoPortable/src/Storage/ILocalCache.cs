using LantaVo.Portable.Models.RefundTracker;

namespace LantaVo.Portable.Storage
{
	public interface ILocalCache
	{
		/// <summary>
		/// Holds the transaction the user picked, for screens opened after the selection.
		/// </summary>
		RefundDocument SelectedTransaction { get; }
		void SetSelectedTransaction (RefundDocument selectedTransaction);

		/// <summary>
		/// Callers set this flag so later loads bypass cached data and fetch again.
		/// </summary>
		bool ForceRefresh { get; }
		void SetForceRefreshFlag (bool forceRefresh);
	}
}
