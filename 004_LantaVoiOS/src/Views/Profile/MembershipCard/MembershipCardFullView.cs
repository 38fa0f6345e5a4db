/*
 * Builds a rounded, shadowed card. It shows a member's name, passport number and the codes of the
 * countries of issue and residence, each as a header over a value. A barcode runs along the bottom
 * when the view model has a barcode value. The constructor does the work: it reads the view model
 * once, builds each pair through CreateLabelPairStackView, stores each pair's two labels in
 * _labelPairs under a string key, then adds the stacks and pins them with constraints. The name
 * uses the non-secondary style and the other three pairs use the secondary style.
 */
using System;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Resources;
using UIKit;
using Cirrious.FluentLayouts.Touch;
using System.Collections.Generic;

namespace LantaVo.iOS.Views.Profile.MembershipCard {
    public class MembershipCardFullView : UIView {
        #region Constants
        /// <summary>
        /// Keys into _labelPairs. Each key is added once in the constructor, and Dictionary.Add
        /// would throw if one were added twice.
        /// </summary>
        const string NAME_LABELS = "NameLabels";
        const string PASSPORT_LABELS = "PassportLabels";
        const string COUNTRY_OF_ISSUE_LABELS = "CountryOfIssueLabels";
        const string COUNTRY_OF_RESIDENCE_LABELS = "CountryOfResidenceLabels";
        #endregion
        #region Properties
        readonly ProfileMembershipCardPresentationViewModel _viewModel;
        readonly IResourceService _resourceService;
        /// <summary>
        /// Maps each key above to the header and content labels of one pair, so each label can be
        /// reached after construction without keeping the stack views.
        /// </summary>
        readonly Dictionary<string, Tuple<GenericLabel, GenericLabel>> _labelPairs = new Dictionary<string, Tuple<GenericLabel, GenericLabel>>();
        #endregion

        #region Constructors and Deconstructors
        public MembershipCardFullView(ProfileMembershipCardPresentationViewModel viewModel, IResourceService resourceService) {
            _viewModel = viewModel;
            _resourceService = resourceService;
            this.BackgroundColor = Colors.RainbowBlue;
            // Turned off so the card is sized and placed by Auto Layout constraints from its
            // superview rather than by its frame.
            this.TranslatesAutoresizingMaskIntoConstraints = false;
            Tuple<GenericLabel, GenericLabel> pair;
            // Passing false picks the non-secondary style for the name. If FirstName and LastName
            // are both null, concatenation treats them as empty and the content is a single space.
            UIStackView nameLabels = CreateLabelPairStackView(_resourceService.GetString("ProfileMembershipCardLabelName"), _viewModel.FirstName + " " + _viewModel.LastName, out pair, false);
            _labelPairs.Add(NAME_LABELS, pair);
            UIStackView passportNumberLabels = CreateLabelPairStackView(_resourceService.GetString("ProfileMembershipCardLabelPassportNumber"), _viewModel.DocumentNumber, out pair);
            _labelPairs.Add(PASSPORT_LABELS, pair);
            UIStackView countryOfIssueLabels = CreateLabelPairStackView(_resourceService.GetString("ProfileMembershipCardLabelCountryOfIssue"), _viewModel.CountryOfIssueCode, out pair);
            _labelPairs.Add(COUNTRY_OF_ISSUE_LABELS, pair);
            UIStackView countryOfResidenceLabels = CreateLabelPairStackView(_resourceService.GetString("ProfileMembershipCardLabelCountryOfResidence"), _viewModel.CountryOfResidenceCode, out pair);
            _labelPairs.Add(COUNTRY_OF_RESIDENCE_LABELS, pair);

            AddSubview(nameLabels);
            AddSubview(passportNumberLabels);
            AddSubview(countryOfIssueLabels);
            AddSubview(countryOfResidenceLabels);

            // Rows from the top: the name is 24 points down with 15-point side margins, and
            // passport number and country of issue sit side by side 40 points below it. For
            // example, on a card 343 points wide, country of issue gets 343 - 15 - 157 - 30 - 15 =
            // 126 points. Country of residence comes 20 points below the passport pair.
            this.AddConstraints(
                nameLabels.AtTopOf(this, 24),
                nameLabels.AtLeftOf(this, 15),
                nameLabels.AtRightOf(this, 15)
            );

            this.AddConstraints(
                passportNumberLabels.Below(nameLabels, 40),
                passportNumberLabels.AtLeftOf(this, 15),
                passportNumberLabels.Width().EqualTo(157)
            );

            this.AddConstraints(
                countryOfIssueLabels.WithSameTop(passportNumberLabels),
                countryOfIssueLabels.ToRightOf(passportNumberLabels, 30),
                countryOfIssueLabels.AtRightOf(this, 15)
            );

            this.AddConstraints(
                countryOfResidenceLabels.Below(passportNumberLabels, 20),
                countryOfResidenceLabels.AtLeftOf(this, 15),
                countryOfResidenceLabels.AtRightOf(this, 15)
            );

            // The barcode is added only when there is a value to encode; otherwise the card shows
            // just the four pairs.
            if (!string.IsNullOrEmpty(_viewModel.BarcodeStringValue)) {
                CreateBarCodeView();
            }

            Layer.CornerRadius = 10f;
            Layer.ShadowColor = Colors.RainbowBlue.CGColor;
            Layer.ShadowRadius = 2;
            Layer.ShadowOpacity = 0.3f;
            Layer.ShadowOffset = new CGSize(0, 4);
            // MasksToBounds stays false so the shadow can draw outside the bounds; the corner
            // radius still rounds the layer's background colour.
            Layer.MasksToBounds = false;
        }

