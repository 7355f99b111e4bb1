/*
 * Numeric setting stored in the XML as an integer and shown divided by 1000 with two decimals. Its
 * min and max limits come from prop children, and editing goes through FormConvertable.
 */
using System;
using System.Xml;

namespace Logger
{
    public class cConvertableParam : cParametr
    {
        public float fValue;
        public int iValue;
        

        public cConvertableParam(XmlNode oNode)
            : base(oNode)
        {
            Refresh(oNodeVar);
        }

        public override void Refresh(XmlNode oNode)
        {
            try
            {
                // Resetting first means text that won't convert leaves sValue empty and fValue at
                // 0, while iValue keeps its earlier value. For example, "1500" gives iValue 1500,
                // fValue 1.5 and sValue "1.50", using the current culture's decimal separator.
                sValue = "";
                fValue = 0;
                oNodeVar = oNode;
                iValue = Convert.ToInt32(oNode.LastChild.InnerText);
                fValue = iValue/1000.0f;
                sValue = string.Format("{0:0.00}", fValue);
            }
            catch
            {
            }
        }
        public override void Change_Parametr()
        {
            FormConvertable oForm = new FormConvertable(this);
            oForm.ShowDialog();
        }

        public int GetMax()
        {
            // The limit is returned as written, not divided by 1000. It is 0 when the prop is
            // absent, and non-numeric text throws.
            XmlNode oNode = oNodeVar.SelectSingleNode("prop [@name='max']");
            if (oNode != null) return Convert.ToInt32(oNode.InnerText);
            else
                return 0;
        }

        public int GetMin()
        {
            XmlNode oNode = oNodeVar.SelectSingleNode("prop [@name='min']");
            if (oNode != null) return Convert.ToInt32(oNode.InnerText);
            else
                return 0;
        }
    }
}
