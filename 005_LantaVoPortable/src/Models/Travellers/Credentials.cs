/*
 * Holds a user name and password. Traveller exposes this Password directly.
 */
namespace LantaVo.Portable.Models.Travellers
{
    public class Credentials
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
