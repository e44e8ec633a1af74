/*
 * Computes an IRmark. The Body element of a GovTalk message is copied into a new document, and any
 * IRmark element under its IRheader is removed. The copy is canonicalised with XML-DSig C14N. The
 * UTF-8 bytes of that text are hashed with SHA-1 and returned as Base64. Any exception is logged
 * and null is returned instead of a mark.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace ESubs.Model;

public static class IRMarkGenerator
{
    public static string GenerateIRMark(GovTalkMessage message)
    {
        return GenerateIRMark(XmlUtilities.ToXmlDocument(message));
    }

    /// <summary>
    /// Returns null both on failure and when canonicalisation produces an empty string.
    /// </summary>
    public static string GenerateIRMark(XmlDocument sourceDocument)
    {
        try
        {
            var bodyContent = ExtractBody(sourceDocument);
            GC.Collect();
            return Hash(Canonicalise(bodyContent));
        }
        catch (Exception ex)
        {
            Logger.Log(ex, "Failed to generate IRMark");
        }

        return null;
    }

    public static XmlNode GetIRMarkNode(XmlDocument doc)
    {
        // Returns null unless exactly one IRmark element exists, so zero and duplicate marks are
        // treated alike.
        var nodeList = doc.GetElementsByTagName("IRmark");
        return (nodeList == null) || (nodeList.Count != 1) ? null : nodeList[0];
    }

    private static XmlDocument ExtractBody(XmlDocument sourceDocument)
    {
        // PreserveWhitespace keeps the body's whitespace in the copy, so the canonical text and
        // therefore the hash reflect it.
        var doc = new XmlDocument {PreserveWhitespace = true};
        var sourceNodeList = sourceDocument.GetElementsByTagName("Body");

        if (sourceNodeList != null && sourceNodeList.Count > 0)
        {
            var sourceBodyNode = sourceNodeList[0];
            var destBodyNode = doc.ImportNode(sourceBodyNode, true);

            doc.AppendChild(destBodyNode);

            var headerNodeList = doc.GetElementsByTagName("IRheader");
            var irMarkNode = GetIRMarkNode(doc);

            // The mark is stripped from the copy only, because it sits inside the body it is
            // computed from; removal needs exactly one IRheader and one IRmark, and RemoveChild
            // throws if the mark is not a direct child of that header, which GenerateIRMark then
            // logs as a failure.
            if (irMarkNode != null && headerNodeList != null && headerNodeList.Count == 1)
                headerNodeList[0].RemoveChild(irMarkNode);
        }

        return doc;
    }

    private static string Canonicalise(XmlDocument sourceDocument)
    {
        var canonicalisation = new XmlDsigC14NTransform();
        canonicalisation.LoadInput(sourceDocument);
        var stream = (Stream) canonicalisation.GetOutput(typeof(Stream));
        // Rewind the transform's output stream before reading so the whole canonical text is
        // returned.
        stream.Position = 0;

        var result = string.Empty;

        using (var sr = new StreamReader(stream))
            result = sr.ReadToEnd();

        return result;
    }

    private static string Hash(string strInput)
    {
        if (string.IsNullOrEmpty(strInput))
            return null;
        var byteInput = new UTF8Encoding().GetBytes(strInput);
        var hasher = new SHA1CryptoServiceProvider();
        return Convert.ToBase64String(hasher.ComputeHash(byteInput));
    }
}
