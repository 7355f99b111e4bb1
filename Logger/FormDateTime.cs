using System.Windows.Forms;

namespace Logger
{
    /// <summary>
    /// Edits a date and time, stored in the year, month, day, hour, min and sec children.
    /// </summary>
    public class FormDateTime : FormParametr
    {
        private DateTimePicker dateTimePickerValue;

        public FormDateTime(cDateTimeParam oParam)
            : base(oParam)
        {
            dateTimePickerValue = new DateTimePicker();
            dateTimePickerValue.Format = DateTimePickerFormat.Custom;
            dateTimePickerValue.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            // An unreadable date leaves the picker at now.
            if (oParam.sValue != "") dateTimePickerValue.Value = oParam.oDateTime;
            AddEditor(dateTimePickerValue);
        }

        protected override void Zapisz()
        {
            ZapiszWartosc("year", dateTimePickerValue.Value.Year);
            ZapiszWartosc("month", dateTimePickerValue.Value.Month);
            ZapiszWartosc("day", dateTimePickerValue.Value.Day);
            ZapiszWartosc("hour", dateTimePickerValue.Value.Hour);
            ZapiszWartosc("min", dateTimePickerValue.Value.Minute);
            ZapiszWartosc("sec", dateTimePickerValue.Value.Second);
        }
    }
}
