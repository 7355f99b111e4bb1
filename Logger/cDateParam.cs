/*
 * Date setting built from year, month and day child elements, shown as a short date in the current
 * culture and edited in FormDate.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace Logger
{
    public class cDateParam : cParametr
    {
        public DateTime oDate;

        public cDateParam(XmlNode oNode)
            : base(oNode)
        {
            Refresh(oNode);
        }

        public override void Refresh(XmlNode oNode)
        {
            try
            {
                oNodeVar = oNode;
                sValue = oNode.LastChild.InnerText;

                // A missing element, or an impossible date such as month 13, is caught below. That
                // leaves sValue empty while oDate keeps its previous value.
                int year = Convert.ToInt32(oNodeVar["year"].InnerText);
                int month = Convert.ToInt32(oNodeVar["month"].InnerText);
                int day = Convert.ToInt32(oNodeVar["day"].InnerText);

                oDate = new DateTime(year, month, day);
                sValue = oDate.ToShortDateString();
            }
            catch
            {
                sValue = "";
            }
        }

        public override void Change_Parametr()
        {
            FormDate oForm = new FormDate(this);
            oForm.ShowDialog();
        }
    }
}
