/*
 * The iOS card reader, which reports its Name as the Stripe card reader type. Read only records
 * the view controller currently on screen, found by walking the modal presentation chain down from
 * the key window's root.
 */
using System;
using LantaVo.Portable.Common;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Services
{
	public class CardReaderService : ICardReaderService
	{
		public event EventHandler<EvtCreditCardData> OnReadCreditCardData;
		private UIViewController _rootViewController;

		public string Name => CardReaderType.Stripe.ToString();

		public CardReaderService()
		{
		}

		public void Read()
		{
			_rootViewController = GetVisibleViewController();
		}

		/// <summary>
		/// Follows PresentedViewController links. A presented navigation controller yields its
		/// visible controller and a tab bar controller yields its selected one; any other kind is
		/// recursed into. Example: root presents a plain controller A, which presents a navigation
		/// stack N, so the result is N's VisibleViewController.
		/// </summary>
		private UIViewController GetVisibleViewController(UIViewController controller = null)
		{
			controller = controller ?? UIApplication.SharedApplication.KeyWindow.RootViewController;

			if (controller.PresentedViewController == null)
				return controller;

			if (controller.PresentedViewController is UINavigationController)
				return ((UINavigationController)controller.PresentedViewController).VisibleViewController;

			if (controller.PresentedViewController is UITabBarController)
				return ((UITabBarController)controller.PresentedViewController).SelectedViewController;

			return GetVisibleViewController(controller.PresentedViewController);
		}

		public void Stop()
		{
		}
	}
}
