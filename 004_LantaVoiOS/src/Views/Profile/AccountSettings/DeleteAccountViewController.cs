/*
 * Builds a confirmation screen for deleting the account: an image, a headline, a warning
 * paragraph, a primary button to keep the account and a plain button in the destructive colour to
 * confirm deletion. The two buttons run the view model's keep and delete commands. While
 * subscribed, the controller watches the view model's IsBusy property, disables both buttons while
 * it is true and enables them again when it turns false. Subscribing also enables both buttons.
 * Tapping keep disables them at once, before its command runs.
 */
using LantaVo.Portable.Utilities;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using System;
using System.ComponentModel;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Common;
using LantaVo.Portable.Localization;
using LantaVo.Portable.Profile;
using UIKit;

namespace LantaVo.iOS.Views.Profile.AccountSettings
{
    public class DeleteAccountViewController : ViewControllerBase<DeleteAccountPresentationViewModel>
    {
        private UIImageView image;
        private UILabel title;
        private UIButton firstMainButton;
        private UIButton secondMainButton;
        private SmallParagraphLabel disclaimer;

        public DeleteAccountViewController()
        {
            // The title is set in the constructor, so it is in place before the view loads.
            Title = ResourceService.GetString(Translation.ProfileDeleteAccount);
        }

        protected override void ConfigureNavigationBar()
        {
            // Keeps the back button visible and replaces the default item with the shared
            // BackButton, without animation.
            NavigationItem.SetHidesBackButton(false, false);
            NavigationItem.SetLeftBarButtonItem(BackButton, false);
        }

        protected override void CreateLayout()
        {
            View.BackgroundColor = Colors.Background;

            // Turning off autoresizing-mask translation lets only the constraints below place the
            // image.
            image = new UIImageView(UIImage.FromBundle("image-departing"))
            {
                ContentMode = UIViewContentMode.ScaleAspectFit,
                ClipsToBounds = true,
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            // Zero lines with word wrap let the headline grow across as many lines as its text
            // needs.
            title = new Headline3Label()
            {
                AccessibilityIdentifier = "ProfileDeleteSadMessage",
                TextColor = Colors.ViewHeaderTextColor,
                TextAlignment = UITextAlignment.Center,
                AdjustsFontSizeToFitWidth = true,
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap,
                Text = ResourceService.GetString(LantaVo.Portable.Statics.Translation.ProfileDeleteSadMessage),
                TranslatesAutoresizingMaskIntoConstraints = false,
            };

            disclaimer = new SmallParagraphLabel()
            {
                Font = UIFont.SystemFontOfSize(15),
                Text = ResourceService.GetString(Translation.ProfileDeleteWarningMessage),
                TextColor = UIColor.Black.ColorWithAlpha(0.54f),
                TextAlignment = UITextAlignment.Justified,
                LineBreakMode = UILineBreakMode.WordWrap,
                Lines = 0
            };

            firstMainButton = new PrimaryButton(ResourceService, Translation.ProfileDeleteKeepMessage);
             
            secondMainButton = new PlainButton(ResourceService, Translation.ProfileDeleteConfirmMessage, Colors.DestructiveButtonColor);

            View.AddSubviews(image, title, disclaimer, firstMainButton, secondMainButton);

            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            base.CreateLayoutConstraints();

            disclaimer.StretchWidthWith(View, Layout.ConstraintMargin);
            secondMainButton.StretchWidthWith(View, 30);
            firstMainButton.StretchWidthWith(View, 30);
            // Vertical order from the top: image 30 points down at a fixed height of 120, then the
            // headline, then the disclaimer. The buttons stack up from the bottom, with keep
            // placed 16 points above delete.
            View?.AddConstraints(

                image.AtTopOf(View, 30f),
                image.WithSameCenterX(View),
                image.Height().EqualTo(120),

                title.AtLeftOf(View, Layout.ConstraintDoubleMargin / 3),
                title.AtRightOf(View, Layout.ConstraintDoubleMargin / 3),
                title.Below(image).Plus(Layout.ConstraintMargin),

                secondMainButton.AtBottomOf(View, Layout.ConstraintDoubleMargin),
                secondMainButton.Height().EqualTo(LantaVo.iOS.Statics.Layout.ButtonStandardHeight),

                firstMainButton.Above(secondMainButton, 16),
                firstMainButton.Height().EqualTo(LantaVo.iOS.Statics.Layout.ButtonStandardHeight),

                disclaimer.AtLeftOf(View, 20f),
                disclaimer.AtRightOf(View, 20f),
                disclaimer.Below(title).Plus(Layout.ConstraintDoubleMargin)
            );
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            if (firstMainButton != null)
            {
                firstMainButton.TouchUpInside += KeepIt;
            }

            if (secondMainButton != null)
            {
				secondMainButton.TouchUpInside += StartValidation;
            }

			// This handler is added here and removed again in UnsubscribeEvents.
			ViewModel.PropertyChanged += ViewModel_PropertyChanged;
			
			// Runs on every subscription, so buttons left disabled by KeepIt or a busy state
			// become usable again when events are attached once more.
			SetEnabledButtons(true);
        }

        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
	        // Only IsBusy is acted on: IsBusy true disables both buttons, false enables them.
	        if (e.PropertyName == nameof(DeleteAccountPresentationViewModel.IsBusy))
	        {
		        SetEnabledButtons(!ViewModel.IsBusy);
	        }
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            if (firstMainButton != null)
            {
                firstMainButton.TouchUpInside -= KeepIt;
            }

            if (secondMainButton != null)
            {
                secondMainButton.TouchUpInside -= StartValidation;
            }

            // Detaching here stops the controller reacting to the view model after it
            // unsubscribes.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        void KeepIt(object sender, EventArgs e)
        {
	        // Disables both buttons before the keep command runs, so further taps cannot start it
	        // again. They stay disabled until IsBusy changes or events are subscribed again.
	        SetEnabledButtons(false);
            ViewModel.KeepItCommand.ExecuteAndTrack();
        }

        void StartValidation(object sender, EventArgs e)
        {
            // The buttons change state here only through the IsBusy handler.
            ViewModel.DeleteItCommand.ExecuteAndTrack();
        }

		/// <summary>
		/// Requires CreateLayout to have created both buttons, since neither is checked for null.
		/// </summary>
		void SetEnabledButtons(bool enabled)
		{
			firstMainButton.Enabled = enabled;
			secondMainButton.Enabled = enabled;
		}
    }
}
