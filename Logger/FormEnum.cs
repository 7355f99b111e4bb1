/*
 * Lists the parameter's labels in a fixed drop-down and, on OK, maps the chosen label back to its
 * dictionary key and stores that key.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Logger
{
    /// <summary>
    /// Chooses one of the setting's labels and stores the value of the chosen item.
    /// </summary>
    public class FormEnum : FormParametr
    {
        private ComboBox comboBoxValue;
        private cEnumParam oEnumParam;

        public FormEnum(cEnumParam oParam)
            : base(oParam)
        {
            oEnumParam = oParam;
            comboBoxValue = new ComboBox();
            comboBoxValue.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxValue.Width = 296;
            foreach (string sLabel in oParam.oDictionary.Values) comboBoxValue.Items.Add(sLabel);
            // The stored value is matched against the labels, not the keys.
            comboBoxValue.SelectedItem = oParam.sValue;
            AddEditor(comboBoxValue);
        }

        protected override void Zapisz()
        {
            foreach (KeyValuePair<string, string> oItem in oEnumParam.oDictionary)
            {
                // With no selection nothing is written; with repeated labels each match writes and
                // the last key stays.
                if (oItem.Value == (string)comboBoxValue.SelectedItem) ZapiszWartosc(oItem.Key);
            }
        }
    }
}
