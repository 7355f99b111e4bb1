/*
 * Translates interface texts between Polish and English through one table of Polish keys and
 * English values. The target language is fixed at start from the user's UI culture, and Tr with
 * one argument translates from Polish into it. TranslateControl applies the same lookup to a
 * control and all its descendants, so a form translated in its constructor leaves texts set
 * afterwards for their callers to pass through Tr.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace Logger
{
    /// <summary>
    /// Polish is the language the texts are written in; the table gives their English texts.
    /// </summary>
    public static class Translate
    {
        public enum eLanguages { Polish, English }

        /// <summary>
        /// Any UI culture whose two-letter code is "pl" gives Polish; every other culture gives
        /// English.
        /// </summary>
        static public eLanguages eLang = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "pl" ? eLanguages.Polish : eLanguages.English;

        static private Dictionary<string, string> oTable = new Dictionary<string, string>
        {
            { "Plik", "File" },
            { "Okres:", "Period:" },
            { "Liczba rekordów:", "Number of records:" },
            { "Tak", "Yes" },
            { "Nie", "No" },
            { "Zakończ logowanie", "Single run" },
            { "Nadpisuj", "Circular" },
            { "Nieaktywne", "Inactive" },
            { "Zawsze aktywne", "Always active" },
            { "Aktywne podczas logowania", "Active when logging" },
            { "Zapisz logi do pliku", "Save logs to file" },
            { "Próba zapisu do pliku nie powiodła się", "Saving to the file failed" },
            { "Wystąpił błąd!", "An error occurred!" },
            { "Nie udało się wczytać odczytów", "Loading the recordings failed" },
            { "Nie udało się wczytać konfiguracji", "Loading the configuration failed" },
            { "Nazwa:", "Name:" },
            { "Numer seryjny:", "Serial number:" },
            { "Data zapisu:", "Save date:" },
            { "Użytkownik:", "User:" },
            { "Data", "Date" },
            { "Temperatura", "Temperature" },
            { "Strona", "Page" },
            { "Nagłówek", "Header" },
            { "Numer seryjny", "Serial number" },
            { "Data utworzenia pliku", "File creation date" },
            { "Częstość zapisu", "Logging interval" },
            { "Daty logowania", "Logging dates" },
            { "Nazwa", "Name" },
            { "Stopka", "Footer" },
            { "Zapisz", "Save" },
            { "Anuluj", "Cancel" },
            { "Nazwa pliku", "File name" },
            { "Użytkownik", "User" },
            { "Data rozpoczęcia logowania", "Logging start date" },
            { "Zapisz do pliku", "Save to file" },
            { "Proszę czekać...", "Please wait..." },
            { "Wczytaj konfigurację", "Load configuration" },
            { "Wczytaj odczyty", "Load recordings" },
            { "Zmień", "Change" },
            { "Zmiana ustawienia", "Change setting" },
        };

        static public string Tr(string sText)
        {
            return Tr(sText, eLang, eLanguages.Polish);
        }

        /// <summary>
        /// Spaces around the text are kept, so "Plik " becomes "File ". A text with no entry stays
        /// as it is.
        /// </summary>
        static public string Tr(string sText, eLanguages eTo, eLanguages eFrom)
        {
            // Nothing to do for null or when both languages match, which is the case for every
            // Polish user.
            if (sText == null || eTo == eFrom) return sText;
            string sKey = sText.Trim();
            // A text of only spaces is returned unchanged.
            if (sKey == "") return sText;
            // The table is searched in order, comparing against the key side for Polish and the
            // value side for English, and the first match wins.
            foreach (KeyValuePair<string, string> oPair in oTable)
            {
                string sFrom = eFrom == eLanguages.Polish ? oPair.Key : oPair.Value;
                string sTo = eFrom == eLanguages.Polish ? oPair.Value : oPair.Key;
                // Replace acts on the untrimmed text, which is how the surrounding spaces survive.
                if (sFrom == sKey) return sText.Replace(sKey, sTo);
            }
            return sText;
        }

        static public void TranslateControl(Control oControl, eLanguages eTo, eLanguages eFrom)
        {
            oControl.Text = Tr(oControl.Text, eTo, eFrom);
            // Children are walked depth first; controls added after this call are not reached.
            foreach (Control oChild in oControl.Controls)
            {
                TranslateControl(oChild, eTo, eFrom);
            }
        }
    }
}
