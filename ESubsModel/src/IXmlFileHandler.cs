/*
 * Contract for generic XML file access: Read and Write each take either a folder plus file name or
 * a full path, Write reports success as bool, and Copy, Exists and Delete work on paths.
 */
namespace ESubs.Model
{
    public interface IXmlFileHandler
    {
        T Read<T>(string folderPath, string fileName);

        T Read<T>(string fullPath);

        bool Write<T>(T serializableItem, string folderPath, string fileName);
        bool Write<T>(T serializableItem, string fullPath);

        void Copy(string sourceFileName, string destFileName, bool overwrite);

        bool Exists(string path);

        void Delete(string path);
    }
}
