/*
 * Shows a scrolling settings page with one switch for marketing notifications, a label beside it
 * and a description below. The switch starts from the view model's MarketingOptInEnabled value.
 * Flipping it runs the view model's command with the new state, and later changes to that property
 * are written back to the switch on the main thread. Both handlers are attached in SubscribeEvents
 * and detached in UnsubscribeEvents.
 */
using LantaVo.Portable.Utilities;
using Cirrious.FluentLayouts.Touch;
using System;
using System.ComponentModel;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Localization;
using LantaVo.Portable.Profile;
using UIKit;

namespace LantaVo.iOS.Views.Profile.AccountSettings
{
	public class NotificationSettingsViewController : AutoScrollViewControllerBase<NotificationSettingsPresentationViewModel>
	{
		private UISwitch _optInSwitch;
		private UILabel _optInLabel;
		private UIView _switchView;
		private SmallParagraphLabel _descriptionLabel;

        public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			Title = ResourceService.GetString(Translation.NotificationSettingsPageTitle);
		}

		public override void ViewWillAppear(bool animated)
		{
			// Unhides the navigation bar on each appearance, before the base logic runs, so the
			// back item below is visible.
			NavigationController.NavigationBar.Hidden = false;
			base.ViewWillAppear(animated);
		}

		protected override void ConfigureNavigationBar()
		{
			NavigationItem.SetHidesBackButton(false, false);
			// A custom back item that goes back through the navigation service instead of the
			// default back button.
			NavigationItem.SetLeftBarButtonItem(new UIBarButtonItem(Icons.IconBack, UIBarButtonItemStyle.Plain, (sender, args) =>
			{
				NavigationService.GoBack();
			})
			{
				// The accessibility identifier reuses the back button's translation key.
				AccessibilityIdentifier = LantaVo.Portable.Statics.Translation.CommonButtonBack
			}, false);
		}

		protected override void CreateLayout()
		{
			ScrollView.BackgroundColor = LantaVo.iOS.Statics.Colors.Background;

			// White band that holds the label and the switch.
			_switchView = new UIView
			{
				TranslatesAutoresizingMaskIntoConstraints = false,
				BackgroundColor = UIColor.White,
			};

			_optInLabel = new UILabel
			{
				TranslatesAutoresizingMaskIntoConstraints = false,
				Text = ResourceService.GetString(Translation.MarketingNotificationsLabelText),
				Lines = 0,
				LineBreakMode = UILineBreakMode.WordWrap
			};

			_optInSwitch = new UISwitch
			{
				TranslatesAutoresizingMaskIntoConstraints = false,
				On = ViewModel.MarketingOptInEnabled,
			};

			_descriptionLabel = new SmallParagraphLabel
			{
				TranslatesAutoresizingMaskIntoConstraints = false,
				Text = ResourceService.GetString(Translation.MarketingNotificationsDescriptionLabelText),
				Lines = 0,
				LineBreakMode = UILineBreakMode.WordWrap,
				TextColor = Colors.Gray
			};

			// The label and switch are nested in the band, and the band and description sit in the
			// scroll view's container; the constraints below place them inside those parents.
			ContainerView.EmbedSubviews(_switchView.EmbedSubviews(_optInLabel, _optInSwitch), _descriptionLabel);

			base.CreateLayout();
		}

		protected override void CreateLayoutConstraints()
		{
			// The label's 16-point top and bottom padding sets the band's height. The switch
			// shares the label's top and bottom, sits 16 points from the trailing edge and is 50
			// points wide, and the label ends 16 points before it.
			View.AddConstraints(

				_switchView.AtTopOf(ContainerView, 32f),
				_switchView.AtLeadingOf(ContainerView),
				_switchView.AtTrailingOf(ContainerView),

                _optInLabel.AtTopOf(_switchView, 16),
                _optInLabel.AtLeadingOf(_switchView, 16),
                _optInLabel.AtBottomOf(_switchView, 16),
                _optInLabel.ToLeadingOf(_optInSwitch, 16),

                _optInSwitch.WithSameTop(_optInLabel),
                _optInSwitch.AtTrailingOf(_switchView, 16),
				_optInSwitch.WithSameBottom(_optInLabel),
				_optInSwitch.Width().EqualTo(50),

				_descriptionLabel.Below(_switchView, 16),
				_descriptionLabel.AtLeadingOf(ContainerView, 16),
				_descriptionLabel.AtTrailingOf(ContainerView, 16)
			);
		}

		protected override void SubscribeEvents()
		{
			// Assumes CreateLayout has already created the switch, since it is not checked for
			// null.
			_optInSwitch.ValueChanged += ChangeMarketingOptIn;
			ViewModel.PropertyChanged += ViewModel_PropertyChanged;
			base.SubscribeEvents();
		}

		protected override void UnsubscribeEvents()
		{
			_optInSwitch.ValueChanged -= ChangeMarketingOptIn;
			ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
			base.UnsubscribeEvents();
		}
		
        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // UIKit views must be changed on the main thread, and this event may be raised on
            // another one.
            InvokeOnMainThread(() =>
			{
				if (e.PropertyName == nameof(NotificationSettingsPresentationViewModel.MarketingOptInEnabled))
				{
					// Setting On in code does not raise ValueChanged, so this write-back does not
					// run the command again.
					_optInSwitch.On = ViewModel.MarketingOptInEnabled;
				}
			});
		}

		private void ChangeMarketingOptIn(object sender, EventArgs e)
		{
			// Sends the switch's new state to the view model's command.
			ViewModel.ChangeMarketingOptInEnabledCommand.ExecuteAndTrack(_optInSwitch.On);
		}
	}
}
