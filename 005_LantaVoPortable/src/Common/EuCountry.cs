/*
 * Declares nothing beyond the code and name inherited from CountryBase.
 */
namespace LantaVo.Portable.Common;

public class EuCountry : CountryBase
{

}
