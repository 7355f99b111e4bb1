/*
 * Drives the recordings part of the main window through Logi.LoadData. It covers the file list,
 * the selected file's info text and its readings list. It also checks what a broken or incomplete
 * response, or no loaded configuration, does to them.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Logger.Tests
{
    public class RecordingsTests
    {
        [Fact]
        public void RecordingsFillTheListsAndTheSelectedFileShowsItsReadings()
        {
            Fixture.LoadFiles();
            ListBox oFiles = Fixture.Field<ListBox>(Fixture.Form, "listBoxFiles");
            ListBox oData = Fixture.Field<ListBox>(Fixture.Form, "listBoxData");
            TextBox oInfo = Fixture.Field<TextBox>(Fixture.Form, "textBoxInfo");

            Assert.Equal(2, oFiles.Items.Count);
            // Fixture sets Polish, so list items start with the Polish word for file followed by
            // the file's number.
            Assert.StartsWith("Plik 2  ", oFiles.Items[1].ToString());

            // Setting the selection is what fills textBoxInfo and listBoxData. No other call is
            // made.
            oFiles.SelectedIndex = 1;
            File oFile = Logi.oFiles[1];
            Assert.Equal("Cold room 1", oFile.sLoggerName);
            Assert.Equal("LG-000123", oFile.sSerialNumber);
            Assert.Equal("clock", oFile.sStart);
            Assert.Equal(1, oFile.iSensors);
            Assert.Equal(new DateTime(2026, 12, 10, 14, 33, 30), oFile.oStopDateTime);
            Assert.Equal(oFile.GetInfo(), oInfo.Text);
            Assert.Contains("Liczba rekordów: 8", oInfo.Text);
            Assert.Equal(8, oData.Items.Count);
            Log oLog = (Log)oData.Items[1];
            Assert.Equal(21.75f, oLog.fSensor0);
            Assert.Equal(new DateTime(2026, 12, 10, 14, 30, 30), oLog.oDateTime);

            // A selection of -1 must empty both the readings list and the info text.
            oFiles.SelectedIndex = -1;
            Assert.Empty(oData.Items);
            Assert.Equal("", oInfo.Text);
        }

        [Fact]
        public void BadResponseKeepsTheListsAndNoConfigurationShowsNoFiles()
        {
            Fixture.LoadFiles();
            ListBox oFiles = Fixture.Field<ListBox>(Fixture.Form, "listBoxFiles");

            // Truncated XML gives exactly one message box with the Polish error caption, and the
            // two files loaded before are kept.
            Assert.Equal(new[] { "Wystąpił błąd!" }, Fixture.Errors(() => Logi.LoadData("<files><file>")));
            Assert.Equal(2, oFiles.Items.Count);
            Assert.Equal(2, Logi.oFiles.Count);

            // The second file has no stop event: nothing is listed and oFiles agrees.
            int iStop = Fixture.sFiles.LastIndexOf("<evStop>");
            // This removes the last evStop element from its opening tag through its closing tag.
            // The 9 is the length of "</evStop>".
            Assert.Single(Fixture.Errors(() => Logi.LoadData(Fixture.sFiles.Remove(iStop, Fixture.sFiles.IndexOf("</evStop>", iStop) + 9 - iStop))));
            Assert.Empty(oFiles.Items);
            Assert.Empty(Logi.oFiles);

            // This is the state a load sees when no configuration row for the logger name is set.
            Global.oLoggerName = null;
            Assert.Single(Fixture.Errors(() => Logi.LoadData(Fixture.sFiles)));
            Assert.Empty(oFiles.Items);
            // Reloading restores the shared statics and the list for the tests that follow, since
            // all tests use one form.
            Fixture.LoadFiles();
        }
    }
}
