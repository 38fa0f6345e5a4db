/*
 * One headed piece of text, used for hours and information.
 */
namespace LantaVo.Portable.RefundTracker.Services.DataModel
{
    public class ExtendedInformationDto
    {
        public string Headline { get; set; }

        public string Text { get; set; }
    }
}
