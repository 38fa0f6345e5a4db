/*
 * Contract storing string content by name: save, load, delete, delete by name substring, and file
 * path lookup.
 */
namespace LantaVo.Portable.Storage
{
	public interface IContentStore
	{
		void Save (string content, string contentName);
		string Load (string contentName);
		void Delete (string contentName);
		void DeleteAllWithNameContaining (string contentNameSubstring);
		string GetPathForFileName (string fileName);
	}
}
