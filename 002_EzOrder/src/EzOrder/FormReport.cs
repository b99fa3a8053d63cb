/*
 * Displays report text files in read-only tabs and prints the selected one. The caller sets the
 * three paths, bLoadUTF8File and m_ptMainTab before showing the form. Load adds a tab only for
 * each path that is non-empty and names an existing file, storing the path in the tab's Tag. Print
 * hands that Tag to the main tab, so what gets printed is the file on disk, not the text shown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Shows up to three report text files, one tab each (titled by the file's first line); Print
    /// sends the shown file to the receipt printer through the main tab's vPrintingFile.
    /// </summary>
    public class FormReport : Form
    {
        public FormMainTab m_ptMainTab;
        public string m_strRptFile1;
        public string m_strRptFile2;
        public string m_strRptFile3;
        public bool bLoadUTF8File;

        private TabControl tabControlReport;
        private Button buttonPrint;
        private Button buttonClose;

        public FormReport()
        {
            tabControlReport = new TabControl();
            buttonPrint = new Button();
            buttonClose = new Button();

            tabControlReport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControlReport.Location = new Point(12, 12);
            tabControlReport.Size = new Size(560, 480);
            buttonPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonPrint.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            buttonPrint.Location = new Point(360, 502);
            buttonPrint.Size = new Size(100, 40);
            buttonPrint.Text = "Print";
            buttonPrint.Click += new EventHandler(buttonPrint_Click);
            buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            buttonClose.Location = new Point(472, 502);
            buttonClose.Size = new Size(100, 40);
            buttonClose.Text = "Close";
            buttonClose.Click += new EventHandler(buttonClose_Click);

            ClientSize = new Size(584, 554);
            Controls.Add(tabControlReport);
            Controls.Add(buttonPrint);
            Controls.Add(buttonClose);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Report";
            Load += new EventHandler(FormReport_Load);
        }

        private void FormReport_Load(object sender, EventArgs e)
        {
            // Without the flag, files are read in the platform's default encoding.
            Encoding encoding = bLoadUTF8File ? Encoding.UTF8 : Encoding.Default;
            foreach (string strFile in new string[] { m_strRptFile1, m_strRptFile2, m_strRptFile3 })
            {
                // A missing file is skipped silently, so the tabs follow only the files found, and
                // there may be fewer than three.
                if (string.IsNullOrEmpty(strFile) || !File.Exists(strFile))
                    continue;
                string strText = File.ReadAllText(strFile, encoding);
                TextBox textBoxReport = new TextBox();
                textBoxReport.Dock = DockStyle.Fill;
                // A fixed-width font keeps column-aligned report text lined up.
                textBoxReport.Font = new Font(FontFamily.GenericMonospace, 10F);
                textBoxReport.Multiline = true;
                textBoxReport.ReadOnly = true;
                textBoxReport.ScrollBars = ScrollBars.Both;
                textBoxReport.WordWrap = false;
                textBoxReport.Text = strText;
                // Splitting on both \r and \n gives the first line without a trailing \r for CRLF
                // files; for example "Daily Sales\r\n..." titles the tab "Daily Sales", and an
                // empty file gives an empty title.
                TabPage tabPage = new TabPage(strText.Split('\r', '\n')[0]);
                tabPage.Tag = strFile;
                tabPage.Controls.Add(textBoxReport);
                tabControlReport.TabPages.Add(tabPage);
            }
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // When none of the three files exists there are no tabs, and Print does nothing.
            if (tabControlReport.SelectedTab != null)
            {
                m_ptMainTab.vPrintingFile((string)tabControlReport.SelectedTab.Tag, 10);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
