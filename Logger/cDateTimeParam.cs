/*
 * Date and time setting built from year, month, day, hour, min and sec child elements. It is shown
 * in the current culture's default date and time format and edited in FormDateTime.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace Logger
{
    public class cDateTimeParam : cParametr
    {
        public DateTime oDateTime;

        public cDateTimeParam(XmlNode oNode)
            : base(oNode)
        {
            Refresh(oNode);
        }

        public override void Refresh(XmlNode oNode)
        {
            try
            {
                // Cleared first, so a missing element or an out-of-range part such as hour 24
                // leaves sValue empty; oDateTime then keeps its previous value.
                sValue = "";
                oNodeVar = oNode;

                int year = Convert.ToInt32(oNodeVar["year"].InnerText);
                int month = Convert.ToInt32(oNodeVar["month"].InnerText);
                int day = Convert.ToInt32(oNodeVar["day"].InnerText);

                int hour = Convert.ToInt32(oNodeVar["hour"].InnerText);
                int minute = Convert.ToInt32(oNodeVar["min"].InnerText);
                int second = Convert.ToInt32(oNodeVar["sec"].InnerText);


                oDateTime = new DateTime(year, month, day, hour, minute, second);
                sValue = oDateTime.ToString();
            }
            catch
            {
                sValue = "";
            }
        }

        public override void Change_Parametr()
        {

            FormDateTime oForm = new FormDateTime(this);
            oForm.ShowDialog();
            
        }

    }
}
