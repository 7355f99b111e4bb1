/*
 * Time-of-day setting read from hour, min and sec elements and shown as a short time in the
 * current culture. It has no edit form of its own.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace Logger
{
    class cTimeParam : cParametr
    {
        private DateTime oTime;

        public cTimeParam(XmlNode oNode)
            : base(oNode)
        {
            Refresh(oNode);
        }
        public override void Refresh(XmlNode oNode)
        {
            try
            {
                oNodeVar = oNode;

                int hour = Convert.ToInt32(oNodeVar["hour"].InnerText);
                int minute = Convert.ToInt32(oNodeVar["min"].InnerText);
                int second = Convert.ToInt32(oNodeVar["sec"].InnerText);

                // The date part is fixed at the first day of year 1 and is never shown. An invalid
                // time such as minute 60 leaves sValue empty.
                oTime = new DateTime(1, 1, 1, hour, minute, second);
                sValue = oTime.ToShortTimeString();
            }
            catch
            {
                sValue = "";
            }
        }
    }
}
