/*
 * Four operations, valued 0 to 3 in declared order.
 */
namespace LantaVo.Portable.Api.Mars.Model
{
    public enum MultimediaTokenOperation
    {
        Create,
        Read,
        Update,
        Delete
    }
}
