/*
 * Carries an error code and a message as settable strings.
 */
namespace LantaVo.Portable.Onboarding
{
	public class ResponseStatusDto
	{
		public string ErrorCode{ get; set; }
		public string Message{ get; set; }
	}
}
