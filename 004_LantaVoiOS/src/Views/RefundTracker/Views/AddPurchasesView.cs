/*
 * Builds a white panel with rounded top corners that holds a title, a close icon and two bordered
 * cards: one for adding a tax-free form, and one for adding an invoice with a tappable row that
 * opens instructions. The constructor builds every subview and constraint up front. The host
 * reacts through three events. CloseRequested is raised by the close icon, while
 * AddInvoicesHandler and AddTaxFreeFormHandler are attached straight to the buttons when the view
 * enters a superview and detached when it is removed. Handlers must therefore be subscribed before
 * the view is added. A second class, CircleAddButton, is a round view with a centred plus icon
 * that runs an action on tap.
 */
using System;
using CoreAnimation;
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Resources;
using Cirrious.FluentLayouts.Touch;
using UIKit;
using static LantaVo.iOS.Statics.Colors;
using static LantaVo.iOS.Statics.Fonts;
using static LantaVo.iOS.Statics.Icons;
using static LantaVo.Portable.Statics.AppPages;

namespace LantaVo.iOS.Views.RefundTracker.Views
{
    /// <summary>
    /// Panel content for adding purchases. It sizes itself through Auto Layout, and its height
    /// follows from the stacked contents and their margins.
    /// </summary>
    public class AddPurchasesView : UIView, ICanBeDismissed
    {
        /// <summary>
        /// Used only while building the layout, to look up every visible string by its resource
        /// key.
        /// </summary>
        private readonly IResourceService _resourceService;
        /// <summary>
        /// Used only by the instructions row, to open the instructions page.
        /// </summary>
        private readonly INavigationService _navigationService;

        /// <summary>
        /// Raised by the close icon's tap gesture, with this view as sender and empty args.
        /// </summary>
        public event EventHandler CloseRequested;
        /// <summary>
        /// This view never invokes it. Its current delegate list is attached to the tax-free form
        /// button's TouchUpInside in MovedToSuperview. A subscription added after that point takes
        /// effect only on the next move into a superview.
        /// </summary>
        public event EventHandler AddTaxFreeFormHandler;
        /// <summary>
        /// Same wiring as AddTaxFreeFormHandler, but on the add-invoice button.
        /// </summary>
        public event EventHandler AddInvoicesHandler;

        /// <summary>
        /// Both services are assigned before CreateLayout runs, because CreateLayout reads
        /// _resourceService for every label text.
        /// </summary>
        public AddPurchasesView(IResourceService resourceService, INavigationService navigationService)
        {
            _resourceService = resourceService;
            _navigationService = navigationService;

            CreateLayout();
        }

        private ParagraphTitleLabel _title;
        private UIImageView _closeImageView;

        private UIView _missingTaxFreeFormContainer;
        private ParagraphTitleLabel _missingTaxFreeFormTitle;
        private SmallParagraphLabel _shopTaxFreeInFranceText;
        private UIView _howToRequestInvoiceContainer;
        private UIImageView _requestInvoiceIcon;
        private SmallParagraphLabel _requestInvoiceTitle;
        private UIImageView _requestInvoiceArrow;
        private BlueClearImageButton _addInvoiceButton;

        private SmallParagraphLabel _missingTaxFreeFormText;
        private BlueClearImageButton _addtaxFreeFormButton;

        private UIView _shopTaxFreeInFranceContainer;
        private UIImageView _franceFlageImage;
        private ParagraphTitleLabel _shopTaxFreeInFranceTitle;

