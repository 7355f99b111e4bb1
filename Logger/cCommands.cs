/*
 * Keeps a deep copy of the first commands element found anywhere in a document; when none is
 * found, the earlier copy stays.
 */
using System.Xml;

namespace Logger
{
    public class cCommands
    {
        private static XmlNode oNodeCommands;

        public static void Parse(XmlDocument oXmlDocument)
        {
            XmlNode oXmlNode = oXmlDocument.SelectSingleNode("//commands");
            if (oXmlNode != null) oNodeCommands = oXmlNode.CloneNode(true);
        }


    }
}
