/*
 * Shows the information step before refund validation. At the top are a fixed-height header image,
 * a centered title and a block of text. At the bottom are two full-width buttons, one to show
 * customs desks on a map and one to start passport reading. Both buttons are disabled while the
 * view model reports `IsBusy`, and also while a map request is being handled. They are enabled
 * again every time events are subscribed.
 */
using LantaVo.Portable.Utilities;
using System.ComponentModel;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.RefundValidation;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using UIKit;
using static LantaVo.iOS.Statics.Colors;

namespace LantaVo.iOS.Views.RefundValidation
{
    public class ValidationInfoViewController : ViewControllerBase<RefundValidationPresentationViewModel>
    {
        private UILabel contentLabel;

        private UIImageView image;

        private UILabel title;

        private UIButton firstMainButton;

        private UIButton secondMainButton;

        public ValidationInfoViewController()
        {
            this.Title = ResourceService.GetString("RefundValidationCardTitle");
        }

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetHidesBackButton(false, false);
            NavigationItem.SetLeftBarButtonItem(this.BackButton, false);
        }

        protected override void CreateLayout()
        {
            var titleFont = Fonts.Semibold_17;

            View.BackgroundColor = Background;

            // Aspect-fill together with clipping crops the picture to fill the 150-point-high
            // header strip.
            image = new UIImageView(UIImage.FromBundle("image-tool-customs-etrs"))
            {
                ContentMode = UIViewContentMode.ScaleAspectFill,
                ClipsToBounds = true,   
                TranslatesAutoresizingMaskIntoConstraints = false,
                BackgroundColor = UIColor.Yellow,
            };

            title = new Headline2Label()
            {
                AccessibilityIdentifier = "RefundValidationInfoTitle",
                TextColor = RainbowBlue,
                TextAlignment = UITextAlignment.Center,
                AdjustsFontSizeToFitWidth = true,
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap,
                Text = ResourceService.GetString("RefundValidationInfoTitle"),
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            // The intro message and four bullets are joined by four line breaks. `Lines = 7` caps
            // the label at seven lines, so if the text wraps to more than that, the rest is cut
            // off.
            contentLabel = new ParagraphLabel()
            {
                AccessibilityIdentifier = "RefundValidationInfoMessage",
                TextColor = NavigationBarAlmostBlackBackgroundColor,
                TextAlignment = UITextAlignment.Natural,
                Lines = 7,
                Text = $"{ResourceService.GetString("RefundValidationInfoMessage")}\n" +
                       $"{ ViewModel.GetBullet1Text()}\n" +
                       $"{ResourceService.GetString("RefundValidationInfoBullet2")}\n" +
                       $"{ResourceService.GetString("RefundValidationInfoBullet3")}\n" +
                       $"{ResourceService.GetString("RefundValidationInfoBullet4")}",
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            firstMainButton = new OutlineButton(ResourceService, "RefundValidationButtonShowMap", x => x.ToUpper());

            secondMainButton = new PrimaryButton(ResourceService, "RefundValidationButtonStartValidation", x => x.ToUpper());

            contentLabel.ApplyAllTextAttributes(0, 30, false);

            View.AddSubviews(new UIView[]
            {
                image,
                title,
                contentLabel,
                firstMainButton,
                secondMainButton,
            });

            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            base.CreateLayoutConstraints();

            secondMainButton.StretchWidthWith(View, 30);
            firstMainButton.StretchWidthWith(View, 30);

            // Header, title and text stack downward from the top, with 10-point gaps. The buttons
            // stack upward: the start button sits 30 points above the bottom and the map button 16
            // points above it.
            View.AddConstraints(
                image.WithSameTop(View),
                image.WithSameRight(View),
                image.WithSameLeft(View),
                image.Height().EqualTo(150),

                title.AtLeftOf(View, 10),
                title.AtRightOf(View, 10),
                title.Below(image).Plus(10),

                secondMainButton.AtBottomOf(View, 30),
                secondMainButton.Height().EqualTo(Layout.ButtonStandardHeight),
                
                firstMainButton.Above(secondMainButton, 16),
                firstMainButton.Height().EqualTo(Layout.ButtonStandardHeight),

                contentLabel.AtLeftOf(View, 20),
                contentLabel.AtRightOf(View, 10),
                contentLabel.Below(title, 10)
                );
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            if (this.firstMainButton != null)
            {
                this.firstMainButton.TouchUpInside += this.ShowMap;
            }

            if (this.secondMainButton != null)
            {
                this.secondMainButton.TouchUpInside += this.StartValidation;
            }

            this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            // Enables both buttons on every subscription, so the screen is usable again if it was
            // left with them disabled by `ShowMap` or a busy state.
            SetEnabledButtons(true);
        }

        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.IsBusy))
            {
                // While `IsBusy` is true both buttons stay disabled, which blocks repeated taps
                // during work in the view model.
                SetEnabledButtons(!ViewModel.IsBusy);
            }
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            if (this.firstMainButton != null)
            {
                this.firstMainButton.TouchUpInside -= this.ShowMap;
            }

            if (this.secondMainButton != null)
            {
                this.secondMainButton.TouchUpInside -= this.StartValidation;
            }
        }

        void ShowMap(object sender, System.EventArgs e)
        {
            // Disables the buttons before running either command. If `Points` is null, the
            // no-desks error command runs and the buttons are enabled again at once. If `Points`
            // is set, they stay disabled until a busy change or the next subscription enables
            // them.
            SetEnabledButtons(false);

            if (ViewModel.Points != null)
            {
                this.ViewModel.ShowMapCommand.ExecuteAndTrack();
            }
            else
            {
                ViewModel.ShowNoCustomDesksErrorCommand.ExecuteAndTrack();
                SetEnabledButtons(true);
            }
        }

        void StartValidation(object sender, System.EventArgs e)
        {
            // Unlike `ShowMap`, this does not disable the buttons itself and depends on `IsBusy`
            // changes for that.
            this.ViewModel.ShowPassportReaderCommand.ExecuteAndTrack();
        }

        void SetEnabledButtons(bool enabled)
        {
            // Has no null guard, so both buttons must have been created by `CreateLayout` before
            // this runs.
            firstMainButton.Enabled = enabled;
            secondMainButton.Enabled = enabled;
        }
    }
}
