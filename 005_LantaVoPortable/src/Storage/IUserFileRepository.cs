/*
 * Saves and loads string content keyed by file name and user id.
 */
namespace LantaVo.Portable.Storage
{
    public interface IUserFileRepository
    {
        void Save(string content, string fileName, int userId);
        string Load(string fileName, int userId);
    }
}
