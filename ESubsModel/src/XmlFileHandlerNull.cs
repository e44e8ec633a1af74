/*
 * XmlFileHandler that does nothing. Read returns default(T) and Write reports success without
 * touching the disk.
 */
namespace ESubs.Model
{
    public class XmlFileHandlerNull : XmlFileHandler
    {
        public override T Read<T>(string fullPath)
        {
            return default(T);
        }

        public override bool Write<T>(T serializableItem, string fullPath)
        {
            return true;
        }
    }
}
