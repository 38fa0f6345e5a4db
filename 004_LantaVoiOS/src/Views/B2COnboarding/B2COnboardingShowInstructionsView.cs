/*
 * Lays out a white panel for showing to store staff. It has a localized bold title, a centered
 * multiline message and, below them, a rounded gray box listing the company, address and VAT
 * number of the invoice details. The captions come from the resource service, while the three
 * values are literal strings. The constructor stores the service and calls CreateLayout.
 * CreateLayout builds every label, nests the six detail labels in the box and adds everything
 * before CreateLayoutConstraints positions them.
 */
using System;
using System.Text;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.RefundTracker.Views;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.B2COnboarding
{
    public class B2COnboardingShowInstructionsView : UIView, ICanBeDismissed
    {
        private UIView _invoiceDetailsContainer;
        private readonly IResourceService _resourceService;
        private ParagraphTitleLabel _sectionTitle;
        private SmallParagraphLabel _sectionDescription;
        private SmallParagraphLabel _invoiceDetailsCompanyTitle;
        private SmallParagraphLabel _invoiceDetailsCompany;
        private SmallParagraphLabel _invoiceDetailsAddressTitle;
        private SmallParagraphLabel _invoiceDetailsAddress;
        private SmallParagraphLabel _invoiceDetailsVATTitle;
        private SmallParagraphLabel _invoiceDetailsVAT;

        public B2COnboardingShowInstructionsView(IResourceService resourceService)
        {
            // Assigned before CreateLayout, which reads every caption through it.
            _resourceService = resourceService;
            CreateLayout();
        }

        void CreateLayout()
        {
            this.BackgroundColor = UIColor.White;

            TranslatesAutoresizingMaskIntoConstraints = false;

            _sectionTitle = new ParagraphTitleLabel()
                .WithAutoLayoutEnabled()
                .WithTextAlignment(UITextAlignment.Center)
                .WithText(_resourceService.GetString("B2CLandingPageShowStoreStaff"), UIColor.Black)
                .WithFont(Fonts.Bold_20);
            _sectionTitle.TranslatesAutoresizingMaskIntoConstraints = false;
            AddSubview(_sectionTitle);

            _sectionDescription = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithMultiline()
                .WithText(_resourceService.GetString("B2CLandingPageStoreStaffMessage"), Colors.GrayBlueTextColor)
                .WithTextAlign(UITextAlignment.Center)
                .WithFont(Fonts.Regular_17);
            _sectionDescription.TranslatesAutoresizingMaskIntoConstraints = false;

            // Invoice details
            _invoiceDetailsContainer = new UIView()
                .WithAutoLayoutEnabled()
                .WithBackground(Colors.LightGrayBorderColor)
                .WithCornerRadius(16);

            // Each row pairs a caption label with a value label. The caption sits on the left and
            // the value on the right, as set in CreateLayoutConstraints.
            _invoiceDetailsCompanyTitle = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("PurchasesCompany"), UIColor.Black)
                .WithFont(Fonts.Regular_17);
            _invoiceDetailsCompany = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithText("Northwind Refunds SAS", UIColor.Black)
                .WithFont(Fonts.Bold_20);

            _invoiceDetailsAddressTitle = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("PurchasesAddress"), UIColor.Black)
                .WithFont(Fonts.Regular_17);
            // The only multiline value: the address may wrap, and right alignment keeps its
            // wrapped lines flush against the box's trailing edge.
            _invoiceDetailsAddress = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithMultiline()
                .WithText("1, rue Exemple, 00000 Villexemple", UIColor.Black)
                .WithFont(Fonts.Bold_20)
                .WithTextAlignment(UITextAlignment.Right);

            _invoiceDetailsVATTitle = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("PurchasesVAT"), UIColor.Black)
                .WithFont(Fonts.Regular_17);
            _invoiceDetailsVAT = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithText("FR00000000000", UIColor.Black)
                .WithFont(Fonts.Bold_20);

            // The detail labels are embedded in the container before it is added. Their
            // constraints refer to the container, so they must share a hierarchy with it when
            // CreateLayoutConstraints runs.
            AddSubviews(_sectionTitle, _sectionDescription,
                _invoiceDetailsContainer.EmbedSubviews(
                    _invoiceDetailsCompany,
                    _invoiceDetailsCompanyTitle,
                    _invoiceDetailsAddress,
                    _invoiceDetailsAddressTitle,
                    _invoiceDetailsVAT,
                    _invoiceDetailsVATTitle
                ));

            CreateLayoutConstraints();
        }

        public override CGSize IntrinsicContentSize => this.GetIntrinsicContentSize();

        public event EventHandler CloseRequested;

        /// <summary>
        /// Inside the box, the company row sits 16 below the top, the address 32 below the company
        /// and the VAT 32 below the address and 16 above the bottom. The box is therefore 96 points
        /// plus the three value heights tall. The address value starts 100 points after the company
        /// caption's leading edge, which is 116 from the box's edge, so a long address wraps within
        /// the space that remains. The company and VAT values have no leading constraint.
        /// </summary>
        void CreateLayoutConstraints()
        {
            // Title, message and box stack downward with gaps of 48 and 24 points. Title and
            // message are inset 16 on each side and the box only 8, so the box is 16 points wider.
            // Each caption is centered vertically on its value, with captions 16 from the box's
            // leading edge and values 16 from its trailing edge.
            this.AddConstraints(
                _sectionTitle.AtTopOf(this, padding: 24f),
                _sectionTitle.AtLeadingOf(this, padding: 16),
                _sectionTitle.AtTrailingOf(this, padding: 16),

                _sectionDescription.Below(_sectionTitle, padding: 48f),
                _sectionDescription.AtLeadingOf(this, padding: 16),
                _sectionDescription.AtTrailingOf(this, padding: 16),

                _invoiceDetailsContainer.Below(_sectionDescription, padding: 24),
                _invoiceDetailsContainer.AtLeadingOf(this, padding: 8),
                _invoiceDetailsContainer.AtTrailingOf(this, padding: 8),

                _invoiceDetailsCompany.AtTopOf(_invoiceDetailsContainer, padding: 16),
                _invoiceDetailsCompany.AtTrailingOf(_invoiceDetailsContainer, padding: 16),
                _invoiceDetailsCompanyTitle.WithSameCenterY(_invoiceDetailsCompany),
                _invoiceDetailsCompanyTitle.AtLeadingOf(_invoiceDetailsContainer, padding: 16),

                _invoiceDetailsAddress.Below(_invoiceDetailsCompany, padding: 32),
                _invoiceDetailsAddress.AtTrailingOf(_invoiceDetailsContainer, padding: 16),
                _invoiceDetailsAddress.AtLeadingOf(_invoiceDetailsCompanyTitle, padding: 100),
                _invoiceDetailsAddressTitle.WithSameCenterY(_invoiceDetailsAddress),
                _invoiceDetailsAddressTitle.AtLeadingOf(_invoiceDetailsContainer, padding: 16),

                _invoiceDetailsVAT.Below(_invoiceDetailsAddress, padding: 32),
                _invoiceDetailsVAT.AtTrailingOf(_invoiceDetailsContainer, padding: 16),
                _invoiceDetailsVAT.AtBottomOf(_invoiceDetailsContainer, padding: 16),
                _invoiceDetailsVATTitle.WithSameCenterY(_invoiceDetailsVAT),
                _invoiceDetailsVATTitle.AtLeadingOf(_invoiceDetailsContainer, padding: 16)
            );
        }
    }
}
