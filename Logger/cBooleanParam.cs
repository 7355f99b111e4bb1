/*
 * Boolean setting read from a var node whose last child holds "t", "f", "true" or "false". The
 * short letters are widened to words, the value is shown as a translated yes or no label, and it
 * is edited in FormBool.
 */
using System.Xml;
using System.Windows.Forms;

namespace Logger
{
    public class cBooleanParam : cParametr
    {
        public cBooleanParam(XmlNode oNode)
            : base(oNode)
        {
            Refresh(oNode);
        }

        public override void Refresh(XmlNode oNode)
        {
            oNodeVar = oNode;
            sValue = oNode.LastChild.InnerText;
            if (sValue == null) return;
            if (sValue == "f") sValue = "false";
            if (sValue == "t") sValue = "true";
        }

        public override string ToString()
        {
            // Any other stored text is shown unchanged.
            if (sValue == "true") return Translate.Tr("Tak");
            else if (sValue == "false") return Translate.Tr("Nie");
            else return sValue;
        }

        public override void Change_Parametr()
        {
            FormBool oForm = new FormBool(this);
            oForm.ShowDialog();   
        }

    }
}
