/*
 * XmlFileHandler that writes through XmlScrambler using ScrambleKey and reads back with the same
 * key. A write returns false, without throwing, when the path is null or empty or the scrambler
 * throws. The exception is logged in that case.
 */
using System;
using System.Xml.Serialization;

namespace ESubs.Model
{
    public class XmlFileHandlerScrambled : XmlFileHandler
    {
        public const string ScrambleKey = "SCRAMBLE_KEY_PLACEHOLDER";

        public override T Read<T>(string fullPath)
        {
            return XmlScrambler.FromFile<T>(fullPath, ScrambleKey);
        }

        public override bool Write<T>(T serializableItem, string fullPath)
        {
            try
            {
                if (!String.IsNullOrEmpty(fullPath))
                {
                    return XmlScrambler.ScrambleToFile(serializableItem, fullPath, ScrambleKey);
                }
            }
            catch (Exception e)
            {
                Logger.Log(e, "Failed to write encrypted file to path : " + fullPath);
            }

            return false;
        }
    }
}
