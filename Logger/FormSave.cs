/*
 * Lets the user export the log readings held in oFile to a PDF or a plain-text file, with an
 * optional header and footer. On load the options are read from
 * HKEY_CURRENT_USER\Software\LogSoft, and on close they are written back there. The file-type
 * radio buttons and the file-name checkboxes feed checkBox_CheckedChanged, which rebuilds the
 * proposed file name and records the chosen format in sNazwapliku and bWybranyPlikPdf.
 * buttonSave_Click reads those two fields, asks for a path and passes it to GeneratePdf or
 * GenerateTxt. Both writers build their text through GenerateHeader and GenerateFooter. oFile must
 * be assigned before the form loads, because loading the checkbox states already reads its name,
 * serial number and start time.
 */
using System;
using System.IO;
using System.Drawing;
using System.Security.Principal;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Microsoft.Win32;
using PdfSharpCore.Pdf;
using PdfSharpCore.Drawing;
using MigraDocCore.Rendering;
using PdfSharpCore;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;

namespace Logger
{
    /// <summary>
    /// Modeless and modal use are both possible; the form reads its data only from the public oFile
    /// field and its own controls.
    /// </summary>
    public class FormSave : Form
    {
        /// <summary>
        /// Upper limit on lines of custom header or footer text, enforced by RemoveLines whenever
        /// the text is saved or placed into an output file.
        /// </summary>
        private const int MAX_LINES = 4;
        public FormSave()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls it walks through already exist.
            Translate.TranslateControl(this, Translate.eLang, Translate.eLanguages.Polish);
        }

        private void FormSave_Load(object sender, EventArgs e)
        {
            // CreateSubKey opens the key or creates it on first run, so GetValue falls back to the
            // given defaults instead of failing on a missing key.
            using (RegistryKey RegKey = Registry.CurrentUser.CreateSubKey("Software\\LogSoft"))
            {
                // Booleans are stored as the strings "True"/"False", and Convert.ToBoolean parses
                // them regardless of case, so they match the lowercase defaults.
                radioButtonFilePdf.Checked = Convert.ToBoolean(RegKey.GetValue("FilePdf", "true"));
                radioButtonFileTxt.Checked = Convert.ToBoolean(RegKey.GetValue("Filetxt", "false"));
                checkBoxFileName.Checked = Convert.ToBoolean(RegKey.GetValue("FileName", "true"));
                checkBoxFileSerial.Checked = Convert.ToBoolean(RegKey.GetValue("FileSerial", "true"));
                checkBoxFileDate.Checked = Convert.ToBoolean(RegKey.GetValue("FileDate", "true"));
                checkBoxUserName.Checked = Convert.ToBoolean(RegKey.GetValue("UserName", "true"));


                checkBoxHeader.Checked = Convert.ToBoolean(RegKey.GetValue("bHeader", "true"));
                textBoxHeader.Text = (String)RegKey.GetValue("Header", "");
                checkBoxName.Checked = Convert.ToBoolean(RegKey.GetValue("Name", "true"));
                checkBoxSerial.Checked = Convert.ToBoolean(RegKey.GetValue("Serial", "true"));
                checkBoxDate.Checked = Convert.ToBoolean(RegKey.GetValue("Date", "true"));
                checkBoxPeriod.Checked = Convert.ToBoolean(RegKey.GetValue("Period", "true"));
                checkBoxSaveDate.Checked = Convert.ToBoolean(RegKey.GetValue("SaveDate", "true"));

                checkBoxFooter.Checked = Convert.ToBoolean(RegKey.GetValue("bFooter", "true"));
                textBoxFooter.Text = (String)RegKey.GetValue("Footer", "");
            }
            // Setting Checked above already fires the handler for changed boxes, but this explicit
            // call guarantees the file-name preview is built even when no value changed; sender
            // and e are unused there, so null is accepted.
            checkBox_CheckedChanged(null, null);
        }

