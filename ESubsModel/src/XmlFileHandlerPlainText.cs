/*
 * Writes ordinary XML through XmlUtilities.ToFile, but reads through XmlScrambler.FromFile with
 * the same key constant that the scrambled handler uses.
 */
using System.Xml.Serialization;

namespace ESubs.Model
{
    public class XmlFileHandlerPlainText : XmlFileHandler
    {
        public const string ScrambleKey = "SCRAMBLE_KEY_PLACEHOLDER";

        public override T Read<T>(string fullPath)
        {
            return XmlScrambler.FromFile<T>(fullPath, ScrambleKey);
        }

        public override bool Write<T>(T serializableItem, string fullPath)
        {
            return XmlUtilities.ToFile(serializableItem, fullPath);
        }
    }
}
