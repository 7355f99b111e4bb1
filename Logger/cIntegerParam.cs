/*
 * Integer setting kept as its last child's raw text, as read by the base Refresh, and edited in
 * FormInteger.
 */
using System.Xml;
using System.Windows.Forms;

namespace Logger
{
    public class cIntegerParam : cParametr
    {
        public cIntegerParam(XmlNode oNode)
            : base(oNode)
        {
            Refresh(oNode);
        }

        public override void Change_Parametr()
        {
            FormInteger oForm = new FormInteger(this);
            oForm.ShowDialog();
        }
    }
}
