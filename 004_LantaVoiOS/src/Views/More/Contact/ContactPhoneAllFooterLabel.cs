/*
 * Shows a grey paragraph followed by a link text in the highlight blue. Tapping the link runs the
 * view model's website command. The constructor builds one attributed string from two resource
 * strings and registers a tap range on it, so the range has to match how the string is put
 * together.
 */
using System;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.More;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.More.Contact
{
    public class ContactPhoneAllFooterLabel : HyperlinkLabel
    {
        private IResourceService _resourceService;
        private readonly MoreContactPhonePresentationViewModel _viewModel;

        public ContactPhoneAllFooterLabel(IResourceService resourceService, MoreContactPhonePresentationViewModel viewModel) : base(FontTypes.Paragraph)
        {
            _resourceService = resourceService;
            _viewModel = viewModel;

            TextColor = UIColor.Black.ColorWithAlpha(0.54f);
            LineBreakMode = UILineBreakMode.WordWrap;
            Text = _resourceService.GetString("MoreContactsFooterLabelInfo");
            // Limits the label to six lines, so any footer text beyond that is not shown.
            Lines = 6;

            var firstText = _resourceService.GetString("MoreContactsFooterLabelInfo");
            var firstAttrStr = (firstText + " ").CreateTextAttributes(-0.2, Font, TextColor, false);
            var secondText = _resourceService.GetString("MoreContactsFooterLabelInfoLink");
            var secondAttrStr = secondText.CreateTextAttributes(-0.2, Font, Colors.RainbowBlue, true);

            firstAttrStr.Append(secondAttrStr);

            AttributedText = firstAttrStr;

            // The link starts after the first text and the one appended space. For a 40-character
            // first text, the link begins at index 41 and spans the link text's length; C# string
            // lengths and NSRange both count UTF-16 units.
            RegisterLinkRanges(new HyperlinkRangeHandler(new NSRange(firstText.Length + 1, secondText.Length), OnUrlTap));
        }

        /// <summary>
        /// The tapped range and url are not used, because the one registered range always leads to
        /// the same command.
        /// </summary>
        private void OnUrlTap(NSRange range, String url)
        {
            _viewModel.ShowCyroNiaWebsiteCommand.ExecuteAndTrack(null, nameof(OnUrlTap));
        }
    }
}
