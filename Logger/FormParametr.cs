using System;
using System.Drawing;
using System.Windows.Forms;

namespace Logger
{
    /// <summary>
    /// Common part of the edit dialogs: the setting's name, one editor, OK and "Anuluj". OK writes
    /// the new value into the parameter's var node and refreshes the parameter from it; "Anuluj"
    /// changes nothing.
    /// </summary>
    public abstract class FormParametr : Form
    {
        protected cParametr oParametr;

        protected FormParametr(cParametr oParametr)
        {
            this.oParametr = oParametr;
            InitializeComponent();
            Translate.TranslateControl(this, Translate.eLang, Translate.eLanguages.Polish);
            // The name comes from the logger and is shown as it is.
            labelName.Text = oParametr.sLabelName;
        }

        /// <summary>
        /// Puts the dialog's editor under the name.
        /// </summary>
        protected void AddEditor(Control oEditor)
        {
            oEditor.Location = new Point(12, 36);
            oEditor.TabIndex = 0;
            Controls.Add(oEditor);
        }

        /// <summary>
        /// A number box for whole numbers or, with iDecimals, decimals; a value outside the range
        /// starts at the nearest limit.
        /// </summary>
        static protected NumericUpDown CreateNumber(decimal dMin, decimal dMax, decimal dValue, int iDecimals)
        {
            NumericUpDown oNumber = new NumericUpDown();
            oNumber.DecimalPlaces = iDecimals;
            oNumber.Minimum = dMin;
            oNumber.Maximum = dMax;
            oNumber.Value = Math.Min(Math.Max(dValue, dMin), dMax);
            return oNumber;
        }

        /// <summary>
        /// Writes the editor's value into oParametr.oNodeVar in the form the parameter reads.
        /// </summary>
        protected abstract void Zapisz();

        /// <summary>
        /// The value is the node's last child, as cParametr.Refresh reads it.
        /// </summary>
        protected void ZapiszWartosc(string sValue)
        {
            oParametr.oNodeVar.LastChild.InnerText = sValue;
        }

        protected void ZapiszWartosc(string sChild, int iValue)
        {
            oParametr.oNodeVar[sChild].InnerText = iValue.ToString();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Zapisz();
            oParametr.Refresh(oParametr.oNodeVar);
            DialogResult = DialogResult.OK;
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 12);
            this.labelName.Name = "labelName";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(152, 78);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(233, 78);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Anuluj";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormParametr
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(320, 113);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zmiana ustawienia";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
