using System.Windows.Forms;

namespace Logger
{
    /// <summary>
    /// Edits a date, stored in the year, month and day children.
    /// </summary>
    public class FormDate : FormParametr
    {
        private DateTimePicker dateTimePickerValue;

        public FormDate(cDateParam oParam)
            : base(oParam)
        {
            dateTimePickerValue = new DateTimePicker();
            dateTimePickerValue.Format = DateTimePickerFormat.Short;
            // An unreadable date leaves the picker at today.
            if (oParam.sValue != "") dateTimePickerValue.Value = oParam.oDate;
            AddEditor(dateTimePickerValue);
        }

        protected override void Zapisz()
        {
            ZapiszWartosc("year", dateTimePickerValue.Value.Year);
            ZapiszWartosc("month", dateTimePickerValue.Value.Month);
            ZapiszWartosc("day", dateTimePickerValue.Value.Day);
        }
    }
}
