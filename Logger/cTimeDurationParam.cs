/*
 * Duration setting read as raw strings from the days, hours, mins, secs and msecs child elements,
 * and edited in FormTimeDuration.
 */
using System.Xml;
using System.Windows.Forms;

namespace Logger
{
    public class cTimeDurationParam : cParametr
    {
        public string sDays;
        public string sHours;
        public string sMins;
        public string sSecs;
        public string sMsecs;


        public cTimeDurationParam(XmlNode oNode)
            : base(oNode)
        {
            Refresh(oNode);
        }

        public override void Refresh(XmlNode oNode)
        {
            try
            {
                oNodeVar = oNode;
                sDays = oNodeVar["days"].InnerText;
                sHours = oNodeVar["hours"].InnerText;
                sMins = oNodeVar["mins"].InnerText;
                sSecs = oNodeVar["secs"].InnerText;
                sMsecs= oNodeVar["msecs"].InnerText;

                // Milliseconds are kept but not shown: 1 day, 2 hours, 3 minutes and 4 seconds
                // read as "1d 2h 3m 4s " with a trailing space. If an element is missing, the
                // fields read before it keep their new text and sValue is emptied.
                sValue = sDays + "d " + sHours + "h " + sMins + "m " + sSecs + "s ";
            }
            catch
            {
                sValue = "";
            }
        }

        public override void Change_Parametr()
        {
            FormTimeDuration oForm = new FormTimeDuration(this);
            oForm.ShowDialog();
        }
    }
}
