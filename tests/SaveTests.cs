/*
 * Exercises FormSave on the first recording by calling its private GenerateTxt and GeneratePdf
 * through reflection. It checks the text file's layout and the strings drawn in the PDF. It checks
 * that the wait window is gone after a write that succeeds and after one that fails. It also
 * checks that the form's choices survive closing and reopening it, as read back from the registry.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Logger.Tests
{
    public class SaveTests
    {
        /// <summary>
        /// FormSave as the save button opens it, for the first recording.
        /// </summary>
        static FormSave OpenFormSave()
        {
            Fixture.LoadFiles();
            FormSave oForm = new FormSave();
            oForm.oFile = Logi.oFiles[0];
            oForm.oMainForm = Fixture.Form;
            // The main form is the owner, as when the save button opens it.
            oForm.Show(Fixture.Form);
            return oForm;
        }

        /// <summary>
        /// Collects page text from a PDF by inflating whatever follows each "stream" keyword, so
        /// drawn strings can be searched for their Tj operators.
        /// </summary>
        static string PdfText(string sPath)
        {
            StringBuilder oText = new StringBuilder();
            byte[] oBytes = System.IO.File.ReadAllBytes(sPath);
            // Match indexes are used as byte offsets into oBytes, so this decoding must turn each
            // byte into exactly one char.
            string sRaw = Encoding.GetEncoding(28591).GetString(oBytes);
            foreach (Match oMatch in Regex.Matches(sRaw, "stream\r?\n"))
            {
                // Content streams are zlib: two header bytes, then deflate.
                using (DeflateStream oStream = new DeflateStream(new MemoryStream(oBytes, oMatch.Index + oMatch.Length + 2, oBytes.Length - oMatch.Index - oMatch.Length - 2), CompressionMode.Decompress))
                using (StreamReader oReader = new StreamReader(oStream, Encoding.GetEncoding(28591)))
                {
                    // A stream that isn't deflate data throws here and is skipped, so only streams
                    // that inflate add text.
                    try { oText.Append(oReader.ReadToEnd()); } catch (SystemException) { }
                }
            }
            return oText.ToString();
        }

        [Fact]
        public void SaveWritesTxtAndPdfWithHeaderReadingsAndFooter()
        {
            FormSave oForm = OpenFormSave();
            Fixture.Field<TextBox>(oForm, "textBoxHeader").Text = "Firma ABC";
            Fixture.Field<TextBox>(oForm, "textBoxFooter").Text = "Podpis";
            string sTxt = Path.GetTempFileName();
            string sPdf = Path.GetTempFileName();

            Fixture.Call(oForm, "GenerateTxt", sTxt);
            Fixture.Call(oForm, "GeneratePdf", sPdf);
            // GeneratePdf shows a FormWait while it works. It must be gone after success, and the
            // check two lines down shows it is also gone after a failure.
            Assert.Empty(Application.OpenForms.OfType<FormWait>());
            // The missing directory makes the write fail. Reflection wraps the exception in a
            // TargetInvocationException, which is why ThrowsAny is used instead of a specific
            // type.
            Assert.ThrowsAny<Exception>(() => Fixture.Call(oForm, "GeneratePdf", "/nonexistent/dir/x.pdf"));
            Assert.Empty(Application.OpenForms.OfType<FormWait>());
            oForm.Close();

            string sText = System.IO.File.ReadAllText(sTxt);
            // The text file opens with label/tab/value lines separated by CRLF: first the name,
            // then the serial number.
            Assert.StartsWith("Nazwa:\t\tCold room 1\r\nNumer seryjny:\tLG-000123\r\n", sText);
            Assert.Contains("Firma ABC", sText);
            Assert.Contains(Logi.oFiles[0].oLogs[11].ToString(), sText);
            // The search starts at reading 11, so the footer must come after the readings, not
            // before them.
            Assert.Contains("Podpis", sText.Substring(sText.IndexOf(Logi.oFiles[0].oLogs[11].ToString())));

            Assert.StartsWith("%PDF", System.IO.File.ReadAllText(sPdf));
            string sPage = PdfText(sPdf);
            // The header "Firma ABC" is looked for as "(Firma) Tj", so the PDF draws text one word
            // per Tj.
            Assert.Contains("(Nazwa:) Tj", sPage);
            Assert.Contains("(Firma) Tj", sPage);
            // The value goes through the same two-decimal format under the current culture, so the
            // check holds for either decimal separator.
            Assert.Contains("(" + string.Format("{0:0.00}", 5.12f) + ") Tj", sPage);
            Assert.Contains("(Podpis) Tj", sPage);
            Assert.Contains("(Strona) Tj", sPage);
        }

        [Fact]
        public void ChoicesAreRememberedAndHeaderAndFooterKeepFourLines()
        {
            // The test starts with no stored choices; false means a missing key doesn't throw. PDF
            // is then the default format.
            Registry.CurrentUser.DeleteSubKeyTree("Software\\LogSoft", false);
            FormSave oForm = OpenFormSave();
            Assert.True(Fixture.Field<RadioButton>(oForm, "radioButtonFilePdf").Checked);
            Fixture.Field<RadioButton>(oForm, "radioButtonFileTxt").Checked = true;
            Fixture.Field<CheckBox>(oForm, "checkBoxFileSerial").Checked = false;
            // Six header lines and five footer lines are entered; only the first four of each must
            // reach the file, e.g. h4 is written and h5 is not.
            Fixture.Field<TextBox>(oForm, "textBoxHeader").Lines = new[] { "h1", "h2", "h3", "h4", "h5", "h6" };
            Fixture.Field<TextBox>(oForm, "textBoxFooter").Lines = new[] { "f1", "f2", "f3", "f4", "f5" };
            string sTxt = Path.GetTempFileName();
            Fixture.Call(oForm, "GenerateTxt", sTxt);
            oForm.Close();

            string sText = System.IO.File.ReadAllText(sTxt);
            Assert.Contains("h4", sText);
            Assert.DoesNotContain("h5", sText);
            Assert.Contains("f4", sText);
            Assert.DoesNotContain("f5", sText);

            // Reopening must restore the text format and the unchecked serial box, and show the
            // header cut to four lines.
            oForm = OpenFormSave();
            Assert.True(Fixture.Field<RadioButton>(oForm, "radioButtonFileTxt").Checked);
            Assert.False(Fixture.Field<CheckBox>(oForm, "checkBoxFileSerial").Checked);
            // The default file name is the logger name plus the recording's start time written
            // with dots, with the extension of the chosen format.
            Assert.Equal("Cold room 1 2026-12-01 8.00.00.txt", Fixture.Field<TextBox>(oForm, "textBoxFilePath").Text);
            Assert.Equal(4, Fixture.Field<TextBox>(oForm, "textBoxHeader").Lines.Length);
            oForm.Close();
        }
    }
}
