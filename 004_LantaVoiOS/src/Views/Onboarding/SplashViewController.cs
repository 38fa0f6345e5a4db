/*
 * Shows the splash screen, a stacked logo on a blue background with the navigation bar hidden.
 * When the view model reports an AppSettings change, a background task downloads each home card's
 * image one at a time. Each download retries up to three times and is cached for one day.
 */
using System;
using System.Threading.Tasks;
using Cirrious.FluentLayouts.Touch;
using CoreAnimation;
using CoreGraphics;
using FFImageLoading;
using FFImageLoading.Extensions;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable;
using LantaVo.Portable.Onboarding;
using UIKit;

namespace LantaVo.iOS.Views.Onboarding
{
	public partial class SplashViewController : ViewControllerBase<SplashPresentationViewModel>
	{
		UIImageView _logoStacked;

		#region create UI

		protected override void CreateLayout()
		{
			_logoStacked = new UIImageView
			{
				Image = UIImage.FromBundle("icon-logostacked"),
				ContentMode = UIViewContentMode.ScaleAspectFill,
				TranslatesAutoresizingMaskIntoConstraints = false
			};

			//Add subs
			View.AddSubviews(new UIView[]
			{
				_logoStacked
			});

			base.CreateLayout();
		}

		protected override void CreateLayoutConstraints()
		{
			// Only the centre, top and width are pinned, so the logo's height comes from the
			// image's own size.
			View.AddConstraints(new[]
			{
                _logoStacked.WithSameCenterX(View),
                _logoStacked.AtTopOf(View, 115f),
				_logoStacked.WithSameWidth(View)
			});
		}
		#endregion


		public override void ViewWillAppear(bool animated)
		{
			View.BackgroundColor = Colors.RainbowBlue;
			NavigationController.NavigationBar.Hidden = true;

			// base.ViewWillAppear always receives false, whatever value of animated was passed in.
			base.ViewWillAppear(false);
		}

		protected override void ConfigureLoadingIndicator()
		{
			// Replaces the base loading indicator with an overlay the size of the whole screen.
			LoadingIndicator = new LoadingOverlay(UIScreen.MainScreen.Bounds, 60, UIActivityIndicatorViewStyle.Medium);
		}

		protected override void PresentationViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Only AppSettings changes are acted on; the base handler is not called for any
			// property.
			if (e.PropertyName == nameof(ViewModel.AppSettings))
			{
				// Task.Run keeps the downloads off the calling thread, and the returned task is
				// not awaited.
				Task.Run(LoadDynamicImages);
			}
		}

		async Task LoadDynamicImages()
		{
			var homeCards = ViewModel?.AppSettings?.HomeCards;
			var imageService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IImageService<UIImage>>();
			foreach (var hc in homeCards)
			{
				// Each image is read as a PNG stream and the result is discarded, so the only
				// effect is to fill the image service's cache.
				await imageService.LoadUrl(hc.ImageUrl, TimeSpan.FromDays(1)).Retry(3, 300).AsPNGStreamAsync(imageService);
			}
		}
	}
}
