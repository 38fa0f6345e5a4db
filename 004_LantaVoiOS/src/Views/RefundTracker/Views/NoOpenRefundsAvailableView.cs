/*
 * Builds the empty state shown when there are no open refunds, as a view whose layout depends on
 * two flags fixed at construction. The constructor stores the flags and services, then runs
 * CreateLayout. CreateLayout creates every control, adds one of two subview trees, and then
 * applies the matching constraint set; the tree has to exist before its constraints are added. For
 * B2C users everything sits inside a scroll view that also holds a France invoice section; for
 * other users the controls sit on this view directly. Taps reach the owner through three events,
 * except the invoice-instructions link, which navigates through INavigationService itself.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Resources;
using UIKit;

using LantaVo.Portable.Statics;

namespace LantaVo.iOS.Views.RefundTracker.Views
{
    /// <summary>
    /// Every subview is built in code by CreateLayout and kept in a field, so the constraint
    /// methods, Refresh and SetActivityIndicator can reach the same instances after construction.
    /// </summary>
    public class NoOpenRefundsAvailableView : UIView
    {
        private readonly IResourceService _resourceService;
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Decides both the subview tree and the constraint set. Because it is readonly, Refresh
        /// always reapplies the same branch that was built at construction.
        /// </summary>
        private readonly bool _isB2CUser;
        /// <summary>
        /// Read only once, in CreateLayout, to set the starting visibility of the completed-refunds
        /// row; later changes go through SetCompletedRefundsVisibility.
        /// </summary>
        private readonly bool _hasCompletedPurchases;
        private ParagraphTitleLabel _noPurchasesTitle;
        private UIView _missingPurchaseContainer;
        private ParagraphTitleLabel _missingPurchaseTitle;
        private SmallParagraphLabel _missingPurchaseText;
        private UIView _addTaxFreeFormContainer;
        private UIImageView _addTaxFreeFormIcon;
        private SmallParagraphLabel _addTaxFreeFormTitle;
        private UIImageView _addTaxFreeFormArrow;
        private UIView _shopInFranceContainer;
        private ParagraphTitleLabel _shopInFranceTitle;
        private UIImageView _shopInFranceFlagIcon;
        private SmallParagraphLabel _shopInFranceSubtitle;
        private UIView _shopInFranceInvoiceRequestContainer;
        private UIImageView _shopInFranceInvoiceRequestIcon;
        private SmallParagraphLabel _shopInFranceInvoiceRequestTitle;
        private UIImageView _shopInFranceInvoiceRequestArrow;
        private UIView _shopInFranceAddInvoiceContainer;
        private UIImageView _shopInFranceAddInvoiceIcon;
        private SmallParagraphLabel _shopInFranceAddInvoiceTitle;
        private UIImageView _shopInFranceAddInvoiceArrow;
        /// <summary>
        /// Added to the hierarchy only in the B2C tree, where it is the sole direct child of this
        /// view. The regular layout never references it.
        /// </summary>
        private UIScrollView _scrollViewContainer;
        private UIImageView _icon;
        private UIView _completedPurchasesContainer;
        private ParagraphTitleLabel _completedPurchasesTitle;
        private UIImageView _completedPurchasesArrow;
        /// <summary>
        /// Nested in the missing-purchase container, but constrained against the icon to the same
        /// spot as _noPurchasesTitle, so the two take turns through SetActivityIndicator.
        /// </summary>
        private InlineIndicatorView _noPurchaseLoadingIndicator;

        /// <summary>
        /// All four values are stored before CreateLayout runs, because layout reads the resource
        /// service for every label text and reads the flags to choose a branch. A null
        /// resourceService therefore fails on the first GetString call inside the constructor.
        /// </summary>
        public NoOpenRefundsAvailableView(bool isB2CUser, 
            bool hasCompletedPurchases,
            IResourceService resourceService, 
            INavigationService navigationService)
        {
            _resourceService = resourceService;
            _navigationService = navigationService;
            _isB2CUser = isB2CUser;
            _hasCompletedPurchases = hasCompletedPurchases;

            CreateLayout();
        }

        /// <summary>
        /// Raised with this view as sender and empty EventArgs when the add-tax-free-form row is
        /// tapped. The raise is null-conditional, so with no subscriber a tap does nothing.
        /// </summary>
        public event EventHandler AddPurchasesHandler;
        /// <summary>
        /// Raised the same way when the add-invoice row of the France section is tapped, which can
        /// only happen in the B2C layout.
        /// </summary>
        public event EventHandler AddInvoicesHandler;
        /// <summary>
        /// Raised when the completed-refunds row is tapped. UIKit delivers no touches to a hidden
        /// view, so the event cannot fire while SetCompletedRefundsVisibility(false) is in effect.
        /// </summary>
        public event EventHandler NatigateToCompletedHandler;

        /// <summary>
        /// Runs in three steps whose order matters: create all controls, add the subview tree for
        /// the current user type, then add constraints. Controls for both layouts are created
        /// whichever flag is set.
        /// </summary>
        protected void CreateLayout()
        {
            BackgroundColor = Colors.Background;
            // With autoresizing-mask translation off, whoever adds this view must size and place
            // it with constraints.
            TranslatesAutoresizingMaskIntoConstraints = false;
            
            _scrollViewContainer = new UIScrollView().WithAutoLayoutEnabled();
            _icon = new UIImageView(Icons.Purchases).WithAutoLayoutEnabled().WithContentMode(UIViewContentMode.Center);
            
            _noPurchasesTitle = new ParagraphTitleLabel()
                .WithAutoLayoutEnabled()
                .WithMultiline()
                .WithText(_resourceService.GetString("PurchasesNoPurchase"), Colors.PurchasesLightGray)
                .WithFont(Fonts.Regular_20)
                .WithTextAlign(UITextAlignment.Center);
            
            _missingPurchaseContainer = new UIView()
                .WithAutoLayoutEnabled()
                .WithBackground(UIColor.White);
            
            _missingPurchaseTitle = new ParagraphTitleLabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("PurchasesMissingPurchase"), Colors.ViewHeaderTextColor)
                .WithFont(Fonts.Semibold_16);
            
            _missingPurchaseText = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithMultiline()
                .WithText(_resourceService.GetString("PurchasesTFFManulSearch"), Colors.GrayBlueTextColor)
                .WithFont(Fonts.Regular_13);

            // The whole row is the tap target. Its icon, label and arrow are not made interactive
            // here, unlike the invoice-request row, so the recognizer on this container handles
            // taps anywhere in the row.
            _addTaxFreeFormContainer = new UIView()
                .WithAutoLayoutEnabled()
                .WithBackground(Colors.Transparent)
                .WithTapGuestureRecognizer(delegate {
                    AddPurchasesHandler?.Invoke(this, new EventArgs());
                });

            _addTaxFreeFormIcon = new UIImageView(Icons.AddTaxFreeForm)
                .WithAutoLayoutEnabled()
                .WithContentMode(UIViewContentMode.Center);

            _addTaxFreeFormTitle = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("PurchasesAddTFF"), Colors.RainbowBlue)
                .WithFont(Fonts.Semibold_13);

            _addTaxFreeFormArrow = new UIImageView(Icons.ArrowRight)
                .WithAutoLayoutEnabled()
                .WithContentMode(UIViewContentMode.Center);
            
            // Active country France b2c container views
            _shopInFranceContainer = new UIView()
                .WithAutoLayoutEnabled()
                .WithBackground(UIColor.White);
            
            _shopInFranceTitle = new ParagraphTitleLabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("PurchasesShopTaxFreeFrance"), Colors.ViewHeaderTextColor)
                .WithFont(Fonts.Semibold_16);
            
            _shopInFranceFlagIcon = new UIImageView(Icons.IconFranceFlag)
                .WithAutoLayoutEnabled()
                .WithContentMode(UIViewContentMode.Center);
            
            _shopInFranceSubtitle = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithMultiline()
                .WithText(_resourceService.GetString("PurchasesClaimVATBack"), Colors.GrayBlueTextColor)
                .WithFont(Fonts.Regular_13);
            
            // This container gets no recognizer. Each of its three children is made interactive
            // and given its own recognizer calling the same handler, so only taps on the icon, the
            // text or the arrow navigate, not taps on empty space in the row.
            _shopInFranceInvoiceRequestContainer = new UIView()
                .WithAutoLayoutEnabled()
                .WithBackground(Colors.Transparent);
            
            _shopInFranceInvoiceRequestIcon = new UIImageView(Icons.IconExclamationInCircle)
                .WithAutoLayoutEnabled()
                .WithUserInteractionEnabled()
                .WithTapGuestureRecognizer(delegate { 
                    HandleHowToRequestInvoiceTapped();
                })
                .WithContentMode(UIViewContentMode.Center)
                .WithTintColor(Colors.RainbowBlue);
            
            _shopInFranceInvoiceRequestTitle = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithUserInteractionEnabled()
                .WithTapGuestureRecognizer(delegate { 
                    HandleHowToRequestInvoiceTapped();
                })
                .WithText(_resourceService.GetString("PurchasesHowToRequestInvoice"), Colors.RainbowBlue)
                .WithFont(Fonts.Semibold_13);
            
            _shopInFranceInvoiceRequestArrow = new UIImageView(Icons.ArrowRight)
                .WithAutoLayoutEnabled()
                .WithUserInteractionEnabled()
                .WithTapGuestureRecognizer(delegate { 
                    HandleHowToRequestInvoiceTapped();
                })
                .WithContentMode(UIViewContentMode.Center);
            
            // Works like the add-tax-free-form row: the container carries the recognizer and its
            // children are left non-interactive, so a tap anywhere in the row raises
            // AddInvoicesHandler.
            _shopInFranceAddInvoiceContainer = new UIView()
                .WithAutoLayoutEnabled()
                .WithBackground(Colors.Transparent)
                .WithTapGuestureRecognizer(delegate {
                    AddInvoicesHandler?.Invoke(this, new EventArgs());
                });
            
            _shopInFranceAddInvoiceIcon = new UIImageView(Icons.IconCameraAdd)
                .WithAutoLayoutEnabled()
                .WithContentMode(UIViewContentMode.Center)
                .WithTintColor(Colors.RainbowBlue);
            
            _shopInFranceAddInvoiceTitle = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("PurchasesAddInvoice"), Colors.RainbowBlue)
                .WithFont(Fonts.Semibold_13);
            
            _shopInFranceAddInvoiceArrow = new UIImageView(Icons.ArrowRight)
                .WithAutoLayoutEnabled()
                .WithContentMode(UIViewContentMode.Center);
            
            // Loading indicator
            _noPurchaseLoadingIndicator = new InlineIndicatorView(_resourceService.GetString("CommonLabelLookingForUpdates"))
                .WithAutoLayoutEnabled();
            _noPurchaseLoadingIndicator.SetNeedsLayout();

            // Completed refunds CTA
            _completedPurchasesContainer = new UIView()
                .WithAutoLayoutEnabled()
                .WithBackground(UIColor.White)
                .WithTapGuestureRecognizer(delegate
                {
                    NatigateToCompletedHandler?.Invoke(this, new EventArgs());
                });

            // Must come after the container exists, and may run before its title and arrow are
            // created because it only sets the container's Hidden flag. Hidden leaves the
            // container's constraints in force, so its space in the layout stays reserved while it
            // is hidden.
            SetCompletedRefundsVisibility(_hasCompletedPurchases);
            
            _completedPurchasesTitle = new ParagraphTitleLabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("RefundTrackerLabelCompletedScreenTitle"), Colors.RainbowBlue)
                .WithFont(Fonts.Semibold_16);
            
            _completedPurchasesArrow = new UIImageView(Icons.ArrowRight)
                .WithAutoLayoutEnabled()
                .WithContentMode(UIViewContentMode.Center);
            
            // Add subviews and constraints
            if (_isB2CUser)
            {
                AddSubviewsForB2CUsers();
            }
            else
            {
                AddSubviewsForRegularUsers();
            }

            // Runs after the subviews are added. UIKit throws when a constraint relates views
            // without a common ancestor in the hierarchy, and these constraints relate controls
            // across different containers.
            CreateLayoutConstraints();
        }

        /// <summary>
        /// Shared by the icon, the text and the arrow of the invoice-request row. The view
        /// registers itself as the navigation service's callback object before calling Navigate, so
        /// the instance is already in place when navigation to the instructions page begins.
        /// </summary>
        private void HandleHowToRequestInvoiceTapped()
        {
            _navigationService.CallbackObjectInstance = this;
            _navigationService.Navigate(AppPages.B2COnboardingShowInstructionsNavigation);
        }
        
        /// <summary>
        /// Can be called after construction to show or hide the completed-refunds row. Hiding
        /// neither removes the row nor its constraints, so neighbouring views do not shift.
        /// </summary>
        public void SetCompletedRefundsVisibility(bool display)
        {
            _completedPurchasesContainer.Hidden = !display;
        }

        /// <summary>
        /// Adds the same constraint set again through CreateLayoutConstraints on the existing
        /// subviews. It does not recreate controls or rebuild the tree.
        /// </summary>
        public void Refresh()
        {
            CreateLayoutConstraints();
        }

        /// <summary>
        /// Everything goes inside the scroll view. The loading indicator is nested in the
        /// missing-purchase container but positioned against the icon, which is possible because
        /// both share the scroll view as an ancestor.
        /// </summary>
        private void AddSubviewsForB2CUsers()
        {
            AddSubviews(
                _scrollViewContainer.EmbedSubviews(
                    _icon,
                    _noPurchasesTitle,
                    _missingPurchaseContainer.EmbedSubviews(_missingPurchaseTitle,
                        _noPurchaseLoadingIndicator,
                        _missingPurchaseText,
                        _addTaxFreeFormContainer.EmbedSubviews(
                            _addTaxFreeFormIcon,
                            _addTaxFreeFormTitle,
                            _addTaxFreeFormArrow
                        )
                    ),
                    _shopInFranceContainer.EmbedSubviews(
                        _shopInFranceFlagIcon,
                        _shopInFranceTitle,
                        _shopInFranceSubtitle,
                        _shopInFranceInvoiceRequestContainer.EmbedSubviews(
                            _shopInFranceInvoiceRequestIcon,
                            _shopInFranceInvoiceRequestTitle,
                            _shopInFranceInvoiceRequestArrow
                        ),
                        _shopInFranceAddInvoiceContainer.EmbedSubviews(
                            _shopInFranceAddInvoiceIcon,
                            _shopInFranceAddInvoiceTitle,
                            _shopInFranceAddInvoiceArrow
                        )
                    ),
                    _completedPurchasesContainer.EmbedSubviews(
                        _completedPurchasesTitle,
                        _completedPurchasesArrow
                    )
                )
            );
        }

        /// <summary>
        /// No scroll view here: the icon, the title and the two containers become direct children
        /// of this view. The France section stays out of the hierarchy, although its controls were
        /// created.
        /// </summary>
        private void AddSubviewsForRegularUsers()
        {
            AddSubviews(
                _icon,
                _noPurchasesTitle,
                _missingPurchaseContainer.EmbedSubviews(_missingPurchaseTitle,
                    _noPurchaseLoadingIndicator,
                    _missingPurchaseText,
                    _addTaxFreeFormContainer.EmbedSubviews(
                        _addTaxFreeFormIcon,
                        _addTaxFreeFormTitle,
                        _addTaxFreeFormArrow
                    )
                ),
                _completedPurchasesContainer.EmbedSubviews(
                    _completedPurchasesTitle,
                    _completedPurchasesArrow
                )
            );
        }

        /// <summary>
        /// Picks the constraint set by the same flag as the subview tree. The two have to match,
        /// because each set names only views that exist in its own tree.
        /// </summary>
        private void CreateLayoutConstraints()
        {
            if (_isB2CUser)
            {
                SetupConstraintsForB2CUser();
            }
            else
            {
                SetupConstraintsForRegularUser();
            }
        }

        /// <summary>
        /// Content height inside the scroll view comes from one vertical chain: icon 60 below the
        /// top, title 10 below the icon, missing-purchase card 32 below the title, France card 8
        /// below that, France card bottom 92 above the content bottom. The completed row sits
        /// outside that chain. The add-invoice row ends 10 above the France card's bottom, so the
        /// completed row starts 18 - 10 = 8 below the card and, at height 80, ends 88 below it, 4
        /// inside the 92 reserved.
        /// </summary>
        private void SetupConstraintsForB2CUser()
        {
            // Added to this view, the common ancestor of every view named, including the scroll
            // view. Row heights follow from fixed sizes: the invoice-request row is 14 + 20 + 10 =
            // 44 tall and the add-invoice row is 14 + 20 + 14 = 48. Each title starts 30 from its
            // 20-wide icon's leading edge, leaving a gap of 10. The France title starts 28 from
            // the 20-wide flag, a gap of 8. The add-form row has no fixed height, so its icon's
            // own height plus 14 above and 26 below sets it.
            this.AddConstraints(
                _scrollViewContainer.AtTopOf(this),
                _scrollViewContainer.AtLeadingOf(this),
                _scrollViewContainer.AtTrailingOf(this),
                _scrollViewContainer.AtBottomOf(this),
                
                _icon.WithSameCenterX(_scrollViewContainer),
                _icon.AtTopOf(_scrollViewContainer, 60),
                
                _noPurchasesTitle.Below(_icon, 10),
                _noPurchasesTitle.WithSameCenterX(_icon),
                _noPurchasesTitle.AtLeadingOf(_scrollViewContainer, 56),
                _noPurchasesTitle.AtTrailingOf(_scrollViewContainer, 56),

                _noPurchaseLoadingIndicator.Below(_icon, 10),
                _noPurchaseLoadingIndicator.WithSameCenterX(_icon),
                _noPurchaseLoadingIndicator.AtLeadingOf(_scrollViewContainer, 56),
                _noPurchaseLoadingIndicator.AtTrailingOf(_scrollViewContainer, 56),

                _missingPurchaseContainer.Below(_noPurchasesTitle, 32),
                _missingPurchaseContainer.AtLeadingOf(_scrollViewContainer),
                _missingPurchaseContainer.AtTrailingOf(_scrollViewContainer),
                _missingPurchaseTitle.AtTopOf(_missingPurchaseContainer, 16),
                _missingPurchaseTitle.AtLeadingOf(_missingPurchaseContainer, 16),
                _missingPurchaseTitle.AtTrailingOf(_missingPurchaseContainer, 16),
                _missingPurchaseText.Below(_missingPurchaseTitle, 6),
                _missingPurchaseText.AtLeadingOf(_missingPurchaseContainer, 16),
                _missingPurchaseText.AtTrailingOf(_missingPurchaseContainer, 16),
                _addTaxFreeFormContainer.Below(_missingPurchaseText),
                _addTaxFreeFormContainer.AtLeadingOf(_missingPurchaseContainer),
                _addTaxFreeFormContainer.AtTrailingOf(_missingPurchaseContainer),
                _addTaxFreeFormContainer.AtBottomOf(_missingPurchaseContainer),
                _addTaxFreeFormIcon.AtTopOf(_addTaxFreeFormContainer, 14),
                _addTaxFreeFormIcon.AtLeadingOf(_addTaxFreeFormContainer, 16),
                _addTaxFreeFormIcon.AtBottomOf(_addTaxFreeFormContainer, 26),
                _addTaxFreeFormIcon.Width().EqualTo(17),
                _addTaxFreeFormTitle.WithSameCenterY(_addTaxFreeFormIcon),
                _addTaxFreeFormTitle.AtLeadingOf(_addTaxFreeFormIcon, 31),
                _addTaxFreeFormTitle.AtTrailingOf(_addTaxFreeFormArrow, 11),
                _addTaxFreeFormArrow.WithSameCenterY(_addTaxFreeFormTitle),
                _addTaxFreeFormArrow.AtTrailingOf(_addTaxFreeFormContainer, 30),

                _shopInFranceContainer.Below(_missingPurchaseContainer, 8),
                _shopInFranceContainer.AtLeadingOf(_scrollViewContainer),
                _shopInFranceContainer.AtTrailingOf(_scrollViewContainer),
                _shopInFranceContainer.AtBottomOf(_scrollViewContainer, 92),
                _shopInFranceFlagIcon.AtTopOf(_shopInFranceContainer, 19),
                _shopInFranceFlagIcon.AtLeadingOf(_shopInFranceContainer, 16),
                _shopInFranceFlagIcon.Height().EqualTo(15),
                _shopInFranceFlagIcon.Width().EqualTo(20),
                _shopInFranceTitle.WithSameCenterY(_shopInFranceFlagIcon),
                _shopInFranceTitle.AtLeadingOf(_shopInFranceFlagIcon, 28),
                _shopInFranceTitle.AtTrailingOf(_shopInFranceContainer),
                _shopInFranceSubtitle.Below(_shopInFranceFlagIcon, 7),
                _shopInFranceSubtitle.AtLeadingOf(_shopInFranceContainer, 16),
                _shopInFranceSubtitle.AtTrailingOf(_shopInFranceContainer, 16),
                _shopInFranceInvoiceRequestContainer.Below(_shopInFranceSubtitle),
                _shopInFranceInvoiceRequestContainer.AtLeadingOf(_shopInFranceContainer),
                _shopInFranceInvoiceRequestContainer.AtTrailingOf(_shopInFranceContainer),
                _shopInFranceInvoiceRequestIcon.AtTopOf(_shopInFranceInvoiceRequestContainer, 14),
                _shopInFranceInvoiceRequestIcon.AtLeadingOf(_shopInFranceInvoiceRequestContainer, 18),
                _shopInFranceInvoiceRequestIcon.Width().EqualTo(20),
                _shopInFranceInvoiceRequestIcon.Height().EqualTo(20),
                _shopInFranceInvoiceRequestIcon.AtBottomOf(_shopInFranceInvoiceRequestContainer, 10),
                _shopInFranceInvoiceRequestTitle.WithSameCenterY(_shopInFranceInvoiceRequestIcon),
                _shopInFranceInvoiceRequestTitle.AtLeadingOf(_shopInFranceInvoiceRequestIcon, 30),
                _shopInFranceInvoiceRequestTitle.AtTrailingOf(_shopInFranceInvoiceRequestArrow, 10),
                _shopInFranceInvoiceRequestArrow.WithSameCenterY(_shopInFranceInvoiceRequestTitle),
                _shopInFranceInvoiceRequestArrow.AtTrailingOf(_shopInFranceInvoiceRequestContainer, 25),
                _shopInFranceInvoiceRequestArrow.Width().EqualTo(6),
                _shopInFranceInvoiceRequestArrow.Height().EqualTo(12),
                _shopInFranceAddInvoiceContainer.Below(_shopInFranceInvoiceRequestContainer),
                _shopInFranceAddInvoiceContainer.AtLeadingOf(_shopInFranceContainer),
                _shopInFranceAddInvoiceContainer.AtTrailingOf(_shopInFranceContainer),
                _shopInFranceAddInvoiceContainer.AtBottomOf(_shopInFranceContainer, 10),
                _shopInFranceAddInvoiceIcon.AtTopOf(_shopInFranceAddInvoiceContainer, 14),
                _shopInFranceAddInvoiceIcon.AtLeadingOf(_shopInFranceAddInvoiceContainer, 18),
                _shopInFranceAddInvoiceIcon.Width().EqualTo(20),
                _shopInFranceAddInvoiceIcon.Height().EqualTo(20),
                _shopInFranceAddInvoiceIcon.AtBottomOf(_shopInFranceAddInvoiceContainer, 14),
                _shopInFranceAddInvoiceTitle.WithSameCenterY(_shopInFranceAddInvoiceIcon),
                _shopInFranceAddInvoiceTitle.AtLeadingOf(_shopInFranceAddInvoiceIcon, 30),
                _shopInFranceAddInvoiceTitle.AtTrailingOf(_shopInFranceAddInvoiceArrow, 10),
                _shopInFranceAddInvoiceArrow.WithSameCenterY(_shopInFranceAddInvoiceTitle),
                _shopInFranceAddInvoiceArrow.AtTrailingOf(_shopInFranceAddInvoiceContainer, 25),
                _shopInFranceAddInvoiceArrow.Width().EqualTo(6),
                _shopInFranceAddInvoiceArrow.Height().EqualTo(12),

                _completedPurchasesContainer.Below(_shopInFranceAddInvoiceContainer, 18),
                _completedPurchasesContainer.AtLeadingOf(_scrollViewContainer),
                _completedPurchasesContainer.AtTrailingOf(_scrollViewContainer),
                _completedPurchasesContainer.Height().EqualTo(80),
                _completedPurchasesTitle.WithSameCenterY(_completedPurchasesContainer),
                _completedPurchasesTitle.AtLeadingOf(_completedPurchasesContainer, 18),
                _completedPurchasesArrow.WithSameCenterY(_completedPurchasesTitle),
                _completedPurchasesArrow.AtTrailingOf(_completedPurchasesContainer, 30)
            );
        }

        /// <summary>
        /// Without a scroll view the layout is pinned to both ends of this view. The icon sits 100
        /// below the top, while the missing-purchase card is anchored 92 above the bottom rather
        /// than below the title, so the gap between title and card varies with this view's height.
        /// </summary>
        private void SetupConstraintsForRegularUser()
        {
            // The add-form row shares the card's bottom edge, so it ends 92 above this view's
            // bottom. The completed row starts 16 below it and, at height 60, ends 92 - 16 - 60 =
            // 16 above the bottom. Its width follows the add-form row, which spans the card from
            // edge to edge. Title and loading indicator get the same placement as in the B2C
            // layout, 10 below the icon with 56 side insets.
            this.AddConstraints(
                _icon.WithSameCenterX(this),
                _icon.AtTopOf(this, 100),
                
                _noPurchasesTitle.Below(_icon, 10),
                _noPurchasesTitle.WithSameCenterX(_icon),
                _noPurchasesTitle.AtLeadingOf(this, 56),
                _noPurchasesTitle.AtTrailingOf(this, 56),

                _noPurchaseLoadingIndicator.Below(_icon, 10),
                _noPurchaseLoadingIndicator.WithSameCenterX(_icon),
                _noPurchaseLoadingIndicator.AtLeadingOf(this, 56),
                _noPurchaseLoadingIndicator.AtTrailingOf(this, 56),

                _missingPurchaseContainer.AtLeadingOf(this),
                _missingPurchaseContainer.AtTrailingOf(this),
                _missingPurchaseContainer.AtBottomOf(this, 92),
                _missingPurchaseTitle.AtTopOf(_missingPurchaseContainer, 16),
                _missingPurchaseTitle.AtLeadingOf(_missingPurchaseContainer, 16),
                _missingPurchaseTitle.AtTrailingOf(_missingPurchaseContainer, 16),
                _missingPurchaseText.Below(_missingPurchaseTitle, 6),
                _missingPurchaseText.AtLeadingOf(_missingPurchaseContainer, 16),
                _missingPurchaseText.AtTrailingOf(_missingPurchaseContainer, 16),
                _addTaxFreeFormContainer.Below(_missingPurchaseText),
                _addTaxFreeFormContainer.AtLeadingOf(_missingPurchaseContainer),
                _addTaxFreeFormContainer.AtTrailingOf(_missingPurchaseContainer),
                _addTaxFreeFormContainer.AtBottomOf(_missingPurchaseContainer),
                _addTaxFreeFormIcon.AtTopOf(_addTaxFreeFormContainer, 14),
                _addTaxFreeFormIcon.AtLeadingOf(_addTaxFreeFormContainer, 16),
                _addTaxFreeFormIcon.AtBottomOf(_addTaxFreeFormContainer, 26),
                _addTaxFreeFormIcon.Width().EqualTo(17),
                _addTaxFreeFormTitle.WithSameCenterY(_addTaxFreeFormIcon),
                _addTaxFreeFormTitle.AtLeadingOf(_addTaxFreeFormIcon, 31),
                _addTaxFreeFormTitle.AtTrailingOf(_addTaxFreeFormArrow, 11),
                _addTaxFreeFormArrow.WithSameCenterY(_addTaxFreeFormTitle),
                _addTaxFreeFormArrow.AtTrailingOf(_addTaxFreeFormContainer, 30),
                
                _completedPurchasesContainer.Below(_addTaxFreeFormContainer, 16),
                _completedPurchasesContainer.AtLeadingOf(_addTaxFreeFormContainer),
                _completedPurchasesContainer.AtTrailingOf(_addTaxFreeFormContainer),
                _completedPurchasesContainer.Height().EqualTo(60),
                _completedPurchasesTitle.WithSameCenterY(_completedPurchasesContainer),
                _completedPurchasesTitle.AtLeadingOf(_completedPurchasesContainer, 16),
                _completedPurchasesArrow.WithSameCenterY(_completedPurchasesTitle),
                _completedPurchasesArrow.AtTrailingOf(_completedPurchasesContainer, 30)
            );
        }

        /// <summary>
        /// Passes the busy flag to the indicator and fades the title out of the spot the two share,
        /// bringing it back when not busy. Alpha 0 keeps the title in the layout, so in the B2C
        /// layout the missing-purchase card, placed 32 below the title, stays still while busy.
        /// </summary>
        public void SetActivityIndicator(bool isBusy)
        {
            _noPurchaseLoadingIndicator.SetIndicator(isBusy);
            _noPurchasesTitle.Alpha = isBusy ? 0 : 1;
        }
    }
}