        /// <summary>
        /// Runs on every close, whether after a save or a cancel, so the last option choices are
        /// always kept.
        /// </summary>
        private void FormSave_FormClosed(object sender, FormClosedEventArgs e)
        {
            // zapisz 
            using (RegistryKey RegKey = Registry.CurrentUser.CreateSubKey("Software\\LogSoft"))
            {
                RegKey.SetValue("FilePdf", radioButtonFilePdf.Checked.ToString(), RegistryValueKind.String);
                RegKey.SetValue("Filetxt", radioButtonFileTxt.Checked.ToString(), RegistryValueKind.String);
                RegKey.SetValue("FileName", checkBoxFileName.Checked.ToString(), RegistryValueKind.String);
                RegKey.SetValue("FileSerial", checkBoxFileSerial.Checked.ToString(), RegistryValueKind.String);
                RegKey.SetValue("FileDate", checkBoxFileDate.Checked.ToString(), RegistryValueKind.String);
                RegKey.SetValue("UserName", checkBoxUserName.Checked.ToString(), RegistryValueKind.String);

                RegKey.SetValue("bHeader", checkBoxHeader.Checked.ToString(), RegistryValueKind.String);
                // Truncating before SetValue means the stored header never holds more than
                // MAX_LINES lines.
                RemoveLines(textBoxHeader, MAX_LINES);
                RegKey.SetValue("Header", textBoxHeader.Text, RegistryValueKind.String);
                RegKey.SetValue("Name", checkBoxName.Checked.ToString(), RegistryValueKind.String);
                RegKey.SetValue("Serial", checkBoxSerial.Checked.ToString(), RegistryValueKind.String);
                RegKey.SetValue("Date", checkBoxDate.Checked.ToString(), RegistryValueKind.String);
                RegKey.SetValue("Period", checkBoxPeriod.Checked.ToString(), RegistryValueKind.String);
                RegKey.SetValue("SaveDate", checkBoxSaveDate.Checked.ToString(), RegistryValueKind.String);

                RegKey.SetValue("bFooter", checkBoxFooter.Checked.ToString(), RegistryValueKind.String);
                RemoveLines(textBoxFooter, MAX_LINES);
                RegKey.SetValue("Footer", textBoxFooter.Text, RegistryValueKind.String);
            }
        }

        /// <summary>
        /// Keeps only the first MaxLines lines and writes them back into the text box, so the user
        /// also sees the cut text; for example, six lines with MaxLines 4 leave lines one to four.
        /// Text at or under the limit is left untouched.
        /// </summary>
        private void RemoveLines(TextBox oTextBox, int MaxLines)
        {
            // usunmiecie wierszy jesli jest ich wiecej niz MaxLines
            List<string> lines = oTextBox.Lines.ToList<string>();
            if (lines.Count > MaxLines)
            {
                List<string> temp = lines.GetRange(0, MaxLines);
                oTextBox.Lines = temp.ToArray();
            }
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Shared handler for the three file-name checkboxes and both radio buttons. A radio switch
        /// raises it twice, once for each button, and both calls give the same result.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            sNazwapliku = "";
            // Each part gets a trailing space and the result is trimmed afterwards; for example,
            // name "L1" and serial "123" with the date unchecked give "L1 123 ", which trims to
            // "L1 123".
            if (checkBoxFileName.Checked) sNazwapliku = sNazwapliku + oFile.sLoggerName + " ";
            if (checkBoxFileSerial.Checked) sNazwapliku = sNazwapliku + oFile.sSerialNumber + " ";
            if (checkBoxFileDate.Checked) sNazwapliku += oFile.oStartDateTime.ToString("yyyy-MM-dd H.mm.ss");
            // With every part unchecked, the translated default word is used so the proposed name
            // is never just an extension.
            if (sNazwapliku == "") sNazwapliku = Tr("Plik");
            sNazwapliku = sNazwapliku.Trim();

            if (radioButtonFilePdf.Checked)
            {
                sNazwapliku += ".pdf";
                // This flag, not the radio button, is what buttonSave_Click reads to choose the
                // filter and the writer.
                bWybranyPlikPdf = true;
            }
            else
            {
                sNazwapliku += ".txt";
                bWybranyPlikPdf = false;
            }
            textBoxFilePath.Text = sNazwapliku;
        }

        /// <summary>
        /// Any exception from the dialog or from either writer ends up in the catch below, which
        /// shows an error message and leaves the form open.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.Title = Tr("Zapisz logi do pliku");
                if (bWybranyPlikPdf)
                    fileDialog.Filter = "pdf files (*.pdf)|*.pdf|All files (*.*)|*.*";
                else
                    fileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";

                fileDialog.RestoreDirectory = true;
                // The dialog proposes the name built by checkBox_CheckedChanged; the user can
                // still change it or the extension.
                fileDialog.FilterIndex = 0;
                fileDialog.FileName = sNazwapliku;

