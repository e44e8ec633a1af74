/*
 * Base for reading and writing serialisable objects as XML files. Subclasses supply the full-path
 * Read and Write, and the folder/file overloads join the two parts with Path.Combine before
 * delegating. Create picks the scrambled handler by default and the plain-text one for test
 * submissions.
 */
using System.IO;

namespace ESubs.Model;

public abstract class XmlFileHandler : IXmlFileHandler
{
    public abstract T Read<T>(string fullPath);
    public abstract bool Write<T>(T serializableItem, string fullPath);

    public T Read<T>(string folderPath, string fileName)
    {
        return Read<T>(Path.Combine(folderPath, fileName));
    }

    public bool Write<T>(T serializableItem, string folderPath, string fileName)
    {
        return Write(serializableItem, Path.Combine(folderPath, fileName));
    }

    public void Copy(string sourceFileName, string destFileName, bool overwrite)
    {
        File.Copy(sourceFileName, destFileName, overwrite);
    }

    public bool Exists(string path)
    {
        return File.Exists(path);
    }

    public void Delete(string path)
    {
        File.Delete(path);
    }

    public static IXmlFileHandler Create(bool testSubmission)
    {
        var result = (IXmlFileHandler)new XmlFileHandlerScrambled();

        if (testSubmission)
            result = new XmlFileHandlerPlainText();

        return result;
    }
}
