/*
 * Builds a white card with tax-free shopping instructions for France, a grey box of invoice
 * details, and a switch that gates an add-invoice button. The constructor creates every subview
 * and its Auto Layout constraints at once, using localized strings from the resource service plus
 * a few fixed text values. Tapping the close icon raises CloseRequested. Turning the switch on
 * enables the button, whose taps are hooked to AddInvoiceHandler when the view is placed in a
 * superview and unhooked when it is removed.
 */
using System;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Resources;
using UIKit;
using LantaVo.iOS.Utilities.Extensions;
using static Cirrious.FluentLayouts.Touch.AdvancedFluentLayoutExtensions;

namespace LantaVo.iOS.Views.RefundTracker.Views
{
    /// <summary>
    /// The card sizes itself only through constraints. Its height comes from the vertical chain of
    /// subviews running from the flag icon at the top down to the button at the bottom.
    /// </summary>
    public class ShopTaxFreeView : UIView, ICanBeDismissed
    {
        readonly IResourceService _resourceService;
        readonly Action _closeAction;

        UIImageView _flagIcon;

        UIImageView _closeImageView;

        ParagraphTitleLabel _title;

        SmallParagraphLabel _informationText;

        /// <summary>
        /// Grey rounded box holding a title and three rows, each pairing a caption on the left with
        /// a bold value on the right.
        /// </summary>
        UIView _invoiceDetailsContainer;

        ParagraphTitleLabel _invoiceDetailsTitle;
        SmallParagraphLabel _invoiceDetailsCompanyTitle;
        SmallParagraphLabel _invoiceDetailsCompany;
        SmallParagraphLabel _invoiceDetailsAddressTitle;
        SmallParagraphLabel _invoiceDetailsAddress;
        SmallParagraphLabel _invoiceDetailsVATTitle;
        SmallParagraphLabel _invoiceDetailsVAT;

        SmallParagraphLabel _termsText;

        ParagraphTitleLabel _acceptSwitchTitle;
        UISwitch _switch;

        OrangeImageButton _addInvoiceButton;

        /// <summary>
        /// Raised only by a tap on the close icon. With no subscriber the tap does nothing.
        /// </summary>
        public event EventHandler CloseRequested;

        /// <summary>
        /// The resource service must be set before CreateLayout runs, because every localized label
        /// reads its text from it during construction.
        /// </summary>
        public ShopTaxFreeView(IResourceService resourceService)
        {
            _resourceService = resourceService;

            CreateLayout();
        }

        void CreateLayout()
        {
            // Turning off autoresizing-mask translation means a superview has to position the card
            // with its own constraints.
            BackgroundColor = UIColor.White;
            TranslatesAutoresizingMaskIntoConstraints = false;

            Layer.CornerRadius = 10;
            // Only the two top corners are rounded, since minY is the top edge in UIKit layer
            // coordinates, so the bottom edge stays square.
            Layer.MaskedCorners = CACornerMask.MaxXMinYCorner | CACornerMask.MinXMinYCorner;

            _flagIcon = new UIImageView(Icons.IconFranceFlag).WithAutoLayoutEnabled();

            // User interaction must be enabled for the tap recognizer to fire, because image views
            // ignore touches by default.
            _closeImageView = new UIImageView(Icons.IconClose)
                .WithAutoLayoutEnabled()
                .WithTintColor(Colors.RainbowBlue)
                .WithUserInteractionEnabled()
                .WithTapGuestureRecognizer(() => CloseRequested?.Invoke(this, EventArgs.Empty));

            _title = new ParagraphTitleLabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("PurchasesShopTaxFreeFrance"), UIColor.Black)
                .WithFont(Fonts.Regular_20);

            _informationText = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithMultiline()
                .WithText(_resourceService.GetString("PurchasesAskStaffToCyroNiaInvoice"), UIColor.Black)
                .WithFont(Fonts.Regular_13);

