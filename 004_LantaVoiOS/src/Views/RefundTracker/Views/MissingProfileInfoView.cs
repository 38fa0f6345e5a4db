/*
 * Builds a white card with rounded top corners that holds an orange, bordered notice box. The box
 * shows a localized description, a close icon, and a tappable blue title with a right arrow. The
 * view does not act on taps itself. It raises CloseRequested or OpenProfileRequested and leaves
 * the response to whoever subscribes. All subviews and constraints are built once, from the
 * constructor.
 */
using CoreAnimation;
using Cirrious.FluentLayouts.Touch;
using Foundation;
using System;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.RefundTracker.Views
{
    public class MissingProfileInfoView : UIView, ICanBeDismissed
    {
        /// <summary>
        /// Used only inside CreateLayout to look up two strings by key. It must be non-null at
        /// construction, because CreateLayout runs from the constructor.
        /// </summary>
        private readonly IResourceService _resourceService;
        private readonly Action _closeAction;
        private UIImageView _closeImageView;
        private UIView _missingTaxFreeFormContainer;
        private SmallParagraphLabel _missingTaxFreeFormText;
        private ParagraphTitleLabel _missingTaxFreeFormTitle;
        private UIImageView _imageView;
        /// <summary>
        /// Raised only from the close icon's tap handler. With no subscriber the null-conditional
        /// call makes the tap do nothing.
        /// </summary>
        public event EventHandler CloseRequested;
        public event EventHandler OpenProfileRequested;

        public MissingProfileInfoView(IResourceService resourceService)
        {
            _resourceService = resourceService;

            // The tap handlers read the events when a tap happens, not when they are created, so
            // handlers subscribed after construction still receive taps.
            CreateLayout();
        }

        private void CreateLayout()
        {
            BackgroundColor = UIColor.White;
            // The view gets no frame-based sizing, so its parent must position and size it with
            // constraints.
            TranslatesAutoresizingMaskIntoConstraints = false;
            Layer.CornerRadius = 10;
            // Only the two top corners get the 10-point radius, because MinY is the top edge in
            // UIKit layer coordinates.
            Layer.MaskedCorners = CACornerMask.MaxXMinYCorner | CACornerMask.MinXMinYCorner;

            var missingTaxFreeFormText = _resourceService.GetString("MissingProfileInfoDescriptionText");
            // This text is shown in the title label, since the view has no UIButton.
            var openButtonText = _resourceService.GetString("MissingProfileInfoOpenProfileButtonText");


            _missingTaxFreeFormContainer = new UIView()
                 .WithAutoLayoutEnabled()
                 .WithCornerRadius(8)
                 .WithBackground(Colors.LightOrange)
                 .WithBorder(Colors.LightGrayBorderColor, 1, 8);

            _missingTaxFreeFormText = new SmallParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithMultiline(-1, UITextAlignment.Natural)
                .WithText(missingTaxFreeFormText, null)
                .WithFont(Fonts.Regular_13);


            _closeImageView = new UIImageView(Icons.IconClose)
                .WithAutoLayoutEnabled()
                .WithTintColor(Colors.RainbowBlue)
                .WithUserInteractionEnabled()
                .WithTapGuestureRecognizer(() =>
                {
                    CloseRequested?.Invoke(this, EventArgs.Empty);
                });

            _missingTaxFreeFormTitle = new ParagraphTitleLabel()
                .WithAutoLayoutEnabled()
                .WithText(openButtonText, Colors.RainbowBlue)
                .WithFont(Fonts.Semibold_16)
                .WithUserInteractionEnabled()
                .WithTapGuestureRecognizer(() =>
                {
                    OpenProfileRequested?.Invoke(this, EventArgs.Empty);
                });

            _imageView = new UIImageView()
                 .WithImage(Icons.IconRightArrow)
                 .WithTintColor(Colors.RainbowBlue)
                 .WithAutoLayoutEnabled();

            // The four controls sit inside the orange container, and the container is the only
            // direct child of this view.
            AddSubviews(
                 _missingTaxFreeFormContainer
                 .EmbedSubviews(
                     _missingTaxFreeFormText,
                    _closeImageView,
                    _missingTaxFreeFormTitle,
                    _imageView
                 )
             );

            // Constraints are added after the views join the hierarchy, because Auto Layout needs
            // constrained views to share an ancestor.
            CreateLayoutConstraints();

        }

        public override void MovedToSuperview()
        {
            base.MovedToSuperview();
            _missingTaxFreeFormTitle.WithUserInteractionEnabled().WithTapGuestureRecognizer(() =>
            {
                OpenProfileRequested?.Invoke(this, EventArgs.Empty);
            });
            _missingTaxFreeFormTitle.MultipleTouchEnabled = true;
        }

        private void CreateLayoutConstraints()
        {
            // The container spans the full width and is fixed at 110 points tall. The text is
            // inset 16 from its top and both sides, and the title sits 16 below the text. The
            // arrow is centered on the title and sits 5 points after it. The close icon is
            // centered in the container, about 55 points from its top, and inset 26 from this
            // view's trailing edge.
            this.AddConstraints(
                // Taxfreeform Container
                _missingTaxFreeFormContainer.AtTopOf(this),
                _missingTaxFreeFormContainer.AtLeadingOf(this),
                _missingTaxFreeFormContainer.AtTrailingOf(this),
                _missingTaxFreeFormContainer.Height().EqualTo(110),


                // Taxfreeform Text
                _missingTaxFreeFormText.AtTopOf(_missingTaxFreeFormContainer, 16),
                _missingTaxFreeFormText.AtLeadingOf(_missingTaxFreeFormContainer, 16),
                _missingTaxFreeFormText.AtTrailingOf(_missingTaxFreeFormContainer, 16),

                // Taxfreeform Title
                _missingTaxFreeFormTitle.Below(_missingTaxFreeFormText, 16),
                _missingTaxFreeFormTitle.AtLeadingOf(_missingTaxFreeFormContainer, 16),

                // Image
                 _imageView.WithSameCenterY(_missingTaxFreeFormTitle),
                 _imageView.ToTrailingOf(_missingTaxFreeFormTitle, 5),

                // Close Button
                _closeImageView.WithSameCenterY(_missingTaxFreeFormContainer),
                _closeImageView.AtTrailingOf(this, 26)
            );
        }
    }
}
