/*
 * Builds the header of the invoice section: an upper-cased localized title and a help button side
 * by side in a horizontal stack inset 16 points. A tap on the help button goes through the gesture
 * registered in CreateLayout. That gesture hands CallbackObjectInstance to the navigation service
 * and then opens the onboarding page. The button's TouchUpInside subscription is tied to the
 * superview and subview callbacks.
 */
using CommonServiceLocator;
using System;
using UIKit;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerList
{
    public class InvoiceCandidateSectionHeader : UITableViewHeaderFooterView
    {
        private readonly IResourceService _resourceService;
        private readonly INavigationService _navigationService;

        #region Properties

        public static string Identifier
        {
            get { return "InvoiceCandidateSectionHeader"; }
        }

        private UILabel _invoicesLabel;
        private PrimaryBorderlessClearImageButton _helpButton;
        private UIStackView _container;

        /// <summary>
        /// Assigned by the owner. Its value at tap time is what the onboarding navigation receives.
        /// </summary>
        public object CallbackObjectInstance { get; set; }

        #endregion

        public InvoiceCandidateSectionHeader(IntPtr handle) : base(handle)
        {
            _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            _navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
            CreateLayout();
        }

        private void CreateLayout()
        {
            _invoicesLabel = new UILabel()
                .WithAutoLayoutEnabled()
                .WithUserInteractionEnabled()
                .WithText(_resourceService.GetString("InvoiceCandidateSectionHeaderInvoices").ToUpper());

            // The button's content is aligned to the trailing edge, so it lines up with the right
            // inset while the label keeps the leading side.
            _helpButton = new PrimaryBorderlessClearImageButton(_resourceService, "InvoiceCandidateSectionHeaderHowItWorks", Icons.IconHelpCircle)
                .WithAutoLayoutEnabled()
                .WithHorizontalAlignment(UIControlContentHorizontalAlignment.Trailing)
                .WithTapGuestureRecognizer(HandleHowItWorksTapped);

            _container = new UIStackView()
                .WithAutoLayoutEnabled()
                .WithEqualHorizontalFill();

            this.EmbedSubviews(_container.EmbedSubviews(_invoicesLabel,
                                                   _helpButton));
            CreateLayoutConstraints();
        }
        
        private void HandleHowItWorksTapped()
        {
            // This must be assigned before Navigate, so the navigation service already holds the
            // object when the page opens.
            _navigationService.CallbackObjectInstance = CallbackObjectInstance;
            _navigationService.Navigate(AppPages.B2COnboarding);
        }
        
        private void CreateLayoutConstraints()
        {
            AddConstraints(
                _container.AtLeadingOf(this, 16),
                _container.AtTrailingOf(this, 16),
                _container.AtTopOf(this, 16),
                _container.AtBottomOf(this, 16));
        }

#pragma warning disable CA1416
        public override void WillMoveToSuperview(UIView newsuper)
        {
            // Adds the TouchUpInside handler. WillRemoveSubview removes it.
            _helpButton.TouchUpInside += HelpButtonOnTouchUpInside;
        }

        public override void WillRemoveSubview(UIView uiview)
        {
            _helpButton.TouchUpInside -= HelpButtonOnTouchUpInside;
        }

        private void HelpButtonOnTouchUpInside(object sender, EventArgs e)
        {
        }
    }
}
