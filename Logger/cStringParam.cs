/*
 * Text setting kept as its last child's raw text and edited in FormString.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace Logger
{
    public class cStringParam : cParametr
    {
        public cStringParam(XmlNode oNode)
            : base(oNode)
        {
            Refresh(oNode);
        }

        public override void Change_Parametr()
        {
            FormString oForm = new FormString(this);
            oForm.ShowDialog();
        }

        public int GetMax()
        {
            // The maximum comes from the prop named max and is 0 when there is none; non-numeric
            // text throws.
            XmlNode oNode = oNodeVar.SelectSingleNode("prop [@name='max']");
            if (oNode != null) return Convert.ToInt32(oNode.InnerText);
            else
                return 0;
        }
    }
}
