/*
 * One headline-and-text pair, used for opening hours and other location notes.
 */
namespace LantaVo.Portable.Models.RefundTracker;

public class ExtendedInformationDto
{
    public string Headline { get; set; }
    public string Text { get; set; }
}
