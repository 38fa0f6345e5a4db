/*
 * Section footer that shows an information box with an icon, a header and a description in one of
 * three states: rejected, on hold for corrections, or in progress. Views and constraints are built
 * once in the constructor. Both property setters call UpdateCell, so the state is recomputed
 * whenever either changes, and the order of assignment decides what intermediate state is drawn.
 * After the rejected state is shown the stored request is cleared, so a later assignment of
 * RequestedTffs alone falls back to the in-progress or on-hold state.
 */
using CommonServiceLocator;
using Foundation;
using System;
using System.Collections.Generic;
using System.Linq;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services.Invoice;
using UIKit;
using Constants = LantaVo.iOS.Statics.Constants;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerList
{
	public class RequestedTffSectionFooter : UITableViewHeaderFooterView
	{
		public static string Identifier => nameof(RequestedTffSectionFooter);
		/// <summary>
		/// A field initializer runs before the constructor body, so CreateLayout can already read
		/// resources through it.
		/// </summary>
		private IResourceService _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
		private UIView _containerView;
		private UILabel _headerLabel;
		private UILabel _descriptionLabel;
        private UIImageView _imageView;

        private IEnumerable<RequestedTff> _requestedTffs;
		public IEnumerable<RequestedTff> RequestedTffs
		{
			get => _requestedTffs;
			set
			{
				_requestedTffs = value;
				UpdateCell();
			}
		}

        private RequestedTff _requestedTff;
        public RequestedTff RequestedTff
        {
            get => _requestedTff;
            set
            {
                _requestedTff = value;
                UpdateCell();
            }
        }
     
        public RequestedTffSectionFooter(IntPtr handle) : base(handle)
        {
			CreateLayout();
        }

		private void CreateLayout()
		{
            _containerView = new UIView()
                .WithAutoLayoutEnabled()
                .WithBackground(Colors.RequestedSectionBackground)
				.WithBorder(Colors.RequestedSectionBorder, 1, 8);

            // Initial texts match the in-progress state produced by UpdateCell's last branch.
            _headerLabel = new UILabel()
				.WithText(_resourceService.GetString("RequestedTffInProgressInformationHeader"), null)
				.WithFont(Fonts.Semibold_16)
				.WithAutoLayoutEnabled();

            _descriptionLabel = new UILabel()
				.WithText(_resourceService.GetString("RequestedTffInProgressInformationDescription"), null)
                .WithFont(Fonts.Regular_13)
				.WithMultiline()
				.WithAutoLayoutEnabled();

			_imageView = new UIImageView()
				.WithImage(Icons.IconHourglass)
				.WithAutoLayoutEnabled();

            this.EmbedSubviews(_containerView.EmbedSubviews(
				_imageView,
				_headerLabel,
				_descriptionLabel));

			CreateLayoutConstraints();
        }

		private void CreateLayoutConstraints()
		{
			// The container ends 20 points above the footer's bottom edge. The labels start 8
			// points after the 30-point image column, and the description's bottom constraint sets
			// the container's height.
			this.AddConstraints(

				_containerView.AtLeadingOf(this, Constants.Padding.Double),
				_containerView.AtTrailingOf(this, Constants.Padding.Double),
				_containerView.AtTopOf(this, Constants.Padding.None),
				_containerView.AtBottomOf(this, 20f),

				_imageView.AtTopOf(_containerView, 12f),
                _imageView.AtLeadingOf(_containerView, 8f),
                _imageView.Width().EqualTo(30f),

				_headerLabel.AtTopOf(_containerView, 12f),
				_headerLabel.Leading().EqualTo(8f).TrailingOf(_imageView),
				_headerLabel.AtTrailingOf(_containerView, 8f),

				_descriptionLabel.Below(_headerLabel, 8f),
				_descriptionLabel.Leading().EqualTo(8f).TrailingOf(_imageView),
				_descriptionLabel.AtTrailingOf(_containerView, Constants.Padding.Double),
				_descriptionLabel.AtBottomOf(_containerView, Constants.Padding.Double));
		}

		private void UpdateCell()
		{
            // The border is reset on every update because the rejected branch replaces it with a
            // red border, and the other branches rely on this reset to undo it.
            _containerView.WithBorder(Colors.RequestedSectionBorder, 1, 8);

			if (_requestedTff?.Status == "Rejected")
			{
				_imageView.WithImage(Icons.IconRejection).WithTintColor(Colors.WarningOrange);
                _containerView.WithBackground(Colors.LightOrange);
                _headerLabel.WithText(_resourceService.GetString("TffRequestRejectedLabel"), null);
                // In this state the description is the request's own StatusDescription, not a
                // resource string.
                _descriptionLabel.WithText(_requestedTff.StatusDescription, null);
                _containerView.WithBorder(UIColor.Red, 1, 0);
				// Clearing the field means the next UpdateCell, for example from assigning
				// RequestedTffs, no longer sees the rejection; the getter returns null afterwards.
				_requestedTff = null;
            }
            else
			{
                // The current request counts as on hold only if an entry with the same Reference
                // in RequestedTffs has status CorrectionRequired. A null list makes the comparison
                // with true fail, so the in-progress state is shown.
                if (_requestedTff != null && _requestedTffs?.Where(r => r.Status == "CorrectionRequired")
                        .Any(r => r.Reference == _requestedTff.Reference) == true)
				{
					_imageView.WithImage(Icons.IconExclamationInCircle).WithTintColor(Colors.WarningOrange);
					_containerView.WithBackground(Colors.LightOrange);
					_headerLabel.WithText(_resourceService.GetString("TffProcessOnHoldTitleLabel"), null);
					_descriptionLabel.WithText(_resourceService.GetString("TffProcessOnHoldDescLabel"), null);
				}
				else
				{
					// The in-progress state restores the existing views to their initial content.
					_imageView.WithImage(Icons.IconHourglass);
					// Removes the orange tint that the other two branches apply to the image view.
					_imageView.TintColor = null;
					_containerView.WithBackground(Colors.RequestedSectionBackground);
					_headerLabel.WithText(_resourceService.GetString("RequestedTffInProgressInformationHeader"), null);
					_descriptionLabel.WithText(_resourceService.GetString("RequestedTffInProgressInformationDescription"), null);
				}
            }
		}
    }
}
