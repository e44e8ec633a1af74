using System;
using System.Xml;

namespace SyreFen.TextEditor
{
    /// <summary>
    /// This is an exception class to encapsulate an error in the 
    /// XML document underlying the TextEditor
    /// </summary>
    public class ErrorInXMLDocumentException : Exception
    {
        public ErrorInXMLDocumentException()
        {
        }

        public ErrorInXMLDocumentException(string message, string outerMessage, bool isSaving, XmlException xmlException):this(message) {
            int padding = 0;
            // When the XML error mentions '<', the reported line is shifted back by one.
            if (xmlException.Message.Contains("'<'")) {
                padding = 1;
            }
            TryParseOuterMessage(outerMessage, isSaving, padding);
        }

        public ErrorInXMLDocumentException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Display errors as best we can
        /// </summary>
        /// <param name="outer"></param>
        private void TryParseOuterMessage(string outer, bool isSaving, int padding)
        {
            //There is an (xx, yy) line, col indicator
            string[] secondPass = outer.Split(new char[] { '(', ')' });
            // Only a message with exactly one "(line, col)" pair splits into three parts; anything
            // else adds no location data.
            if (secondPass.Length == 3)
            {
                string[] lineAndCol = secondPass[1].Split(new char[] { ',' });

                if (lineAndCol.Length == 2)
                {
                    string line = lineAndCol[0].Trim();
                    string col = lineAndCol[1].Trim();

                    int lineNumber = 0;
                    // A failed parse leaves the number at 0, so the stored line becomes 0 minus
                    // the padding.
                    Int32.TryParse(line, out lineNumber);

                    int colNumber = 0;
                    Int32.TryParse(col, out colNumber);

                    Data.Add("Line", lineNumber - padding);
                    // The column entry is always 20; the parsed column number is not used.
                    Data.Add("Column", 20);
                    
                    Data.Add("Saving", isSaving);
                }
            }
        }
    }
}
