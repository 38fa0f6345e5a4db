/*
 * Builds the section footer under the invoice list: a centered prompt, a primary button to request
 * the tax free form, and a small centered detail text, stacked vertically. The view model is
 * shared state. Its IsBusy value decides whether the button is enabled at creation, on each IsBusy
 * change, and whenever the footer is attached to a superview. Taps are not handled here; they are
 * forwarded to whatever RequestTffFooterAction the owner assigns. Subscriptions are removed and
 * re-added in the superview and subview callbacks, so a footer that moves in and out of the table
 * keeps one handler per event.
 */
using CommonServiceLocator;
using Foundation;
using System;
using System.ComponentModel;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Resources;
using UIKit;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerList
{
    public class InvoiceCandidateSectionFooter : UITableViewHeaderFooterView
    {
        private readonly IResourceService _resourceService;
        
        #region Properties

        public static string Identifier
        {
            get { return "InvoiceCandidateSectionFooter"; }
        }

        private UIView _topLabelContainer;
        private UIView _bottomLabelContainer;
        private UILabel _finishedShoppingLabel;
        private PrimaryButton _requestTaxFreeFormButton;
        private UILabel _detailLabel;
        private UIStackView _container;
        private RefundTrackerPresentationViewModel _viewModel;

        /// <summary>
        /// Assigned by the owner to run on a button tap. If it is left null, a tap does nothing.
        /// </summary>
        public Action RequestTffFooterAction { get; set; }

        #endregion

        public InvoiceCandidateSectionFooter(RefundTrackerPresentationViewModel viewModel) : base(new NSString(Identifier))
        {
            _viewModel = viewModel;
            // Subscribed here so busy changes reach the footer immediately. WillMoveToSuperview
            // removes and re-adds this handler, so it is not attached twice.
            _viewModel.PropertyChanged += ViewModel_PropertyChanged;
            _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            CreateLayout();            
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // PropertyChanged may be raised off the main thread, and UIKit controls must be
            // changed on it, so the update is sent there. Every property other than IsBusy is
            // ignored.
            InvokeOnMainThread(() =>
            {
                if (e.PropertyName == nameof(_viewModel.IsBusy))
                {
                    RequestTaxFreeButtonSetEnabled();
                }
            });
        }

        private void CreateLayout()
        {
            _container = new UIStackView()
                .WithAutoLayoutEnabled()
                .WithSpacing(8)
                .WithVerticalAxis();

            _topLabelContainer = new UIView().WithAutoLayoutEnabled();
            _bottomLabelContainer = new UIView().WithAutoLayoutEnabled();

            _finishedShoppingLabel = new UILabel()
                .WithFont(Fonts.Regular_16)
                .WithText(_resourceService.GetString("InvoiceCandidateSectionFooterFinishedShopping"), Colors.GrayBlueTextColor)
                .WithTextAlignment(UITextAlignment.Center)
                .WithAutoLayoutEnabled();

            _requestTaxFreeFormButton = new PrimaryButton(_resourceService, "InvoiceCandidateSectionFooterRequestTaxFreeForm")
                .WithAutoLayoutEnabled();
            
            // Runs at creation as well as on IsBusy changes, so the button matches the view model
            // before any change arrives. It must come after the button is constructed.
            RequestTaxFreeButtonSetEnabled();

            _detailLabel = new UILabel()
                .WithFont(Fonts.Regular_11)
                .WithText(_resourceService.GetString("InvoiceCandidateSectionFooterDetailText"), Colors.LightGrayCustomized)
                .WithMultiline()
                .WithTextAlignment(UITextAlignment.Center)
                .WithAutoLayoutEnabled();

            // Each label sits in a plain wrapper view so it can have its own top padding inside
            // the stack. The stack's 8-point spacing applies evenly between all three arranged
            // views.
            this.EmbedSubviews(_container.EmbedSubviews(_topLabelContainer.EmbedSubviews(_finishedShoppingLabel),
                                                   _requestTaxFreeFormButton,
                                                   _bottomLabelContainer.EmbedSubviews(_detailLabel)));

            CreateLayoutConstraints();
        }

        private void RequestTaxFreeButtonSetEnabled()
        {
            // The button is enabled exactly when IsBusy is false.
            if (_viewModel.IsBusy)
            {
                _requestTaxFreeFormButton.Enabled = false;
            }
            else
            {
                _requestTaxFreeFormButton.Enabled = true;
            }
        }

        private void CreateLayoutConstraints()
        {
            // The stack is inset 16 points on all sides. The finished-shopping label gets 16 extra
            // points above it and the detail label 4, on top of the stack's 8-point spacing.
            AddConstraints(
                _container.AtTopOf(this, 16),
                _container.AtLeadingOf(this, 16),
                _container.AtTrailingOf(this, 16),
                _container.AtBottomOf(this, 16),
                
                _finishedShoppingLabel.AtTopOf(_topLabelContainer, 16),
                _finishedShoppingLabel.AtLeadingOf(_topLabelContainer),
                _finishedShoppingLabel.AtTrailingOf(_topLabelContainer),
                _finishedShoppingLabel.AtBottomOf(_topLabelContainer),
        
                _detailLabel.AtTopOf(_bottomLabelContainer, 4),
                _detailLabel.AtLeadingOf(_bottomLabelContainer),
                _detailLabel.AtTrailingOf(_bottomLabelContainer),
                _detailLabel.AtBottomOf(_bottomLabelContainer));
        }

        /// <summary>
        /// WillMoveToSuperview can run more than once, for example on removal with a null
        /// superview; handlers are removed first and added again only when a superview is given.
        /// </summary>
        public override void WillMoveToSuperview(UIView newsuper)
        {
            // Removing a handler that is not subscribed has no effect, so this unconditional
            // removal is what keeps at most one subscription per event.
            _requestTaxFreeFormButton.TouchUpInside -= RequestTaxFreeFormButtonOnTouchUpInside;
            _viewModel.PropertyChanged -= ViewModel_PropertyChanged;
            if (newsuper == null)
            {
                return;
            }
            _requestTaxFreeFormButton.TouchUpInside += RequestTaxFreeFormButtonOnTouchUpInside;
            _viewModel.PropertyChanged += ViewModel_PropertyChanged;
            // IsBusy may have changed while the footer was detached and not listening, so the
            // enabled state is refreshed here.
            RequestTaxFreeButtonSetEnabled();
        }

        public override void WillRemoveSubview(UIView uiview)
        {
            // UIKit calls this before any subview of the footer is removed. Both handlers are
            // detached then and return only on the next WillMoveToSuperview that has a superview.
            _requestTaxFreeFormButton.TouchUpInside -= RequestTaxFreeFormButtonOnTouchUpInside;
            _viewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void RequestTaxFreeFormButtonOnTouchUpInside(object sender, EventArgs e)
        {
            RequestTffFooterAction?.Invoke();
        }
    }
}
