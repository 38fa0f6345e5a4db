using LantaVo.iOS.Statics;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.AutoComplete.Cells
{
    /// <summary>
    /// One suggestion under an autocomplete field, on a white background.
    /// </summary>
    public class SuggestionCell : UITableViewCell
    {
        public const string Identifier = nameof(SuggestionCell);

        public SuggestionCell() : base(UITableViewCellStyle.Default, Identifier)
        {
            BackgroundColor = UIColor.White;
            TextLabel.Font = FontTypes.Paragraph;
        }
    }
}
