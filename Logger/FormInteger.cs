/*
 * Edits a signed 32-bit number across the whole int range and stores it as decimal text.
 */
using System.Windows.Forms;

namespace Logger
{
    /// <summary>
    /// Edits a whole number.
    /// </summary>
    public class FormInteger : FormParametr
    {
        private NumericUpDown numericValue;

        public FormInteger(cIntegerParam oParam)
            : base(oParam)
        {
            int iValue;
            // An empty or unreadable value leaves iValue at 0, so the box starts at 0.
            int.TryParse(oParam.sValue, out iValue);
            numericValue = CreateNumber(int.MinValue, int.MaxValue, iValue, 0);
            numericValue.Width = 120;
            AddEditor(numericValue);
        }

        protected override void Zapisz()
        {
            ZapiszWartosc(((int)numericValue.Value).ToString());
        }
    }
}
