/*
 * Main window that registers itself with GM and, each time data is read, builds or refreshes one
 * settings tab per named top-level node, then binds parameters and refreshes every row. Loading a
 * configuration feeds cDataManager and, if that succeeds, GM.DataRead, which calls back into
 * DataRead. Loading recordings hands the file text to Logi, which fills the file list, info box
 * and data list given to it at start. Saving opens FormSave for the file chosen in the list.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Logger
{
    /// <summary>
    /// Main window: the logger's settings, one tab per top-level group, and the recordings read
    /// from it.
    /// </summary>
    public class MainForm : Form, IData
    {
        /// <summary>
        /// Paths of the rows kept in Global after each read, found with cDataManager.FindControl.
        /// </summary>
        private const string sPathLoggerName = "Settings/Logger name";
        private const string sPathSerialNumber = "Information/Serial number";

        public MainForm()
        {
            InitializeComponent();
            Translate.TranslateControl(this, Translate.eLang, Translate.eLanguages.Polish);
            Logi.Init(listBoxFiles, textBoxInfo, listBoxData);
            // Registering makes this window receive DataRead when GM reports new data.
            GM.AddObject(this);
        }

        public void DataRead()
        {
            // cDataManager.Parse runs first, since the units and commands are read from its
            // oXmlDocument.
            cDataManager.Parse();
            cUnits.Parse(cDataManager.oXmlDocument);
            cCommands.Parse(cDataManager.oXmlDocument);

            foreach (XmlNode oNode in cDataManager.oXmlDocument.SelectNodes("//tploggerdata/node"))
            {
                XmlAttribute oAttribName = oNode.Attributes["name"];
                // Nodes without a name attribute get no tab.
                if (oAttribName == null) continue;
                string sGroup = oAttribName.InnerText;

                // A group loaded before keeps its page; cDataManager refreshes its rows in place.
                TabPage oPage = tabControlSettings.TabPages[sGroup];
                if (oPage == null)
                {
                    oPage = new TabPage(sGroup);
                    // Pages are looked up by key, which is their Name, so the name must equal the
                    // group for a later read to find this page.
                    oPage.Name = sGroup;
                    FlowLayoutPanel oPanel = new FlowLayoutPanel();
                    oPanel.FlowDirection = FlowDirection.TopDown;
                    oPanel.WrapContents = false;
                    oPanel.AutoScroll = true;
                    oPanel.Dock = DockStyle.Fill;
                    oPage.Controls.Add(oPanel);
                    tabControlSettings.TabPages.Add(oPage);
                }
                // Rows go into the page's first control, the panel added above.
                cDataManager.CreateControl_Group(oPage.Controls[0], sGroup);
            }

            // Parameters are bound to rows only after every group has its rows, and the rows are
            // then refreshed with editing enabled.
            cDataManager.AssignParameters();
            cDataManager.RefreshControls(true);

            Global.oLoggerName = cDataManager.FindControl(sPathLoggerName);
            Global.oSerialNumber = cDataManager.FindControl(sPathSerialNumber);
        }

        /// <summary>
        /// Asks for an XML file and gives its text; null when the dialog is cancelled.
        /// </summary>
        private string ReadXmlFile(string sTitle)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = sTitle;
            fileDialog.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            if (fileDialog.ShowDialog(this) != DialogResult.OK) return null;
            return System.IO.File.ReadAllText(fileDialog.FileName);
        }

        private void buttonLoadConfig_Click(object sender, EventArgs e)
        {
            string sResponse = ReadXmlFile(buttonLoadConfig.Text);
            if (sResponse == null) return;
            if (!cDataManager.LoadData(sResponse)) return;
            GM.DataRead();
        }

        private void buttonLoadLogs_Click(object sender, EventArgs e)
        {
            Logi.LoadData(ReadXmlFile(buttonLoadLogs.Text));
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The list index is used as the index into Logi.oFiles, so both must keep the same
            // order; nothing happens with no file chosen.
            if (listBoxFiles.SelectedIndex == -1) return;
            FormSave oForm = new FormSave();
            oForm.oFile = Logi.oFiles[listBoxFiles.SelectedIndex];
            oForm.oMainForm = this;
            oForm.ShowDialog(this);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        private void InitializeComponent()
        {
            this.buttonLoadConfig = new System.Windows.Forms.Button();
            this.buttonLoadLogs = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.listBoxFiles = new System.Windows.Forms.ListBox();
            this.textBoxInfo = new System.Windows.Forms.TextBox();
            this.listBoxData = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // buttonLoadConfig
            // 
            this.buttonLoadConfig.Location = new System.Drawing.Point(12, 12);
            this.buttonLoadConfig.Name = "buttonLoadConfig";
            this.buttonLoadConfig.Size = new System.Drawing.Size(160, 25);
            this.buttonLoadConfig.TabIndex = 0;
            this.buttonLoadConfig.Text = "Wczytaj konfigurację";
            this.buttonLoadConfig.UseVisualStyleBackColor = true;
            this.buttonLoadConfig.Click += new System.EventHandler(this.buttonLoadConfig_Click);
            // 
            // buttonLoadLogs
            // 
            this.buttonLoadLogs.Location = new System.Drawing.Point(640, 12);
            this.buttonLoadLogs.Name = "buttonLoadLogs";
            this.buttonLoadLogs.Size = new System.Drawing.Size(160, 25);
            this.buttonLoadLogs.TabIndex = 2;
            this.buttonLoadLogs.Text = "Wczytaj odczyty";
            this.buttonLoadLogs.UseVisualStyleBackColor = true;
            this.buttonLoadLogs.Click += new System.EventHandler(this.buttonLoadLogs_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(808, 12);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(100, 25);
            this.buttonSave.TabIndex = 3;
            this.buttonSave.Text = "Zapisz";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.tabControlSettings.Location = new System.Drawing.Point(12, 45);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.Size = new System.Drawing.Size(615, 560);
            this.tabControlSettings.TabIndex = 1;
            // 
            // listBoxFiles
            // 
            this.listBoxFiles.Location = new System.Drawing.Point(640, 45);
            this.listBoxFiles.Name = "listBoxFiles";
            this.listBoxFiles.Size = new System.Drawing.Size(380, 120);
            this.listBoxFiles.TabIndex = 4;
            // 
            // textBoxInfo
            // 
            this.textBoxInfo.Location = new System.Drawing.Point(640, 172);
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.ReadOnly = true;
            this.textBoxInfo.Size = new System.Drawing.Size(380, 40);
            this.textBoxInfo.TabIndex = 5;
            // 
            // listBoxData
            // 
            this.listBoxData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left));
            this.listBoxData.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 8.25F);
            this.listBoxData.Location = new System.Drawing.Point(640, 220);
            this.listBoxData.Name = "listBoxData";
            this.listBoxData.Size = new System.Drawing.Size(380, 385);
            this.listBoxData.TabIndex = 6;
            // 
            // MainForm
            // 
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1032, 617);
            this.Controls.Add(this.buttonLoadConfig);
            this.Controls.Add(this.tabControlSettings);
            this.Controls.Add(this.buttonLoadLogs);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.listBoxFiles);
            this.Controls.Add(this.textBoxInfo);
            this.Controls.Add(this.listBoxData);
            this.Name = "MainForm";
            this.Text = "Logger";
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Button buttonLoadConfig;
        private System.Windows.Forms.Button buttonLoadLogs;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.TabControl tabControlSettings;
        private System.Windows.Forms.ListBox listBoxFiles;
        private System.Windows.Forms.TextBox textBoxInfo;
        private System.Windows.Forms.ListBox listBoxData;
    }
}
