/*
 * Keeps a deep copy of the first units element found anywhere in a document; when none is found,
 * the earlier copy stays.
 */
using System.Xml;

namespace Logger
{
    public class cUnits
    {
        private static XmlNode oNodeUnits;

        public static void Parse(XmlDocument oXmlDocument)
        {
            XmlNode oXmlNode = oXmlDocument.SelectSingleNode("//units");
            if (oXmlNode != null) oNodeUnits = oXmlNode.CloneNode(true);
        }

        public static float Convert(string sValue)
        {
            return 0;
        }

    }
}
