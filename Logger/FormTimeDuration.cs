/*
 * Builds one row of four number boxes, each followed by its unit, and on OK writes each box to its
 * own child of the var node; no other child is touched.
 */
using System;
using System.Windows.Forms;

namespace Logger
{
    /// <summary>
    /// Edits a duration in days, hours, minutes and seconds; the msecs child is kept as it is.
    /// </summary>
    public class FormTimeDuration : FormParametr
    {
        private NumericUpDown numericDays;
        private NumericUpDown numericHours;
        private NumericUpDown numericMins;
        private NumericUpDown numericSecs;

        public FormTimeDuration(cTimeDurationParam oParam)
            : base(oParam)
        {
            FlowLayoutPanel oPanel = new FlowLayoutPanel();
            oPanel.AutoSize = true;
            // Without wrapping, the four parts stay on one line.
            oPanel.WrapContents = false;
            numericDays = AddPart(oPanel, 999, oParam.sDays, "d");
            numericHours = AddPart(oPanel, 23, oParam.sHours, "h");
            numericMins = AddPart(oPanel, 59, oParam.sMins, "m");
            numericSecs = AddPart(oPanel, 59, oParam.sSecs, "s");
            AddEditor(oPanel);
        }

        private NumericUpDown AddPart(Control oPanel, int iMax, string sValue, string sUnit)
        {
            int iValue;
            int.TryParse(sValue, out iValue);
            // Each part runs from 0 to its maximum; an unreadable value starts at 0, and one above
            // the maximum, such as 75 minutes, starts at 59.
            NumericUpDown oNumber = CreateNumber(0, iMax, iValue, 0);
            oNumber.Width = 48;
            Label oLabel = new Label();
            oLabel.Text = sUnit;
            oLabel.AutoSize = true;
            oPanel.Controls.Add(oNumber);
            oPanel.Controls.Add(oLabel);
            return oNumber;
        }

        protected override void Zapisz()
        {
            // The casts drop nothing, as the boxes have no decimal places.
            ZapiszWartosc("days", (int)numericDays.Value);
            ZapiszWartosc("hours", (int)numericHours.Value);
            ZapiszWartosc("mins", (int)numericMins.Value);
            ZapiszWartosc("secs", (int)numericSecs.Value);
        }
    }
}
