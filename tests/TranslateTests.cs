/*
 * Switches Translate.eLang to English and back. It checks Tr, parameter texts, a new FormSave's
 * texts, and TranslateControl turning an English form into Polish. The finally block restores
 * Polish, which every other test expects.
 */
using System.Windows.Forms;
using Xunit;

namespace Logger.Tests
{
    public class TranslateTests
    {
        [Fact]
        public void TextsFollowTheLanguageBothWays()
        {
            // This is made while the language is Polish; its ToString must still follow the
            // language in force when it is called.
            cParametr oBool = Fixture.Parametr("Delayed start");
            try
            {
                Translate.eLang = Translate.eLanguages.English;
                Assert.Equal("File ", Translate.Tr("Plik "));
                Assert.Equal("No", oBool.ToString());
                Assert.Equal("Circular", Fixture.Parametr("Memory mode").ToString());
                // A text with no translation comes back unchanged.
                Assert.Equal("Nieznany tekst", Translate.Tr("Nieznany tekst"));

                Form oForm = new FormSave();
                Assert.Equal("Save to file", oForm.Text);
                Assert.Equal("Cancel", oForm.Controls.Find("buttonCancel", true)[0].Text);
                // The form was built in English, and this call rewrites its texts into the second
                // argument's language, Polish.
                Translate.TranslateControl(oForm, Translate.eLanguages.Polish, Translate.eLanguages.English);
                Assert.Equal("Zapisz do pliku", oForm.Text);
                Assert.Equal("Nagłówek", oForm.Controls.Find("groupBox1", true)[0].Text);

                Translate.eLang = Translate.eLanguages.Polish;
                Assert.Equal("Plik ", Translate.Tr("Plik "));
            }
            finally
            {
                Translate.eLang = Translate.eLanguages.Polish;
            }
        }
    }
}