        /// <summary>
        /// Makes a 249 by 86 point barcode from BarcodeStringValue and CardNumber, then pins it
        /// centred and 15 points above the bottom edge. The constructor calls it only when
        /// BarcodeStringValue is non-empty.
        /// </summary>
        public void CreateBarCodeView() {
            BarcodeView barcodeView = new BarcodeView(_viewModel.BarcodeStringValue, _viewModel.CardNumber, 249, 86);

            this.AddSubview(barcodeView);

            this.AddConstraints(barcodeView.WithSameCenterX(this),
                                barcodeView.WithSameBottom(this).Minus(15));
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Returns a vertical stack with a one-line, tail-truncated header at 70% opacity over a
        /// content label of up to three word-wrapped lines, and hands both labels back through
        /// pair. secondaryContent picks the content label type and its letter spacing. True gives a
        /// ParagraphLabel with -0.5 spacing and false gives a GenericLabel with 0.4 spacing.
        /// </summary>
        UIStackView CreateLabelPairStackView(string header, string content, out Tuple<GenericLabel, GenericLabel> pair, bool secondaryContent = true) {
            GenericLabel headerLabel = new GenericLabel(Fonts.Semibold_11) {
                Text = header,
                BackgroundColor = UIColor.Clear,
                LineBreakMode = UILineBreakMode.TailTruncation,
                Lines = 1,
                TextColor = UIColor.White,
                Alpha = 0.7f,
            };
            headerLabel.AddDefaultShadow();

            // The cast to GenericLabel gives both branches of the conditional operator one common
            // type.
            GenericLabel contentLabel = secondaryContent ? new ParagraphLabel() : (GenericLabel)new GenericLabel(Fonts.Light_26);

            contentLabel.Text = content;
            contentLabel.BackgroundColor = UIColor.Clear;
            contentLabel.LineBreakMode = UILineBreakMode.WordWrap;
            contentLabel.Lines = 3;
            contentLabel.Font = FontTypes.Paragraph;
            contentLabel.TextColor = UIColor.White;
            contentLabel.AddDefaultShadow();
            // Spacing comes from GetLetterSpacing with the same flag, so the label type and the
            // spacing always match.
            contentLabel.ApplyAllTextAttributes(GetLetterSpacing(secondaryContent));

            UIStackView labelStackView = new UIStackView(new UIView[] { headerLabel, contentLabel }) {
                Axis = UILayoutConstraintAxis.Vertical,
                Spacing = 4f,
                Distribution = UIStackViewDistribution.FillProportionally,
                TranslatesAutoresizingMaskIntoConstraints = false
            };
            pair = new Tuple<GenericLabel, GenericLabel>(headerLabel, contentLabel);
            return labelStackView;
        }

        /// <summary>
        /// False gives 0.4, which widens the spacing of the single non-secondary name; any other
        /// call gets -0.5, which tightens it.
        /// </summary>
        double GetLetterSpacing(bool secondaryContent = true) {
            if (!secondaryContent) {
                return 0.4;
            } else {
                return -0.5;
            }
        }

        public void LayoutGradient() {
            CAGradientLayer gradient = new CAGradientLayer();
            gradient.StartPoint = new CGPoint(0.5f, 0);
            gradient.EndPoint = new CGPoint(0.5f, 1);
            gradient.Frame = this.Bounds;
            gradient.CornerRadius = 10f;
            gradient.Colors = new[] { UIColor.FromRGB(30, 37, 175).CGColor, UIColor.FromRGB(14, 17, 103).CGColor };
        }
        #endregion
    }
}
