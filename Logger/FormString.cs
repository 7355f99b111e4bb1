using System.Windows.Forms;

namespace Logger
{
    /// <summary>
    /// Edits a text setting; with a maximum above 0 no more characters can be entered.
    /// </summary>
    public class FormString : FormParametr
    {
        private TextBox textBoxValue;

        public FormString(cStringParam oParam)
            : base(oParam)
        {
            textBoxValue = new TextBox();
            textBoxValue.Width = 296;
            if (oParam.GetMax() > 0) textBoxValue.MaxLength = oParam.GetMax();
            textBoxValue.Text = oParam.sValue;
            AddEditor(textBoxValue);
        }

        protected override void Zapisz()
        {
            ZapiszWartosc(textBoxValue.Text);
        }
    }
}
