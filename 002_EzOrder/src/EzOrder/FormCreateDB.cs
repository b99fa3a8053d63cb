/*
 * Collects what is needed to build a new menu database and hands it to the caller through public
 * fields. Load shows the current database path, and the list radio button enables or disables the
 * three text boxes. On OK the option is read. In list mode the lines are checked and normalised
 * into _GroupList, _CategoryList and _ItemList before DialogResult closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Asks how to make a new order database: _CreateOption 0 from the lists typed here (groups and
    /// categories one a line; items one a line as name, short name, price, category number and
    /// optionally spicy 1/0, separated by tabs, the way rows copied from a spreadsheet are), 1 from
    /// an Excel workbook the caller then asks for.
    /// </summary>
    public class FormCreateDB : Form
    {
        public FormMainTab m_mainTab;
        public string m_OrderDB;
        public int _CreateOption;
        public System.Collections.Generic.List<string> _GroupList;
        public System.Collections.Generic.List<string> _CategoryList;
        /// <summary>
        /// Every entry holds at least five tab-separated fields. "Soup\tSP\t3.50\t2" is stored as
        /// "Soup\tSP\t3.50\t2\t0".
        /// </summary>
        public System.Collections.Generic.List<string> _ItemList;

        private Label labelOrderDB;
        private RadioButton radioButtonList;
        private RadioButton radioButtonExcel;
        private Label labelGroups;
        private TextBox textBoxGroups;
        private Label labelCategories;
        private TextBox textBoxCategories;
        private Label labelItems;
        private TextBox textBoxItems;
        private Button buttonOK;
        private Button buttonCancel;

        public FormCreateDB()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelOrderDB = new System.Windows.Forms.Label();
            this.radioButtonList = new System.Windows.Forms.RadioButton();
            this.radioButtonExcel = new System.Windows.Forms.RadioButton();
            this.labelGroups = new System.Windows.Forms.Label();
            this.textBoxGroups = new System.Windows.Forms.TextBox();
            this.labelCategories = new System.Windows.Forms.Label();
            this.textBoxCategories = new System.Windows.Forms.TextBox();
            this.labelItems = new System.Windows.Forms.Label();
            this.textBoxItems = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelOrderDB
            // 
            this.labelOrderDB.Location = new System.Drawing.Point(12, 9);
            this.labelOrderDB.Name = "labelOrderDB";
            this.labelOrderDB.Size = new System.Drawing.Size(560, 20);
            this.labelOrderDB.Text = "The new database goes into the folder of the current one.";
            // 
            // radioButtonList
            // 
            this.radioButtonList.Checked = true;
            this.radioButtonList.Location = new System.Drawing.Point(12, 34);
            this.radioButtonList.Name = "radioButtonList";
            this.radioButtonList.Size = new System.Drawing.Size(560, 24);
            this.radioButtonList.TabIndex = 0;
            this.radioButtonList.TabStop = true;
            this.radioButtonList.Text = "Create menu from the lists below";
            this.radioButtonList.CheckedChanged += new System.EventHandler(this.radioButtonList_CheckedChanged);
            // 
            // radioButtonExcel
            // 
            this.radioButtonExcel.Location = new System.Drawing.Point(12, 60);
            this.radioButtonExcel.Name = "radioButtonExcel";
            this.radioButtonExcel.Size = new System.Drawing.Size(560, 24);
            this.radioButtonExcel.TabIndex = 1;
            this.radioButtonExcel.Text = "Import an Excel workbook (sheets: groups, categories, items)";
            // 
            // labelGroups
            // 
            this.labelGroups.Location = new System.Drawing.Point(12, 92);
            this.labelGroups.Name = "labelGroups";
            this.labelGroups.Size = new System.Drawing.Size(270, 20);
            this.labelGroups.Text = "Groups (one a line):";
            // 
            // textBoxGroups
            // 
            this.textBoxGroups.Location = new System.Drawing.Point(12, 114);
            this.textBoxGroups.Multiline = true;
            this.textBoxGroups.Name = "textBoxGroups";
            this.textBoxGroups.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxGroups.Size = new System.Drawing.Size(270, 80);
            this.textBoxGroups.TabIndex = 2;
            // 
            // labelCategories
            // 
            this.labelCategories.Location = new System.Drawing.Point(302, 92);
            this.labelCategories.Name = "labelCategories";
            this.labelCategories.Size = new System.Drawing.Size(270, 20);
            this.labelCategories.Text = "Categories (one a line, numbered from 1):";
            // 
            // textBoxCategories
            // 
            this.textBoxCategories.Location = new System.Drawing.Point(302, 114);
            this.textBoxCategories.Multiline = true;
            this.textBoxCategories.Name = "textBoxCategories";
            this.textBoxCategories.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxCategories.Size = new System.Drawing.Size(270, 80);
            this.textBoxCategories.TabIndex = 3;
            // 
            // labelItems
            // 
            this.labelItems.Location = new System.Drawing.Point(12, 202);
            this.labelItems.Name = "labelItems";
            this.labelItems.Size = new System.Drawing.Size(560, 20);
            this.labelItems.Text = "Items (one a line: name, short name, price, category number, spicy 1/0; tab between):";
            // 
            // textBoxItems
            // 
            this.textBoxItems.AcceptsTab = true;
            this.textBoxItems.Location = new System.Drawing.Point(12, 224);
            this.textBoxItems.Multiline = true;
            this.textBoxItems.Name = "textBoxItems";
            this.textBoxItems.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxItems.Size = new System.Drawing.Size(560, 150);
            this.textBoxItems.TabIndex = 4;
            this.textBoxItems.WordWrap = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(376, 386);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(95, 32);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(477, 386);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(95, 32);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormCreateDB
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(584, 430);
            this.Controls.Add(this.labelOrderDB);
            this.Controls.Add(this.radioButtonList);
            this.Controls.Add(this.radioButtonExcel);
            this.Controls.Add(this.labelGroups);
            this.Controls.Add(this.textBoxGroups);
            this.Controls.Add(this.labelCategories);
            this.Controls.Add(this.textBoxCategories);
            this.Controls.Add(this.labelItems);
            this.Controls.Add(this.textBoxItems);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCreateDB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create Menu";
            this.Load += new System.EventHandler(this.FormCreateDB_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormCreateDB_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(m_OrderDB))
                labelOrderDB.Text = "Current order database: " + m_OrderDB;
        }

        private void radioButtonList_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons sit directly on the form, so checking Excel unchecks List and
            // this handler fires for either choice.
            textBoxGroups.Enabled = radioButtonList.Checked;
            textBoxCategories.Enabled = radioButtonList.Checked;
            textBoxItems.Enabled = radioButtonList.Checked;
        }

        /// <summary>
        /// Takes the lists; an item line without a number for price or category keeps the dialog
        /// open. A missing spicy field is 0.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // In Excel mode the lists are left as they were and the dialog closes at once.
            _CreateOption = radioButtonExcel.Checked ? 1 : 0;
            if (_CreateOption == 0)
            {
                _GroupList = GetLines(textBoxGroups);
                _CategoryList = GetLines(textBoxCategories);
                _ItemList = new List<string>();
                // Only the categories are required. Groups and items may be empty.
                if (_CategoryList.Count == 0)
                {
                    MessageBox.Show("Please enter the categories.", "Create Menu");
                    return;
                }
                foreach (string strLine in GetLines(textBoxItems))
                {
                    // GetLines has trimmed the line, so a trailing empty field, such as a blank
                    // spicy column, is gone and the line counts as four fields.
                    string[] fields = strLine.Split('\t');
                    float fPrice;
                    int iCategory;
                    // Only the price (float) and the category number (int) are parsed. The name
                    // fields just have to exist.
                    if (fields.Length < 4 || !float.TryParse(fields[2], out fPrice) || !int.TryParse(fields[3], out iCategory))
                    {
                        MessageBox.Show("An item needs name, short name, price and category number: " + strLine, "Create Menu");
                        return;
                    }
                    _ItemList.Add(fields.Length < 5 ? strLine + "\t0" : strLine);
                }
            }
            // Setting DialogResult closes the modal dialog. Each early return above leaves it open
            // with the typed text kept.
            DialogResult = DialogResult.OK;
        }

        private static List<string> GetLines(TextBox textBox)
        {
            List<string> lines = new List<string>();
            foreach (string strLine in textBox.Lines)
            {
                // Blank or whitespace-only lines are skipped, and the kept lines are trimmed of
                // spaces and tabs.
                if (strLine.Trim() != "")
                    lines.Add(strLine.Trim());
            }
            return lines;
        }
    }
}
