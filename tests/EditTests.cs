/*
 * Drives each edit dialog like a user: the dialog is shown, its first editor of a given type
 * changed and OK or Anuluj clicked, and the test then reads the parameter's var node and its
 * refreshed value. Parameters come from Fixture.Parametr by name. The first test covers one dialog
 * per parameter kind; the second checks length and range limits and that cancelling leaves the
 * node as it was.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Logger.Tests
{
    public class EditTests
    {
        /// <summary>
        /// Shows the dialog, lets oEdit change its editor and clicks the button named sButton.
        /// </summary>
        static void Edit<T>(Form oForm, Action<T> oEdit, string sButton = "buttonOK") where T : Control
        {
            // PerformClick does nothing on a control that cannot be selected, so the form must be
            // visible first.
            oForm.Show();
            // All lists each control before its children, so First picks the earliest in control
            // order, such as Tak among the radio buttons or days among the duration boxes.
            oEdit(All(oForm).OfType<T>().First());
            ((Button)oForm.Controls.Find(sButton, false)[0]).PerformClick();
            // OK is set by the dialog's click handler, Cancel by the button's own DialogResult.
            Assert.Equal(sButton == "buttonOK" ? DialogResult.OK : DialogResult.Cancel, oForm.DialogResult);
            oForm.Close();
        }

        static Control[] All(Control oControl)
        {
            return oControl.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
        }

        [Fact]
        public void EachDialogStoresItsValueInTheFormItsParameterReads()
        {
            cParametr oParam = Fixture.Parametr("Logger name");
            Edit<TextBox>(new FormString((cStringParam)oParam), o => o.Text = "Freezer");
            Assert.Equal("Freezer", oParam.oNodeVar.LastChild.InnerText);
            Assert.Equal("Freezer", oParam.ToString());

            oParam = Fixture.Parametr("Samples");
            Edit<NumericUpDown>(new FormInteger((cIntegerParam)oParam), o => o.Value = 1200);
            Assert.Equal("1200", oParam.ToString());

            oParam = Fixture.Parametr("Delayed start");
            Edit<RadioButton>(new FormBool((cBooleanParam)oParam), o => o.Checked = true);
            Assert.Equal("t", oParam.oNodeVar.LastChild.InnerText);
            Assert.Equal("Tak", oParam.ToString());

            cDateParam oDate = (cDateParam)Fixture.Parametr("Start date");
            Edit<DateTimePicker>(new FormDate(oDate), o => o.Value = new DateTime(2027, 2, 3));
            Assert.Equal("2027 2 3", oDate.oNodeVar["year"].InnerText + " " + oDate.oNodeVar["month"].InnerText + " " + oDate.oNodeVar["day"].InnerText);
            Assert.Equal(new DateTime(2027, 2, 3), oDate.oDate);

            cDateTimeParam oDateTime = (cDateTimeParam)Fixture.Parametr("Clock");
            Edit<DateTimePicker>(new FormDateTime(oDateTime), o => o.Value = new DateTime(2027, 1, 2, 3, 4, 5));
            Assert.Equal("5", oDateTime.oNodeVar["sec"].InnerText);
            Assert.Equal(new DateTime(2027, 1, 2, 3, 4, 5), oDateTime.oDateTime);

            cTimeDurationParam oDuration = (cTimeDurationParam)Fixture.Parametr("Logging interval");
            oDuration.oNodeVar["msecs"].InnerText = "250";
            // Only days is set to 2; the 10 minutes in the result and the 250 msecs come from the
            // node as it was.
            Edit<NumericUpDown>(new FormTimeDuration(oDuration), o => o.Value = 2);
            Assert.Equal("2d 0h 10m 0s ", oDuration.ToString());
            Assert.Equal("250", oDuration.oNodeVar["msecs"].InnerText);

            oParam = Fixture.Parametr("Buzzer");
            Edit<ComboBox>(new FormEnum((cEnumParam)oParam), o => o.SelectedItem = "Zawsze aktywne");
            Assert.Equal("1", oParam.oNodeVar.LastChild.InnerText);
            Assert.Equal("Zawsze aktywne", oParam.ToString());

            cConvertableParam oLimit = (cConvertableParam)Fixture.Parametr("High limit");
            // -12.345 is stored as -12345 thousandths.
            Edit<NumericUpDown>(new FormConvertable(oLimit), o => o.Value = -12.345m);
            Assert.Equal("-12345", oLimit.oNodeVar.LastChild.InnerText);
            Assert.Equal(-12.345f, oLimit.fValue);
        }

        [Fact]
        public void LimitsHoldAndCancelChangesNothing()
        {
            cStringParam oName = (cStringParam)Fixture.Parametr("Logger name");
            Edit<TextBox>(new FormString(oName), o => Assert.Equal(16, o.MaxLength));

            cConvertableParam oLimit = (cConvertableParam)Fixture.Parametr("Low limit");
            // Text beyond the range is held at the limit when the value is read: 200 becomes the
            // maximum, 85000 thousandths, and -200 the minimum, -40000.
            Edit<NumericUpDown>(new FormConvertable(oLimit), o => o.Text = "200");
            Assert.Equal("85000", oLimit.oNodeVar.LastChild.InnerText);
            Edit<NumericUpDown>(new FormConvertable(oLimit), o => o.Text = "-200");
            Assert.Equal("-40000", oLimit.oNodeVar.LastChild.InnerText);

            // After cancelling, the node and the shown value keep the name held before.
            Edit<TextBox>(new FormString(oName), o => o.Text = "Freezer", "buttonCancel");
            Assert.Equal("Cold room 1", oName.oNodeVar.LastChild.InnerText);
            Assert.Equal("Cold room 1", oName.ToString());
        }
    }
}