        /// <summary>
        /// Creates all subviews and nests them, then constrains them. Adding the subviews must come
        /// first, because constraints between views need them to share a common ancestor.
        /// </summary>
        private void CreateLayout()
        {
            BackgroundColor = UIColor.White;
            // Position and size come from constraints set by the host, not from a frame.
            TranslatesAutoresizingMaskIntoConstraints = false;
            Layer.CornerRadius = 10;
            // Only the two top corners are rounded, so the bottom edge stays square.
            Layer.MaskedCorners = CACornerMask.MinXMinYCorner | CACornerMask.MaxXMinYCorner;

            _title = new ParagraphTitleLabel()
                        .WithAutoLayoutEnabled()
                        .WithText(_resourceService.GetString("PurchasesAddPurchases"), UIColor.Black)
                        .WithFont(Regular_20);

            _closeImageView = new UIImageView(IconClose)
                             .WithAutoLayoutEnabled()
                             .WithTintColor(RainbowBlue)
                             .WithUserInteractionEnabled()
                             .WithTapGuestureRecognizer(() => CloseRequested?.Invoke(this, EventArgs.Empty));

            _missingTaxFreeFormContainer = new UIView()
                 .WithAutoLayoutEnabled()
                 .WithCornerRadius(8)
                 .WithBackground(Colors.LightGrayBackgroundColor)
                 .WithBorder(LightGrayBorderColor, 1, 8);

            _missingTaxFreeFormTitle = new ParagraphTitleLabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("PurchasesMissingPurchase"), UIColor.Black)
                .WithFont(Semibold_16);

            _missingTaxFreeFormText = new SmallParagraphLabel()
                                    .WithAutoLayoutEnabled()
                                    .WithMultiline()
                                    .WithText(_resourceService.GetString("PurchasesTFFManulSearch"), GrayBlueTextColor)
                                    .WithFont(Regular_13);

            // The button takes its text from the resource key and shows the given icon. Its tap is
            // wired to AddTaxFreeFormHandler in MovedToSuperview, not here.
            _addtaxFreeFormButton = new BlueClearImageButton(_resourceService, "PurchasesAddTFF", Icons.AddTaxFreeForm);

            _shopTaxFreeInFranceContainer = new UIView()
                                    .WithAutoLayoutEnabled()
                                    .WithCornerRadius(8)
                                    .WithBackground(Colors.LightGrayBackgroundColor)
                                    .WithBorder(LightGrayBorderColor, 1, 8);

            _franceFlageImage = new UIImageView(Icons.IconFranceFlag)
                .WithAutoLayoutEnabled()
                .WithContentMode(UIViewContentMode.ScaleAspectFill);

            _shopTaxFreeInFranceTitle = new ParagraphTitleLabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("PurchasesShopTaxFreeFrance"), UIColor.Black)
                .WithFont(Semibold_16);


            _shopTaxFreeInFranceText = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithMultiline()
                .WithText(_resourceService.GetString("PurchasesClaimVATBack"), GrayBlueTextColor)
                .WithFont(Regular_13);


            // A transparent container with its own tap gesture. It is stretched across the card's
            // full width in CreateLayoutConstraints, so a tap anywhere on the icon, text or arrow
            // row triggers the instructions navigation.
            _howToRequestInvoiceContainer = new UIView()
                            .WithTapGuestureRecognizer(HandleHowToRequestInvoiceTapped)
                            .WithAutoLayoutEnabled()
                            .WithBackground(Colors.Transparent);

            _requestInvoiceIcon = new UIImageView(IconExclamationInCircle)
                            .WithAutoLayoutEnabled()
                            .WithTintColor(RainbowBlue)
                            .WithContentMode(UIViewContentMode.ScaleAspectFill);

