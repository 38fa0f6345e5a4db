using CommonServiceLocator;
using LantaVo.Portable.Common;
using UIKit;

namespace LantaVo.iOS.Views.Common.Views
{
	/// <summary>
	/// The view model is resolved lazily from the service locator on first access and then cached
	/// for later calls.
	/// </summary>
	public abstract class GenericViewBase<T> : ViewBase where T : ViewModelBase
	{
		#region Properties

		T _viewModel;
		protected T ViewModel => _viewModel ?? (_viewModel = ServiceLocator.Current.GetInstance<T>());

		#endregion

		#region Constructor

		protected GenericViewBase(bool automaticLayoutCreation) : base(automaticLayoutCreation)
		{
		}
	
		#endregion

		#region Overrides

		/// <summary>
		/// WillMoveToSuperview also fires with null when the view is being removed, so events are
		/// unsubscribed first and subscribed again only when a superview is given.
		/// </summary>
		public override void WillMoveToSuperview(UIKit.UIView newsuper)
		{
			base.WillMoveToSuperview(newsuper);

			UnsubscribeEvents();
			if (newsuper != null)
				SubscribeEvents();
		}

		#endregion
	}
}
