/*
 * StringWriter that reports UTF-8, so XML written through it declares utf-8 instead of utf-16.
 */
using System.IO;
using System.Text;

namespace ESubs.Model
{
    public class UTF8StringWriter : StringWriter
    {
        public override Encoding Encoding
        {
            get { return Encoding.UTF8; }
        }
    }
}