            _invoiceDetailsContainer = new UIView()
                .WithAutoLayoutEnabled()
                .WithBackground(Colors.LightGrayBorderColor)
                .WithCornerRadius(16);

            _invoiceDetailsTitle = new ParagraphTitleLabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("PurchasesInvoiceDetailsFrance"), UIColor.Black)
                .WithFont(Fonts.Semibold_17);

            _invoiceDetailsCompanyTitle = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("PurchasesCompany"), UIColor.Black)
                .WithFont(Fonts.Regular_13);

            _invoiceDetailsCompany = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithText("Northwind Refund Services", UIColor.Black)
                .WithFont(Fonts.Bold_16);

            _invoiceDetailsAddressTitle = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("PurchasesAddress"), UIColor.Black)
                .WithFont(Fonts.Regular_13);

            // Multiline and right-aligned, so a long address wraps inside the fixed 220-point
            // width set in the constraints and stays flush with the other values.
            _invoiceDetailsAddress = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithMultiline()
                .WithText("12, rue de l'Exemple, 75001 Paris", UIColor.Black)
                .WithFont(Fonts.Bold_16)
                .WithTextAlignment(UITextAlignment.Right);

            _invoiceDetailsVATTitle = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("PurchasesVAT"), UIColor.Black)
                .WithFont(Fonts.Regular_13);

            _invoiceDetailsVAT = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithText("FR00000000000", UIColor.Black)
                .WithFont(Fonts.Bold_16);

            _termsText = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithMultiline()
                .WithText(_resourceService.GetString("PurchasesOnlyFrancePurchasesAreValid"), UIColor.Black)
                .WithFont(Fonts.Regular_13);

            _acceptSwitchTitle = new ParagraphTitleLabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("PurchasesInvoiceAddressedCorrectly"), UIColor.Black)
                .WithFont(Fonts.Regular_16);

            // A new UISwitch starts off, which matches the button starting disabled below.
            _switch = new UISwitch().WithAutoLayoutEnabled();
            _switch.ValueChanged += AcceptSwitchValueChanged;

            // Starts disabled, so the user must confirm the invoice address with the switch before
            // adding an invoice.
            _addInvoiceButton = new OrangeImageButton(_resourceService,
                "PurchasesAddInvoice",
                Icons.IconCameraAdd)
            {
                Enabled = false
            };

            // The detail labels go into the container, and everything goes into the card before
            // constraints are built. Auto Layout needs the views sharing a hierarchy, because some
            // constraints tie container children to the container.
            AddSubviews(_flagIcon,
                _title,
                _closeImageView,
                _informationText,
                _invoiceDetailsContainer.EmbedSubviews(_invoiceDetailsTitle,
                    _invoiceDetailsCompany,
                    _invoiceDetailsCompanyTitle,
                    _invoiceDetailsAddress,
                    _invoiceDetailsAddressTitle,
                    _invoiceDetailsVAT,
                    _invoiceDetailsVATTitle),
                _termsText,
                _acceptSwitchTitle,
                _switch,
                _addInvoiceButton);

            // Must run after AddSubviews, for the hierarchy reason above.
            CreateLayoutConstraints();
        }

        void CreateLayoutConstraints()
        {
            // Each detail row pins its value to the container's trailing edge and centers its
            // caption on the value's Y. The VAT value's bottom inset of 16 closes the container's
            // height, and the button's bottom inset of 33 closes the card's. The title's leading
            // edge is 30 points past the flag's leading edge, not past its trailing edge. The
            // switch title's trailing edge sits 50 points inside the switch's trailing edge.
            this.AddConstraints(
                _flagIcon.AtTopOf(this, 26),
                _flagIcon.AtLeadingOf(this, 18),

                _title.WithSameCenterY(_flagIcon),
                _title.AtLeadingOf(_flagIcon, 30),

                _closeImageView.WithSameCenterY(_title),
                _closeImageView.AtTrailingOf(this, 26),

                _informationText.Below(_flagIcon, 30),
                _informationText.AtLeadingOf(this, 16),
                _informationText.AtTrailingOf(this, 16),

                _invoiceDetailsContainer.Below(_informationText, 24),
                _invoiceDetailsContainer.AtLeadingOf(this, 16),
                _invoiceDetailsContainer.AtTrailingOf(this, 16),

                _invoiceDetailsTitle.AtTopOf(_invoiceDetailsContainer, 16),
                _invoiceDetailsTitle.AtLeadingOf(_invoiceDetailsContainer, 16),
                _invoiceDetailsTitle.AtTrailingOf(_invoiceDetailsContainer, 16),

                _invoiceDetailsCompany.Below(_invoiceDetailsTitle, 16),
                _invoiceDetailsCompany.AtTrailingOf(_invoiceDetailsContainer, 16),

                _invoiceDetailsCompanyTitle.WithSameCenterY(_invoiceDetailsCompany),
                _invoiceDetailsCompanyTitle.AtLeadingOf(_invoiceDetailsContainer, 16),

                _invoiceDetailsAddress.Below(_invoiceDetailsCompany, 8),
                _invoiceDetailsAddress.AtTrailingOf(_invoiceDetailsContainer, 16),
                _invoiceDetailsAddress.Width().EqualTo(220),

                _invoiceDetailsAddressTitle.WithSameCenterY(_invoiceDetailsAddress),
                _invoiceDetailsAddressTitle.AtLeadingOf(_invoiceDetailsContainer, 16),

                _invoiceDetailsVAT.Below(_invoiceDetailsAddress, 8),
                _invoiceDetailsVAT.AtTrailingOf(_invoiceDetailsContainer, 16),
                _invoiceDetailsVAT.AtBottomOf(_invoiceDetailsContainer, 16),

                _invoiceDetailsVATTitle.WithSameCenterY(_invoiceDetailsVAT),
                _invoiceDetailsVATTitle.AtLeadingOf(_invoiceDetailsContainer, 16),

                _termsText.Below(_invoiceDetailsContainer, 24),
                _termsText.AtLeadingOf(this, 24),
                _termsText.AtTrailingOf(this, 24),

                _acceptSwitchTitle.Below(_termsText, 29),
                _acceptSwitchTitle.AtLeadingOf(this, 24),
                _acceptSwitchTitle.AtTrailingOf(_switch, 50),

                _switch.WithSameCenterY(_acceptSwitchTitle),
                _switch.AtTrailingOf(this, 26),

                _addInvoiceButton.Below(_switch, 24),
                _addInvoiceButton.AtLeadingOf(this, 16),
                _addInvoiceButton.AtTrailingOf(this, 16),
                _addInvoiceButton.AtBottomOf(this, 33)
            );
        }

        /// <summary>
        /// Hooks the button to AddInvoiceHandler when the view is placed. The null check covers the
        /// case where the layout has not been built yet; UIKit also calls this on removal, with no
        /// superview, and then nothing is hooked.
        /// </summary>
        public override void MovedToSuperview()
        {
            base.MovedToSuperview();

            if (_addInvoiceButton != null && Superview != null)
            {
                _addInvoiceButton.TouchUpInside += AddInvoiceHandler;
            }
        }

        public override void RemoveFromSuperview()
        {
            // Unhooks the same handler that MovedToSuperview attached. The null check covers a
            // call made before the layout exists.
            base.RemoveFromSuperview();

            if (_addInvoiceButton != null)
            {
                _addInvoiceButton.TouchUpInside -= AddInvoiceHandler;
            }
        }

        private void AcceptSwitchValueChanged(object sender, EventArgs e)
        {
            // Mirrors the switch state both ways, so switching off disables the button again.
            _addInvoiceButton.Enabled = _switch.On;
        }

        public event EventHandler AddInvoiceHandler;
    }
}
