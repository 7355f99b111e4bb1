using System.Windows.Forms;

namespace Logger
{
    /// <summary>
    /// Edits a decimal number between the setting's min and max; the number, like its limits, is
    /// stored in thousandths.
    /// </summary>
    public class FormConvertable : FormParametr
    {
        private NumericUpDown numericValue;

        public FormConvertable(cConvertableParam oParam)
            : base(oParam)
        {
            numericValue = CreateNumber(oParam.GetMin() / 1000m, oParam.GetMax() / 1000m, oParam.iValue / 1000m, 3);
            numericValue.Increment = 0.1m;
            numericValue.Width = 120;
            AddEditor(numericValue);
        }

        protected override void Zapisz()
        {
            ZapiszWartosc(((int)(numericValue.Value * 1000)).ToString());
        }
    }
}
