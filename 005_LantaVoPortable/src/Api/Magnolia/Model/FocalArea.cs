/*
 * Four focal area kinds, valued 0 to 3 in declared order.
 */
namespace LantaVo.Portable.Api.Magnolia.Model
{
    public enum FocalArea
    {
        Cinema,
        CinemaWide,
        Promotion,
        Square
    }
}
