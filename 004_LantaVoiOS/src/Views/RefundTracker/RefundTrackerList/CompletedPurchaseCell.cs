/*
 * Builds a fixed table cell holding a white, 100-point-high container with a localized title on
 * the left and a right-arrow icon on the right. The constructor resolves the resource service
 * before CreateLayout, because the title text is read from it. Views and constraints are built
 * once, and nothing changes after construction.
 */
using CommonServiceLocator;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Resources;
using UIKit;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerList
{
    public class CompletedPurchaseCell : UITableViewCell
    {
        private readonly IResourceService _resourceService;

        #region Layout

        /// <summary>
        /// Reuse identifier for registering and dequeuing this cell. It equals the class name.
        /// </summary>
        public static string Identifier
        {
            get { return "CompletedPurchaseCell"; }
        }
        
        private UIView _completedPurchasesContainer;
        private ParagraphTitleLabel _completedPurchasesTitle;
        private UIImageView _completedPurchasesArrow;

        #endregion
        

        public CompletedPurchaseCell(NSString cellId) : base(UITableViewCellStyle.Default,cellId)
        {
            _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            CreateLayout();
        }

        private void CreateLayout()
        {
            _completedPurchasesContainer = new UIView()
                .WithAutoLayoutEnabled()
                .WithBackground(UIColor.White);

            _completedPurchasesTitle = new ParagraphTitleLabel()
                .WithAutoLayoutEnabled()
                .WithText(_resourceService.GetString("RefundTrackerLabelCompletedScreenTitle"), Colors.RainbowBlue)
                .WithFont(Fonts.Semibold_16);

            _completedPurchasesArrow = new UIImageView(Icons.ArrowRight)
                .WithAutoLayoutEnabled()
                .WithContentMode(UIViewContentMode.ScaleAspectFit);

            // The title and arrow are placed inside the container, and the container is added
            // straight to the cell view rather than to ContentView, so the constraints below are
            // set on the cell itself.
            AddSubviews(_completedPurchasesContainer
                .EmbedSubviews(_completedPurchasesTitle,
                               _completedPurchasesArrow));
            
            CreateLayoutConstraints();
        }

        private void CreateLayoutConstraints()
        {
            // Only the container's bottom, sides and 100-point height are pinned, so its top
            // follows from the height. FluentLayouts subtracts the margin from the bottom edge, so
            // -20 puts the container's bottom 20 points below the cell's bottom.
            AddConstraints(
                _completedPurchasesContainer.AtBottomOf(this, -20),
                _completedPurchasesContainer.AtLeadingOf(this),
                _completedPurchasesContainer.AtTrailingOf(this),
                
                _completedPurchasesContainer.Height().EqualTo(100),
                
                _completedPurchasesTitle.WithSameCenterY(_completedPurchasesContainer),
                _completedPurchasesTitle.AtLeadingOf(_completedPurchasesContainer, 16),
                
                _completedPurchasesArrow.WithSameCenterY(_completedPurchasesTitle),
                _completedPurchasesArrow.AtTrailingOf(_completedPurchasesContainer, 30));
        }
    }
}
