/*
 * Setting that keeps its last child's text as it is and has no edit form.
 */
using System.Xml;
using System.Windows.Forms;

namespace Logger
{
    public class cIntTypeParam : cParametr
    {
        public cIntTypeParam(XmlNode oNode)
            : base(oNode)
        {
            Refresh(oNode);
        }
    }
}
