/*
 * Stores serialised XML in files with each character XOR-ed against a repeating key, and reads it
 * back. XOR with the same key reverses itself, so ScrambleDescramble serves both directions.
 * FromFile can also read files that were written unscrambled.
 */
using System;
using System.IO;
using System.Text;

namespace ESubs.Model;

public static class XmlScrambler
{
    /// <summary>
    /// Returns false when serialisation yields nothing or when writing fails; the exception is
    /// logged with the path.
    /// </summary>
    public static bool ScrambleToFile<T>(T message, string fullPath, string key)
    {
        try
        {
            var source = XmlUtilities.ToString(message);
            if (string.IsNullOrEmpty(source)) return false;
            using FileStream sw = File.Create(fullPath);
            using TextWriter tw = new StreamWriter(sw);
            tw.Write(ScrambleDescramble(source, key));
            return true;
        }
        catch (Exception ex)
        {
            Logger.Log(ex, "Failed to encrypt file " + fullPath);
        }

        return false;
    }

    /// <summary>
    /// Returns default(T) if the file cannot be opened or read.
    /// </summary>
    public static T FromFile<T>(string fullPath, string key)
    {
        string source;

        var result = default(T);

        try
        {
            using FileStream fs = File.OpenRead(fullPath);
            using TextReader sr = new StreamReader(fs);
            source = sr.ReadToEnd();
        }
        catch (Exception)
        {
            return result;
        }

        //  Descrambling may not throw but still parse to nothing useful, so fall back
        //  to reading the file as it stands when the descrambled text does not parse.
        result = XmlUtilities.FromString<T>(ScrambleDescramble(source, key));
        if (result == null) result = XmlUtilities.FromString<T>(source);

        return result;
    }

    public static string ScrambleDescramble(string data, string key)
    {
        var result = new StringBuilder(data.Length);
        for (var i = 0; i < data.Length; i++)
        {
            // The key repeats along the data; with a 2-character key, positions 0, 1, 2 and 3 use
            // key characters 0, 1, 0 and 1.
            var j = i % key.Length;
            var s = data[i];
            var k = key[j];
            result.Append((char) (s ^ k));
        }

        return result.ToString();
    }
}