                // Cancelling the dialog returns without closing the form, so the user can adjust
                // the options and try again.
                if (fileDialog.ShowDialog() != DialogResult.OK) return;

                if (bWybranyPlikPdf) GeneratePdf(fileDialog.FileName);
                else GenerateTxt(fileDialog.FileName);
                // Reached only after the file was written without an exception.
                Close();
            }
            catch
            {
                MessageBox.Show(this, Tr("Próba zapisu do pliku nie powiodła się"), Tr("Wystąpił błąd!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds one tab-aligned line per checked item, ends each with CRLF, adds a blank line,
        /// then appends the custom text if its box is checked. Calling it also truncates
        /// textBoxHeader to MAX_LINES as a side effect.
        /// </summary>
        private string GenerateHeader()
        {
            string sHeader = "";
            if (checkBoxName.Checked) sHeader += Tr("Nazwa:") + "\t\t" + oFile.sLoggerName + "\r\n";
            if (checkBoxSerial.Checked) sHeader += Tr("Numer seryjny:") + "\t" + oFile.sSerialNumber + "\r\n";
            if (checkBoxDate.Checked) sHeader += Tr("Start:") + "\t\t"  + oFile.oStartDateTime.ToString() + "\t" + Tr("Stop:") + " \t" + oFile.oStopDateTime.ToString() + "\r\n";
            if (checkBoxPeriod.Checked) sHeader += Tr("Okres:") + "\t\t" + oFile.GetTimeSpan() + "\r\n";
            // The save time is taken at each call, so it reflects when the file is generated.
            if (checkBoxSaveDate.Checked) sHeader += Tr("Data zapisu:") + "\t" + DateTime.Now.ToString() + "\r\n";
            if (checkBoxUserName.Checked) sHeader += Tr("Użytkownik:") + "\t" + Environment.UserName + "\r\n";
            sHeader += "\r\n";
            RemoveLines(textBoxHeader, MAX_LINES);
            if (checkBoxHeader.Checked) sHeader += textBoxHeader.Text + "\r\n";
            return sHeader;
        }
        /// <summary>
        /// Returns the custom footer text, or an empty string when its checkbox is off; it ends
        /// with "\n" only, unlike the header's CRLF line endings.
        /// </summary>
        private string GenerateFooter()
        {
            string sHeader = "";
            RemoveLines(textBoxFooter, MAX_LINES);
            if (checkBoxFooter.Checked) sHeader += textBoxFooter.Text + "\n";
            return sHeader;
        }
        private void GenerateTxt(string sPath)
        {
            // This StreamWriter constructor overwrites any existing file at the path.
            StreamWriter file = new StreamWriter(sPath);
            try
            {
                // The header already ends with a line break, so WriteLine plus the empty WriteLine
                // leave blank lines between the header and the readings.
                file.WriteLine(GenerateHeader());
                file.WriteLine("");
                foreach (Log oLog in oFile.oLogs)
                {
                    // Each Log is written through WriteLine(object), so its own ToString decides
                    // the line format.
                    file.WriteLine(oLog);
                }
                file.WriteLine("");
                file.WriteLine(GenerateFooter());
            }
            finally
            {
                // The file is closed also when a write fails, so it is not left open and locked.
                file.Close();
            }
        }
        private void GeneratePdf(string sPath)
        {
            // The wait form is closed once the file has been written or the write has failed.
            FormWait formWait = new FormWait();
            formWait.StartPosition = FormStartPosition.Manual;
            // Centres the wait form over this form; for example, Left 100 and Width 650 with a
            // wait form 200 wide gives an X of 100 + 325 - 100 = 325.
            formWait.Location = new Point(Left + Width / 2 - formWait.Width / 2, Top + Height / 2 - formWait.Height / 2);
            formWait.Show(this);
            formWait.Refresh();
            // Both forms are repainted now, because the rendering below runs on the UI thread and
            // blocks painting until it finishes.
            this.Refresh();

            // tworzenie dokumentu
            Document document = new Document();
            Section section = document.AddSection();
            
            // tworzenie naglowka
            Paragraph paragraphH = section.Headers.Primary.AddParagraph();
            paragraphH.Format.Font.Name = "Fixedys";
            paragraphH.Format.Font.Size = 10;
            paragraphH.Format.Alignment = ParagraphAlignment.Left;
            paragraphH.Format.Borders.Bottom.Width = 0.8;
            paragraphH.Format.Borders.Distance = 3;
            paragraphH.AddText(GenerateHeader());

            // obliczanie odstępu wiersza po wierszu naglowka
            PdfSharpCore.Pdf.PdfDocument pdf = new PdfSharpCore.Pdf.PdfDocument();
            PdfSharpCore.Pdf.PdfPage oPage = pdf.AddPage();
            PdfSharpCore.Drawing.XGraphics gfx = PdfSharpCore.Drawing.XGraphics.FromPdfPage(oPage);
            gfx.MUH = PdfSharpCore.Pdf.PdfFontEncoding.Unicode;
            PdfSharpCore.Drawing.XSize size = gfx.MeasureString(GenerateHeader(),
                new XFont("Arial", XUnit.FromPoint(10)),
                XStringFormats.TopLeft);
            // The header lives inside the top margin, so the margin grows with the measured header
            // height plus a fixed 52 points; a header measuring 60 points gives a margin of 112.
            section.PageSetup.TopMargin = size.Height + 52; // dostosowanie marginesu gornego do wielkosci naglowka

            // wstawianie logów do tabelki
            Table table = section.AddTable();
            table.Borders.Width = 0.4;
            table.Borders.Color = MigraDocCore.DocumentObjectModel.Colors.Gray;
            table.Format.Font.Size = 8;
            // The three columns below total 250 points and are shifted 3 cm from the left margin.
            table.Rows.LeftIndent = MigraDocCore.DocumentObjectModel.Unit.FromCentimeter(3);
            
            // kolumny
            Column column = table.AddColumn(MigraDocCore.DocumentObjectModel.Unit.FromPoint(50));
            column.Format.Alignment = ParagraphAlignment.Center;
            column = table.AddColumn(MigraDocCore.DocumentObjectModel.Unit.FromPoint(120));
            column.Format.Alignment = ParagraphAlignment.Center;
            column = table.AddColumn(MigraDocCore.DocumentObjectModel.Unit.FromPoint(80));
            column.Format.Alignment = ParagraphAlignment.Center;
            
            // pierwszy wiersz
            Row row = table.AddRow();
            // HeadingFormat makes MigraDoc repeat this row at the top of each page the table
            // spans.
            row.HeadingFormat = true;
            row.Shading.Color = MigraDocCore.DocumentObjectModel.Colors.LightGray;
            row.BottomPadding = 3;
            row.TopPadding = 3;
            
            Cell cell = row.Cells[0];
            cell.AddParagraph("Lp.");
            cell = row.Cells[1];
            cell.AddParagraph(Tr("Data"));
            cell = row.Cells[2];
            cell.AddParagraph(Tr("Temperatura"));
            
            // wstawienie logów do tabelki wiersz po wierszu
            int iCount = 1;
            foreach (Log oLog in oFile.oLogs)
            {
                row = table.AddRow();
                cell = row.Cells[0];
                // The number column shows the log's own iCount field, not the loop counter below.
                cell.AddParagraph(oLog.iCount.ToString());
                cell = row.Cells[1];
                cell.AddParagraph(oLog.oDateTime.ToString());
                cell = row.Cells[2];
                cell.AddParagraph(String.Format("{0:0.00}", oLog.fSensor0));
                
                // Post-increment means the first data row tests 1 and stays white, the second
                // tests 2 and is shaded, so every even data row is shaded.
                if(iCount++ % 2 == 0) row.Shading.Color = MigraDocCore.DocumentObjectModel.Colors.WhiteSmoke;
            }

            // stopka
            Paragraph paragraphF = section.Footers.Primary.AddParagraph();
            paragraphF.Format.Alignment = ParagraphAlignment.Left;
            paragraphF.Format.Borders.Top.Width = 0.8; paragraphF.Format.Borders.Top.Color = MigraDocCore.DocumentObjectModel.Colors.Blue;
            paragraphF.Format.Borders.Distance = 3;
            paragraphF.Format.Font.Size = 9;
            paragraphF.AddText(GenerateFooter());
            // After the footer text come 60 spaces and a page counter that renders as, for
            // example, "Strona 2/5" after translation.
            paragraphF.AddSpace(60);
            paragraphF.AddText(Tr("Strona"));
            paragraphF.AddSpace(1); paragraphF.AddPageField();
            paragraphF.AddText("/"); paragraphF.AddNumPagesField();

            // obliczanie odstępu wiersza po wierszu stopki
            size = gfx.MeasureString(GenerateFooter(),
                new XFont("Arial", XUnit.FromPoint(10)),
                XStringFormats.TopLeft);
            // Same approach as the top margin: measured footer height plus a fixed 59 points.
            section.PageSetup.BottomMargin = size.Height + 59; // dostosowanie marginesu dolnego do wielkosci stopki

            // zapis pliku
            PdfDocumentRenderer renderer = new PdfDocumentRenderer(false);
            renderer.Document = document;
            try
            {
                // Rendering lays out all pages and fills the page and page-count fields; only then
                // can the PDF be saved.
                renderer.RenderDocument();
                renderer.PdfDocument.Save(sPath);
            }
            finally
            {
                // Closes the wait form even when rendering or saving throws; the exception then
                // reaches the catch in buttonSave_Click.
                formWait.Close();
            }
        }
        public void DrawTable()
        {
            PdfSharpCore.Pdf.PdfDocument pdfDoc = new PdfSharpCore.Pdf.PdfDocument();
            pdfDoc.PageLayout = PdfSharpCore.Pdf.PdfPageLayout.SinglePage;
            pdfDoc.PageMode = PdfSharpCore.Pdf.PdfPageMode.UseOutlines;
            PdfSharpCore.Pdf.PdfPage page = pdfDoc.AddPage();
            page.Orientation = PdfSharpCore.PageOrientation.Portrait;
            page.Size = PdfSharpCore.PageSize.A4;
            page.TrimMargins.Top = 10;
            page.TrimMargins.Bottom = 10;
            page.TrimMargins.Right = 20;
            page.TrimMargins.Left = 20;

            PdfSharpCore.Drawing.XGraphics gfx = PdfSharpCore.Drawing.XGraphics.FromPdfPage(page);
            // xfont fonts for mergin
            PdfSharpCore.Drawing.XFont fontTime = new PdfSharpCore.Drawing.XFont("Arial", 16, PdfSharpCore.Drawing.XFontStyle.Bold);
            PdfSharpCore.Drawing.XFont fontDate = new PdfSharpCore.Drawing.XFont("Arial", 10, PdfSharpCore.Drawing.XFontStyle.Regular);

            gfx.DrawLine(new XPen(XColors.Gray, 0.5), 0, 0, page.Width, 0);
            
            int iX = 40;
            int iY = 80;
            int iCount = 0;
            foreach (Log oLog in oFile.oLogs)
            {
                DrawRow(iX, iY, 15, oLog, gfx);
                iY += 15;
                iCount++;
                if (iCount > 40)
                {
                    break;
                }
            }
            pdfDoc.Save("Test.pdf");
            pdfDoc.Close();
        }

        public static void DrawRow(int iX, int iY, int iCellHeight, Log oLog, PdfSharpCore.Drawing.XGraphics gfx)
        {
            PdfSharpCore.Drawing.XPen pen = new PdfSharpCore.Drawing.XPen(PdfSharpCore.Drawing.XColors.Gray, 0.5);
            PdfSharpCore.Drawing.XFont fontTableContent = new PdfSharpCore.Drawing.XFont("Arial", 11, PdfSharpCore.Drawing.XFontStyle.Regular);
            // generate rects for cells
            PdfSharpCore.Drawing.XRect rect1 = new PdfSharpCore.Drawing.XRect(iX, iY, 50, iCellHeight);
            PdfSharpCore.Drawing.XRect rect2 = new PdfSharpCore.Drawing.XRect(rect1.Right, iY, 130, iCellHeight);
            PdfSharpCore.Drawing.XRect rect3 = new PdfSharpCore.Drawing.XRect(rect2.Right, iY, 50, iCellHeight);
            // draw rects
            gfx.DrawRectangle(pen, PdfSharpCore.Drawing.XBrushes.White, rect1);
            gfx.DrawRectangle(pen, PdfSharpCore.Drawing.XBrushes.White, rect2);

            gfx.DrawString(oLog.oDateTime.ToString(), fontTableContent, PdfSharpCore.Drawing.XBrushes.Black, rect2, PdfSharpCore.Drawing.XStringFormats.Center);
            gfx.DrawRectangle(pen, PdfSharpCore.Drawing.XBrushes.White, rect3);
            gfx.DrawString(String.Format("{0:0.00}", oLog.fSensor0), fontTableContent, PdfSharpCore.Drawing.XBrushes.Black, rect3, PdfSharpCore.Drawing.XStringFormats.Center);
        }
        #region Zmienne

        /// <summary>
        /// Source of the logger name, serial number, start and stop times, period and log list. It
        /// must be set by the caller before the form loads.
        /// </summary>
        public File oFile;
        public MainForm oMainForm;
        /// <summary>
        /// Proposed file name including extension, rebuilt by checkBox_CheckedChanged and read by
        /// buttonSave_Click.
        /// </summary>
        string sNazwapliku;
        /// <summary>
        /// True when PDF is the chosen format; it is set together with sNazwapliku.
        /// </summary>
        bool bWybranyPlikPdf;
        
        #endregion

        private string Tr(string sTekst)
        {
            // Routes every user-visible string through the shared Translate class.
            return Translate.Tr(sTekst);
        }

        /// <summary>
        /// The button's DialogResult of Cancel, set in the designer, is what closes the form when
        /// it is shown modally; FormClosed still saves the settings afterwards.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {

        }

        #region Kod wygenerowany przez projektanta

        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; base.Dispose is called
            // in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta - nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxHeader = new System.Windows.Forms.CheckBox();
            this.checkBoxSerial = new System.Windows.Forms.CheckBox();
            this.textBoxHeader = new System.Windows.Forms.TextBox();
            this.checkBoxSaveDate = new System.Windows.Forms.CheckBox();
            this.checkBoxPeriod = new System.Windows.Forms.CheckBox();
            this.checkBoxDate = new System.Windows.Forms.CheckBox();
            this.checkBoxName = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxFooter = new System.Windows.Forms.CheckBox();
            this.textBoxFooter = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBoxUserName = new System.Windows.Forms.CheckBox();
            this.checkBoxFileDate = new System.Windows.Forms.CheckBox();
            this.checkBoxFileSerial = new System.Windows.Forms.CheckBox();
            this.radioButtonFileTxt = new System.Windows.Forms.RadioButton();
            this.radioButtonFilePdf = new System.Windows.Forms.RadioButton();
            this.checkBoxFileName = new System.Windows.Forms.CheckBox();
            this.textBoxFilePath = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox1.Controls.Add(this.checkBoxHeader);
            this.groupBox1.Controls.Add(this.checkBoxSerial);
            this.groupBox1.Controls.Add(this.textBoxHeader);
            this.groupBox1.Controls.Add(this.checkBoxSaveDate);
            this.groupBox1.Controls.Add(this.checkBoxPeriod);
            this.groupBox1.Controls.Add(this.checkBoxDate);
            this.groupBox1.Controls.Add(this.checkBoxName);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(12, 163);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(626, 154);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Nagłówek";
            // 
            // checkBoxHeader
            // 
            this.checkBoxHeader.AutoSize = true;
            this.checkBoxHeader.Location = new System.Drawing.Point(20, 65);
            this.checkBoxHeader.Name = "checkBoxHeader";
            this.checkBoxHeader.Size = new System.Drawing.Size(15, 14);
            this.checkBoxHeader.TabIndex = 8;
            this.checkBoxHeader.UseVisualStyleBackColor = true;
            // 
            // checkBoxSerial
            // 
            this.checkBoxSerial.AutoSize = true;
            this.checkBoxSerial.Location = new System.Drawing.Point(94, 29);
            this.checkBoxSerial.Name = "checkBoxSerial";
            this.checkBoxSerial.Size = new System.Drawing.Size(104, 19);
            this.checkBoxSerial.TabIndex = 7;
            this.checkBoxSerial.Text = "Numer seryjny";
            this.checkBoxSerial.UseVisualStyleBackColor = true;
            // 
            // textBoxHeader
            // 
            this.textBoxHeader.Location = new System.Drawing.Point(47, 65);
            this.textBoxHeader.MaxLength = 32000;
            this.textBoxHeader.Multiline = true;
            this.textBoxHeader.Name = "textBoxHeader";
            this.textBoxHeader.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxHeader.Size = new System.Drawing.Size(563, 70);
            this.textBoxHeader.TabIndex = 5;
            this.textBoxHeader.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // checkBoxSaveDate
            // 
            this.checkBoxSaveDate.AutoSize = true;
            this.checkBoxSaveDate.Location = new System.Drawing.Point(450, 29);
            this.checkBoxSaveDate.Name = "checkBoxSaveDate";
            this.checkBoxSaveDate.Size = new System.Drawing.Size(144, 19);
            this.checkBoxSaveDate.TabIndex = 4;
            this.checkBoxSaveDate.Text = "Data utworzenia pliku";
            this.checkBoxSaveDate.UseVisualStyleBackColor = true;
            // 
            // checkBoxPeriod
            // 
            this.checkBoxPeriod.AutoSize = true;
            this.checkBoxPeriod.Location = new System.Drawing.Point(324, 29);
            this.checkBoxPeriod.Name = "checkBoxPeriod";
            this.checkBoxPeriod.Size = new System.Drawing.Size(114, 19);
            this.checkBoxPeriod.TabIndex = 3;
            this.checkBoxPeriod.Text = "Częstość zapisu";
            this.checkBoxPeriod.UseVisualStyleBackColor = true;
            // 
            // checkBoxDate
            // 
            this.checkBoxDate.AutoSize = true;
            this.checkBoxDate.Location = new System.Drawing.Point(206, 29);
            this.checkBoxDate.Name = "checkBoxDate";
            this.checkBoxDate.Size = new System.Drawing.Size(110, 19);
            this.checkBoxDate.TabIndex = 1;
            this.checkBoxDate.Text = "Daty logowania";
            this.checkBoxDate.UseVisualStyleBackColor = true;
            // 
            // checkBoxName
            // 
            this.checkBoxName.AutoSize = true;
            this.checkBoxName.Location = new System.Drawing.Point(20, 29);
            this.checkBoxName.Name = "checkBoxName";
            this.checkBoxName.Size = new System.Drawing.Size(67, 19);
            this.checkBoxName.TabIndex = 0;
            this.checkBoxName.Text = "Nazwa ";
            this.checkBoxName.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox2.Controls.Add(this.checkBoxFooter);
            this.groupBox2.Controls.Add(this.textBoxFooter);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox2.Location = new System.Drawing.Point(12, 323);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(626, 116);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Stopka";
            // 
            // checkBoxFooter
            // 
            this.checkBoxFooter.AutoSize = true;
            this.checkBoxFooter.Location = new System.Drawing.Point(20, 33);
            this.checkBoxFooter.Name = "checkBoxFooter";
            this.checkBoxFooter.Size = new System.Drawing.Size(15, 14);
            this.checkBoxFooter.TabIndex = 9;
            this.checkBoxFooter.UseVisualStyleBackColor = true;
            // 
            // textBoxFooter
            // 
            this.textBoxFooter.Location = new System.Drawing.Point(47, 29);
            this.textBoxFooter.Multiline = true;
            this.textBoxFooter.Name = "textBoxFooter";
            this.textBoxFooter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxFooter.Size = new System.Drawing.Size(563, 70);
            this.textBoxFooter.TabIndex = 5;
            this.textBoxFooter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(563, 463);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 3;
            this.buttonSave.Text = "Zapisz";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(462, 463);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Anuluj";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox3.Controls.Add(this.checkBoxUserName);
            this.groupBox3.Controls.Add(this.checkBoxFileDate);
            this.groupBox3.Controls.Add(this.checkBoxFileSerial);
            this.groupBox3.Controls.Add(this.radioButtonFileTxt);
            this.groupBox3.Controls.Add(this.radioButtonFilePdf);
            this.groupBox3.Controls.Add(this.checkBoxFileName);
            this.groupBox3.Controls.Add(this.textBoxFilePath);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(626, 131);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Nazwa pliku";
            // 
            // checkBoxUserName
            // 
            this.checkBoxUserName.AutoSize = true;
            this.checkBoxUserName.Location = new System.Drawing.Point(20, 101);
            this.checkBoxUserName.Name = "checkBoxUserName";
            this.checkBoxUserName.Size = new System.Drawing.Size(87, 19);
            this.checkBoxUserName.TabIndex = 8;
            this.checkBoxUserName.Text = "Użytkownik";
            this.checkBoxUserName.UseVisualStyleBackColor = true;
            // 
            // checkBoxFileDate
            // 
            this.checkBoxFileDate.AutoSize = true;
            this.checkBoxFileDate.Location = new System.Drawing.Point(206, 77);
            this.checkBoxFileDate.Name = "checkBoxFileDate";
            this.checkBoxFileDate.Size = new System.Drawing.Size(181, 19);
            this.checkBoxFileDate.TabIndex = 7;
            this.checkBoxFileDate.Text = "Data rozpoczęcia logowania";
            this.checkBoxFileDate.UseVisualStyleBackColor = true;
            this.checkBoxFileDate.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxFileSerial
            // 
            this.checkBoxFileSerial.AutoSize = true;
            this.checkBoxFileSerial.Location = new System.Drawing.Point(94, 76);
            this.checkBoxFileSerial.Name = "checkBoxFileSerial";
            this.checkBoxFileSerial.Size = new System.Drawing.Size(104, 19);
            this.checkBoxFileSerial.TabIndex = 6;
            this.checkBoxFileSerial.Text = "Numer seryjny";
            this.checkBoxFileSerial.UseVisualStyleBackColor = true;
            this.checkBoxFileSerial.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // radioButtonFileTxt
            // 
            this.radioButtonFileTxt.AutoSize = true;
            this.radioButtonFileTxt.Location = new System.Drawing.Point(551, 77);
            this.radioButtonFileTxt.Name = "radioButtonFileTxt";
            this.radioButtonFileTxt.Size = new System.Drawing.Size(37, 19);
            this.radioButtonFileTxt.TabIndex = 5;
            this.radioButtonFileTxt.Text = "txt";
            this.radioButtonFileTxt.UseVisualStyleBackColor = true;
            this.radioButtonFileTxt.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // radioButtonFilePdf
            // 
            this.radioButtonFilePdf.AutoSize = true;
            this.radioButtonFilePdf.Location = new System.Drawing.Point(483, 77);
            this.radioButtonFilePdf.Name = "radioButtonFilePdf";
            this.radioButtonFilePdf.Size = new System.Drawing.Size(42, 19);
            this.radioButtonFilePdf.TabIndex = 4;
            this.radioButtonFilePdf.Text = "pdf";
            this.radioButtonFilePdf.UseVisualStyleBackColor = true;
            this.radioButtonFilePdf.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxFileName
            // 
            this.checkBoxFileName.AutoSize = true;
            this.checkBoxFileName.Location = new System.Drawing.Point(20, 76);
            this.checkBoxFileName.Name = "checkBoxFileName";
            this.checkBoxFileName.Size = new System.Drawing.Size(64, 19);
            this.checkBoxFileName.TabIndex = 3;
            this.checkBoxFileName.Text = "Nazwa";
            this.checkBoxFileName.UseVisualStyleBackColor = true;
            this.checkBoxFileName.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // textBoxFilePath
            // 
            this.textBoxFilePath.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBoxFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxFilePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBoxFilePath.Location = new System.Drawing.Point(47, 33);
            this.textBoxFilePath.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxFilePath.Name = "textBoxFilePath";
            this.textBoxFilePath.ReadOnly = true;
            this.textBoxFilePath.Size = new System.Drawing.Size(563, 21);
            this.textBoxFilePath.TabIndex = 2;
            // 
            // FormSave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(650, 502);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSave";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zapisz do pliku";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSave_FormClosed);
            this.Load += new System.EventHandler(this.FormSave_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// From top to bottom the form shows groupBox3 with the file-name options, groupBox1 with
        /// the header options and groupBox2 with the footer options.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxHeader;
        private System.Windows.Forms.CheckBox checkBoxSaveDate;
        private System.Windows.Forms.CheckBox checkBoxPeriod;
        private System.Windows.Forms.CheckBox checkBoxDate;
        private System.Windows.Forms.CheckBox checkBoxName;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxFooter;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBoxFilePath;
        private System.Windows.Forms.CheckBox checkBoxSerial;
        private System.Windows.Forms.CheckBox checkBoxFileSerial;
        private System.Windows.Forms.RadioButton radioButtonFileTxt;
        private System.Windows.Forms.RadioButton radioButtonFilePdf;
        private System.Windows.Forms.CheckBox checkBoxFileName;
        private System.Windows.Forms.CheckBox checkBoxFileDate;
        /// <summary>
        /// This box and checkBoxFooter have no caption; each sits beside the text box whose custom
        /// text it enables.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxHeader;
        private System.Windows.Forms.CheckBox checkBoxFooter;
        private System.Windows.Forms.CheckBox checkBoxUserName;


        #endregion
    }
}
