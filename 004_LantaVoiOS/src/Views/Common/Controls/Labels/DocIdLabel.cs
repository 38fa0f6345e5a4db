/*
 * Shows a document identifier on a single centered white line in a light font, tail-truncating
 * when it is too wide. Any non-empty text is replaced by its ToMaskedDocId form as it is assigned,
 * while null or empty values are stored unchanged.
 */
using LantaVo.iOS.Statics;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class DocIdLabel : GenericLabel
    {
        public override string Text
        {
            get
            {
                return base.Text;
            }
            // The getter returns the stored masked string, so reading Text back never yields the
            // unmasked value.
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    base.Text = value;
                }
                else
                {
                    base.Text = value.ToMaskedDocId();
                }
            }
        }

        public DocIdLabel()
            : base(Fonts.Light_26)
        {
            this.Lines = 1;
            this.TextColor = UIColor.White;
            this.TextAlignment = UITextAlignment.Center;
            this.LineBreakMode = UILineBreakMode.TailTruncation;
        }
    }
}
