/*
 * Asks whether a refund target should also be saved as the profile's preferred one, showing an
 * image, a description, a captioned switch and a Done button. The constructor flag decides whether
 * the switch and its caption appear. Tapping Done passes the switch state to the view model's
 * ChangeRefundTargetCommand. The view model's property changes drive what follows: a successful
 * IsRefundTargetUpdated shows the profile badge, a failed one runs the technical-error command,
 * and IsBusy toggles the Done button.
 */
using LantaVo.Portable.Utilities;
using System.ComponentModel;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.Home;
using LantaVo.Portable.Common;
using LantaVo.Portable.Profile;
using UIKit;
using Resx = LantaVo.Portable.Resources.Strings;

namespace LantaVo.iOS.Views.Profile.RefundMethod.Ncpt;

public sealed class RefundSaveNcptToProfileViewController : ViewControllerBase<ProfileRefundTargetPresentationViewModel>
{	
	#region Parameters
	
	/// <summary>
	/// Set once in the constructor and read in CreateLayout; true hides both the switch and its
	/// caption.
	/// </summary>
	private readonly bool _isRefundAndProfileNcidEqual;
	
	#endregion
	
	#region Child Views
	
	private UIImageView _topImage;
	
	private UISwitch _switch;
	
	private UILabel _acceptSwitchTitle;
	
	private SmallParagraphLabel _sectionDescription;
	
	private PrimaryButton _donebutton;
	
	#endregion
	
	#region Constructor
	
	public RefundSaveNcptToProfileViewController(bool isRefundAndProfileNcidEqual)
	{
		_isRefundAndProfileNcidEqual = isRefundAndProfileNcidEqual;
		
		Title = ResourceService.GetString(Resx.ProfileRefundTargetTitleAdd);
	}
	
	#endregion

	#region ViewController Methods

	protected override void CreateLayout()
	{
		View.BackgroundColor = UIColor.White;
		
		// The image is loaded from the app bundle and scaled to fit the 150-point-high area set in
		// CreateLayoutConstraints.
		_topImage = new UIImageView(UIImage.FromBundle("image-refund-save-ncpt.png"))
		{
			ContentMode = UIViewContentMode.ScaleAspectFit,
			TranslatesAutoresizingMaskIntoConstraints = false
		};
		View.AddSubview(_topImage);
		
		_sectionDescription = new SmallParagraphLabel()
			.WithAutoLayoutEnabled()
			.WithMultiline()
			.WithText(ResourceService.GetString(Resx.ProfileRefundSaveNCPTTransactionMessage))
			.WithTextAlign(UITextAlignment.Center)
			.WithFont(Fonts.Medium_20);
		_sectionDescription.TranslatesAutoresizingMaskIntoConstraints = false;
		View.AddSubview(_sectionDescription);

		_acceptSwitchTitle = new UILabel()
			.WithAutoLayoutEnabled()
			.WithMultiline()
			.WithText(ResourceService.GetString(Resx.ProfileRefundSaveNCPTAsPreferred), UIColor.Black)
			.WithFont(Fonts.Regular_16)
			.WithVisibility(!_isRefundAndProfileNcidEqual);
		View.AddSubview(_acceptSwitchTitle);
		
		// When hidden, the switch keeps the On value set below, so Done still passes true to the
		// command.
		_switch = new UISwitch().WithVisibility(!_isRefundAndProfileNcidEqual)
			.WithAutoLayoutEnabled();
		// Starts on, so a user who leaves the switch untouched opts in.
		_switch.On = true;
		View.AddSubview(_switch);
		
		_donebutton = new PrimaryButton(ResourceService.GetString(Resx.CommonLabelDone))
			.WithAutoLayoutEnabled()
			.WithCornerRadius(8)
			.WithUserInteractionEnabled()
			.WithTapGuestureRecognizer(OnDoneTap);
		View.AddSubview(_donebutton);	
		
		base.CreateLayout();
	}

	protected override void CreateLayoutConstraints()
	{
		// The description is pinned both 24 below the image and 224 from the top; with the image
		// at 50 plus 150 high, both give 224.
		View?.AddConstraints(
			_topImage.AtTopOf(View, 50),
			_topImage.AtLeadingOf(View),
			_topImage.AtTrailingOf(View),
			_topImage.Height().EqualTo(150),
			
			_sectionDescription.Below(_topImage, 24),
			_sectionDescription.AtTopOf(View, 224),
			_sectionDescription.AtLeadingOf(View, 16),
			_sectionDescription.AtTrailingOf(View, 16),
			_sectionDescription.Height().EqualTo(150),

			_acceptSwitchTitle.Height().EqualTo(50),
			_acceptSwitchTitle.Below(_sectionDescription),
			_acceptSwitchTitle.Above(_donebutton, 16),
			_acceptSwitchTitle.AtLeadingOf(View, 24),
			_acceptSwitchTitle.AtTrailingOf(_switch, 50),
			_acceptSwitchTitle.AtBottomOf(View),
			_switch.WithSameCenterY(_acceptSwitchTitle),
			_switch.AtTrailingOf(View, 26),

			_donebutton.Height().EqualTo(50),
			_donebutton.AtLeadingOf(View, 16),
			_donebutton.AtTrailingOf(View, 16),
			_donebutton.Below(_acceptSwitchTitle, 16),
			_donebutton.AtBottomOf(View, 24));

		base.CreateLayoutConstraints();
	}

	private void OnDoneTap()
	{
		// Reads the switch state at tap time; the result arrives later through
		// IsRefundTargetUpdated in PresentationViewModel_PropertyChanged.
		ViewModel.ChangeRefundTargetCommand.ExecuteAndTrack(_switch.On);
	}
	
	#endregion
	
	#region Handlers
	
	protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		switch (e.PropertyName)
		{
			case (nameof(ViewModel.IsRefundTargetUpdated)):
			{
				// Only a change of this property reaches this branch, and its value at that moment
				// decides between the badge and the error.
				if (ViewModel.IsRefundTargetUpdated)
				{
					HomeViewController.Current.ShowProfileBadge();
					// This runs the same command that OnDoneTap runs, this time with false.
					ViewModel.ChangeRefundTargetCommand.ExecuteAndTrack(false);
				}
				else
				{
					ViewModel.ShowTechnicalErrorCommand.ExecuteAndTrack();
				}
				break;
			}
			case (nameof(ViewModel.IsBusy)):
			{
				// Tracks IsBusy both ways, so the button comes back once the view model is no
				// longer busy.
				_donebutton.Enabled = !ViewModel.IsBusy;
				break;
			}
		}
	}
	
	#endregion

	protected override void ConfigureNavigationBar()
	{
		// Hides the back button without animation, leaving the navigation bar no back step from
		// this screen.
		NavigationItem.SetHidesBackButton(true, false);
	}
}
