/*
 * Word-wraps a string into lines that fit a given width when drawn in Arial at size 10. SplitLine
 * grows a prefix one character at a time and measures it with FormattedText. It cuts when the
 * prefix gets too wide or reaches a newline, preferring the last space it has seen. The text after
 * the cut becomes the new remaining text, and the search starts again from length 1.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace ESubs.View
{
    public class PrintUtilities
    {
        public static List<string> SplitLine(string line, double availableWidth)
        {
            List<string> lines = new List<string>();
            string tmp = string.Empty;
            string remainingText = line;
            int lastWhitespacePos = 0;
            // An empty line gives an empty list, and a null line throws on Length.
            while (remainingText.Length > 0)
            {
                bool wordsToCheck = true;
                int testLength = 1;
                while (wordsToCheck)
                {
                    if (remainingText.Substring(testLength - 1, 1) == " ")
                    {
                        lastWhitespacePos = testLength - 1;
                    }

                    tmp = remainingText.Substring(0, testLength).TrimStart(' ').TrimEnd(' ');

                    FormattedText text = new FormattedText(tmp,
                                                           CultureInfo.GetCultureInfo("en-gb"),
                                                           FlowDirection.LeftToRight,
                                                           new Typeface("Arial"),
                                                           10,
                                                           Brushes.Black);

                    if (testLength == remainingText.Length) // everything's fit...
                    {
                        tmp = remainingText;
                        tmp = tmp.Trim();
                        remainingText = string.Empty;
                        lines.Add(tmp);
                        wordsToCheck = false;
                    }
                    else if (text.Width > availableWidth || tmp.EndsWith("\n")) // we've gone too far...
                    {
                        // A space at position 0 does not count. After a break, the remaining text
                        // starts with the space it was broken on, and cutting there would give an
                        // empty line.
                        if ((lastWhitespacePos > 0) && !tmp.EndsWith("\n")) // there's whitespace to break on...
                        {
                            tmp = tmp.Substring(0, lastWhitespacePos);
                            tmp = tmp.Trim();
                            remainingText = remainingText.Substring(lastWhitespacePos);
                            testLength = lastWhitespacePos;
                            lastWhitespacePos = 0;
                            wordsToCheck = false;
                            lines.Add(tmp);
                        }
                        else // no whitespace to break on, so break at previous character...
                        {
                            // Example: "ab\ncd" reaches "ab\n" at length 3 and ends in a newline,
                            // so "ab" is added and "cd" remains. On the next pass, length 2 equals
                            // the remaining length and "cd" is added whole.
                            tmp = tmp.Substring(0, tmp.Length);
                            tmp = tmp.Trim();
                            remainingText = remainingText.Substring(testLength);
                            lines.Add(tmp);
                            lastWhitespacePos = 0;
                            wordsToCheck = false;
                        }
                    }
                    testLength++;
                }
            }
            return lines;
        }
    }
}
