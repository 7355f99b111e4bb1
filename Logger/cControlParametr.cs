using System;
using System.Drawing;
using System.Windows.Forms;

namespace Logger
{
    /// <summary>
    /// One row of the settings area: the name, the value of its parameter and the edit button. A
    /// group row only marks its path and has no controls.
    /// </summary>
    public class cControlParametr
    {
        public string sName;
        public string sPath = "";
        public cParametr oParametr;
        public Button oButton;
        public bool bSizeable;
        private Label oLabel;
        private TextBox oTextBox;

        public cControlParametr(string sName)
        {
            this.sName = sName;
        }

        /// <summary>
        /// oInner receives the panel inside the group box, where the group's rows go one under
        /// another.
        /// </summary>
        static public Control CreateGroupBox(string sName, ref Control oInner)
        {
            GroupBox oGroupBox = new GroupBox();
            oGroupBox.Text = sName;
            oGroupBox.AutoSize = true;
            oGroupBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            FlowLayoutPanel oPanel = new FlowLayoutPanel();
            oPanel.FlowDirection = FlowDirection.TopDown;
            oPanel.WrapContents = false;
            oPanel.AutoSize = true;
            oPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            oPanel.Location = new Point(3, 16);
            oGroupBox.Controls.Add(oPanel);

            oInner = oPanel;
            return oGroupBox;
        }

        public void CreateControl(string sName)
        {
            oLabel = new Label();
            oLabel.Text = sName;
            oLabel.Location = new Point(0, 4);
            oLabel.Size = new Size(200, 20);

            oTextBox = new TextBox();
            oTextBox.ReadOnly = true;
            oTextBox.Location = new Point(200, 2);
            oTextBox.Size = new Size(240, 20);
        }

        public void CreateButton()
        {
            oButton = new Button();
            oButton.Text = Translate.Tr("Zmień");
            oButton.Location = new Point(445, 0);
            oButton.Size = new Size(70, 24);
        }

        public void Add(Control oControl)
        {
            Panel oRow = new Panel();
            oRow.Size = new Size(520, 26);
            oRow.MinimumSize = oRow.Size;
            oRow.Controls.Add(oLabel);
            oRow.Controls.Add(oTextBox);
            if (oButton != null) oRow.Controls.Add(oButton);
            if (bSizeable)
            {
                // The row takes the width of its column and the value box takes what the row gains.
                oRow.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                oTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                if (oButton != null) oButton.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            }
            oControl.Controls.Add(oRow);
        }

        public void button_Click(object sender, EventArgs e)
        {
            oParametr.button_Click(sender, e);
            oTextBox.Text = oParametr.ToString();
        }

        public void Refresh(bool bEnable)
        {
            if (oParametr == null) return;
            oTextBox.Text = oParametr.ToString();
            if (oButton != null) oButton.Enabled = bEnable && !oParametr.bLocked;
        }
    }
}
