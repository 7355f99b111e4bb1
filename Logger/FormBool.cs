/*
 * Shows a yes/no setting as two radio buttons and, on OK, writes "t" when Tak is chosen and "f"
 * otherwise.
 */
using System.Windows.Forms;

namespace Logger
{
    /// <summary>
    /// Edits a yes/no setting, stored as "t" or "f".
    /// </summary>
    public class FormBool : FormParametr
    {
        private RadioButton radioButtonTak;
        private RadioButton radioButtonNie;

        public FormBool(cBooleanParam oParam)
            : base(oParam)
        {
            // Tak starts chosen only when the stored value is exactly "true"; any other value,
            // empty included, starts on Nie.
            radioButtonTak = new RadioButton();
            // The base constructor has already translated the form, so texts of controls added
            // here must go through Tr.
            radioButtonTak.Text = Translate.Tr("Tak");
            radioButtonTak.Checked = oParam.sValue == "true";
            radioButtonNie = new RadioButton();
            radioButtonNie.Text = Translate.Tr("Nie");
            radioButtonNie.Checked = !radioButtonTak.Checked;

            FlowLayoutPanel oPanel = new FlowLayoutPanel();
            oPanel.AutoSize = true;
            oPanel.Controls.Add(radioButtonTak);
            oPanel.Controls.Add(radioButtonNie);
            AddEditor(oPanel);
        }

        protected override void Zapisz()
        {
            ZapiszWartosc(radioButtonTak.Checked ? "t" : "f");
        }
    }
}