            _requestInvoiceTitle = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("PurchasesHowToRequestInvoice"), RainbowBlue)
                .WithFont(Semibold_13);

            _requestInvoiceArrow = new UIImageView(ArrowRight)
                .WithAutoLayoutEnabled()
                .WithContentMode(UIViewContentMode.ScaleAspectFill);

            // Wired to AddInvoicesHandler in MovedToSuperview.
            _addInvoiceButton = new BlueClearImageButton(_resourceService, "PurchasesAddInvoice", IconCameraAdd);

            AddSubviews(
               _title,
               _closeImageView,
               _missingTaxFreeFormContainer.EmbedSubviews(
                    _missingTaxFreeFormTitle,
                    _missingTaxFreeFormText,
                    _addtaxFreeFormButton),
               _shopTaxFreeInFranceContainer.EmbedSubviews(
                   _franceFlageImage,
                   _shopTaxFreeInFranceTitle,
                   _shopTaxFreeInFranceText,
                   _howToRequestInvoiceContainer.EmbedSubviews(
                       _requestInvoiceIcon,
                       _requestInvoiceTitle,
                       _requestInvoiceArrow),
                   _addInvoiceButton));

            CreateLayoutConstraints();
        }

        /// <summary>
        /// The view registers itself as the navigation service's callback object before it
        /// navigates. The order matters, because the instructions page is opened only after the
        /// callback is set.
        /// </summary>
        private void HandleHowToRequestInvoiceTapped()
        {
            _navigationService.CallbackObjectInstance = this;
            _navigationService.Navigate(B2COnboardingShowInstructionsNavigation);
        }

        /// <summary>
        /// Attaches the host's handlers to the two buttons each time the view changes superview.
        /// Removing before adding keeps it to one attachment. For example, if the view is moved
        /// twice, a plain += would run the handler twice per tap. If no handler is subscribed yet,
        /// nothing is attached.
        /// </summary>
        public override void MovedToSuperview()
        {
            base.MovedToSuperview();

            // set on invoice click
            if (_addInvoiceButton != null && AddInvoicesHandler != null)
            {
                _addInvoiceButton.TouchUpInside -= AddInvoicesHandler;
                _addInvoiceButton.TouchUpInside += AddInvoicesHandler;
            }

            // set on tff click
            if (_addtaxFreeFormButton != null && AddTaxFreeFormHandler != null)
            {
                _addtaxFreeFormButton.TouchUpInside -= AddTaxFreeFormHandler;
                _addtaxFreeFormButton.TouchUpInside += AddTaxFreeFormHandler;
            }
        }

        /// <summary>
        /// Detaches the handlers so the buttons no longer call into the host once the panel is
        /// gone. The detach must follow the base call. UIKit also notifies MovedToSuperview when a
        /// view leaves its superview, which re-attaches the handlers, so detaching last leaves them
        /// off.
        /// </summary>
        public override void RemoveFromSuperview()
        {
            base.RemoveFromSuperview();

            // remove on invoice click
            if (_addInvoiceButton != null && AddInvoicesHandler != null)
            {
                _addInvoiceButton.TouchUpInside -= AddInvoicesHandler;
            }

            // remove on tff click
            if (_addtaxFreeFormButton != null && AddTaxFreeFormHandler != null)
            {
                _addtaxFreeFormButton.TouchUpInside -= AddTaxFreeFormHandler;
            }
        }

        /// <summary>
        /// Stacks the content from top to bottom and pins the last card to the panel's bottom, so
        /// the panel's height is derived from its content.
        /// </summary>
        private void CreateLayoutConstraints()
        {
            // Vertically the layout is title 32 from the top, the tax-free card 20 below it, and
            // the France card 8 below that and 16 above the panel's bottom. Each card grows with
            // its text because its bottom is pinned to its last button (12 and 16). The France
            // title's leading edge is 28 past the flag's leading edge, which puts it 44 from the
            // card's edge (16 + 28). The instructions row's height comes from its icon, with 14
            // above and 26 below, and the invoice button sits directly under the row.
            this.AddConstraints(


                _title.AtTopOf(this, 32)
                      .AtLeadingOf(this, 20),

                _closeImageView.WithSameCenterY(_title)
                               .AtTrailingOf(this, 26),

                _missingTaxFreeFormContainer
                    .Below(_title, 20)
                    .AtLeadingOf(this, 16)
                    .AtTrailingOf(this, 16),

                _missingTaxFreeFormTitle
                    .AtTopOf(_missingTaxFreeFormContainer, 12)
                    .AtLeadingOf(_missingTaxFreeFormContainer, 16)
                    .AtTrailingOf(_missingTaxFreeFormContainer, 16),

                _missingTaxFreeFormText
                    .Below(_missingTaxFreeFormTitle, 5)
                    .AtLeadingOf(_missingTaxFreeFormContainer, 16)
                    .AtTrailingOf(_missingTaxFreeFormContainer, 16),

                _addtaxFreeFormButton.Below(_missingTaxFreeFormText, 20)
                               .AtLeadingOf(_missingTaxFreeFormContainer, 16)
                               .AtTrailingOf(_missingTaxFreeFormContainer, 16)
                               .AtBottomOf(_missingTaxFreeFormContainer, 12),

                _shopTaxFreeInFranceContainer
                    .Below(_missingTaxFreeFormContainer, 8)
                    .AtLeadingOf(this, 16)
                    .AtTrailingOf(this, 16)
                    .AtBottomOf(this, 16),

                _franceFlageImage
                    .AtTopOf(_shopTaxFreeInFranceContainer, 15)
                    .AtLeadingOf(_shopTaxFreeInFranceContainer, 16),

                _shopTaxFreeInFranceTitle
                    .WithSameCenterY(_franceFlageImage)
                    .AtLeadingOf(_franceFlageImage, 28)
                    .AtTrailingOf(_shopTaxFreeInFranceContainer, 16),

                _shopTaxFreeInFranceText
                    .Below(_franceFlageImage, 7)
                    .AtLeadingOf(_shopTaxFreeInFranceContainer, 16)
                    .AtTrailingOf(_shopTaxFreeInFranceContainer, 16),

                _howToRequestInvoiceContainer
                    .Below(_shopTaxFreeInFranceText)
                    .AtLeadingOf(_shopTaxFreeInFranceContainer)
                    .AtTrailingOf(_shopTaxFreeInFranceContainer),

                _requestInvoiceIcon
                    .AtTopOf(_howToRequestInvoiceContainer, 14)
                    .AtLeadingOf(_howToRequestInvoiceContainer, 18)
                    .AtBottomOf(_howToRequestInvoiceContainer, 26),

                _requestInvoiceTitle
                    .WithSameCenterY(_requestInvoiceIcon)
                    .AtLeadingOf(_requestInvoiceIcon, 30),

                _requestInvoiceArrow
                    .WithSameCenterY(_requestInvoiceTitle)
                    .AtTrailingOf(_howToRequestInvoiceContainer, 17),

                _addInvoiceButton
                    .Below(_howToRequestInvoiceContainer)
                    .AtLeadingOf(_shopTaxFreeInFranceContainer, 16)
                    .AtTrailingOf(_shopTaxFreeInFranceContainer, 16)
                    .AtBottomOf(_shopTaxFreeInFranceContainer, 16)
                );
        }
    }


    /// <summary>
    /// A round, tappable view that shows a plus icon on a solid background colour.
    /// </summary>
    public class CircleAddButton : UIView
    {
        /// <summary>
        /// Background colour applied in Setup.
        /// </summary>
        readonly UIColor _color;
        /// <summary>
        /// Run by the tap gesture that Setup adds.
        /// </summary>
        readonly Action _clickAction;

        UIImageView _imageView;

        /// <summary>
        /// Sets the corner radius to half the current height on every layout pass, because the
        /// final frame is known only after layout. For example, a height of 40 gives a radius of
        /// 20, which is a full circle when width equals height.
        /// </summary>
        public override void LayoutSubviews()
        {
            Layer.CornerRadius = Frame.Height / 2;
            base.LayoutSubviews();
        }

        void Setup()
        {
            TranslatesAutoresizingMaskIntoConstraints = false;
            BackgroundColor = _color;

            _imageView = new UIImageView(Icons.IconPlus)
                .WithAutoLayoutEnabled()
                .WithContentMode(UIViewContentMode.ScaleAspectFill);


            // Each tap on the view runs _clickAction.
            AddGestureRecognizer(new UITapGestureRecognizer(_clickAction));

            AddSubviews(
                _imageView
           );

            CreateLayoutConstraints();
        }
        /// <summary>
        /// Only centres the icon, so it keeps the image's own intrinsic size instead of stretching
        /// to the circle.
        /// </summary>
        private void CreateLayoutConstraints()
        {
            this.AddConstraints(
                _imageView
                    .WithSameCenterX(this)
                    .WithSameCenterY(this)
            );
        }
    }
}
