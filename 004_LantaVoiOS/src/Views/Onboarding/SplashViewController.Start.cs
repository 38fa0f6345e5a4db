namespace LantaVo.iOS.Views.Onboarding
{
	public partial class SplashViewController
	{
		/// <summary>
		/// The splash starts the auto-login each time it is on screen, which then navigates to the first screen.
		/// </summary>
		public override void ViewDidAppear(bool animated)
		{
			base.ViewDidAppear(animated);
			ViewModel.TryAutoLoginCommand.Execute();
		}
	}
}
