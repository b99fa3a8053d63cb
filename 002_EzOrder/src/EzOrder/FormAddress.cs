/*
 * Dialog that edits one address held in public string fields. The caller sets those fields and
 * m_ptMainTab; Load fills the lists from the main tab and copies the fields into the controls; OK
 * copies the trimmed control texts back. Picking a listed street fills in its zip code from a
 * parallel list. Cancel closes without touching the fields, so they keep what the caller set.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Address picker: street number, a street of the address database (which brings its zip
    /// code), second line, and city and zip code from the preloaded lists of the settings.
    /// </summary>
    public class FormAddress : Form
    {
        /// <summary>
        /// Must be set before the form is shown, because Load and the street handler read its lists
        /// with no null check.
        /// </summary>
        public FormMainTab m_ptMainTab;
        public string m_strNum = "";
        public string m_strEntry = "";
        public string m_strAddress2 = "";
        public string m_strCity = "";
        public string m_strZipCode = "";
        private Label labelNum;
        private TextBox textBoxNum;
        private Label labelStreet;
        private ComboBox comboBoxStreet;
        private Label labelAddress2;
        private TextBox textBoxAddress2;
        private Label labelCity;
        private ComboBox comboBoxCity;
        private Label labelZipCode;
        private ComboBox comboBoxZipCode;
        private Button ButtonOK;
        private Button Cancel;

        public FormAddress()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelNum = new System.Windows.Forms.Label();
            this.textBoxNum = new System.Windows.Forms.TextBox();
            this.labelStreet = new System.Windows.Forms.Label();
            this.comboBoxStreet = new System.Windows.Forms.ComboBox();
            this.labelAddress2 = new System.Windows.Forms.Label();
            this.textBoxAddress2 = new System.Windows.Forms.TextBox();
            this.labelCity = new System.Windows.Forms.Label();
            this.comboBoxCity = new System.Windows.Forms.ComboBox();
            this.labelZipCode = new System.Windows.Forms.Label();
            this.comboBoxZipCode = new System.Windows.Forms.ComboBox();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelNum
            // 
            this.labelNum.Location = new System.Drawing.Point(12, 15);
            this.labelNum.Name = "labelNum";
            this.labelNum.Size = new System.Drawing.Size(110, 26);
            this.labelNum.Text = "Number:";
            // 
            // textBoxNum
            // 
            this.textBoxNum.Location = new System.Drawing.Point(128, 12);
            this.textBoxNum.Name = "textBoxNum";
            this.textBoxNum.Size = new System.Drawing.Size(120, 26);
            this.textBoxNum.TabIndex = 0;
            // 
            // labelStreet
            // 
            this.labelStreet.Location = new System.Drawing.Point(12, 55);
            this.labelStreet.Name = "labelStreet";
            this.labelStreet.Size = new System.Drawing.Size(110, 26);
            this.labelStreet.Text = "Street:";
            // 
            // comboBoxStreet
            // 
            this.comboBoxStreet.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxStreet.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxStreet.Location = new System.Drawing.Point(128, 52);
            this.comboBoxStreet.Name = "comboBoxStreet";
            this.comboBoxStreet.Size = new System.Drawing.Size(300, 28);
            this.comboBoxStreet.TabIndex = 1;
            this.comboBoxStreet.SelectedIndexChanged += new System.EventHandler(this.comboBoxStreet_SelectedIndexChanged);
            // 
            // labelAddress2
            // 
            this.labelAddress2.Location = new System.Drawing.Point(12, 95);
            this.labelAddress2.Name = "labelAddress2";
            this.labelAddress2.Size = new System.Drawing.Size(110, 26);
            this.labelAddress2.Text = "Address 2:";
            // 
            // textBoxAddress2
            // 
            this.textBoxAddress2.Location = new System.Drawing.Point(128, 92);
            this.textBoxAddress2.Name = "textBoxAddress2";
            this.textBoxAddress2.Size = new System.Drawing.Size(300, 26);
            this.textBoxAddress2.TabIndex = 2;
            // 
            // labelCity
            // 
            this.labelCity.Location = new System.Drawing.Point(12, 135);
            this.labelCity.Name = "labelCity";
            this.labelCity.Size = new System.Drawing.Size(110, 26);
            this.labelCity.Text = "City:";
            // 
            // comboBoxCity
            // 
            this.comboBoxCity.Location = new System.Drawing.Point(128, 132);
            this.comboBoxCity.Name = "comboBoxCity";
            this.comboBoxCity.Size = new System.Drawing.Size(200, 28);
            this.comboBoxCity.TabIndex = 3;
            // 
            // labelZipCode
            // 
            this.labelZipCode.Location = new System.Drawing.Point(12, 175);
            this.labelZipCode.Name = "labelZipCode";
            this.labelZipCode.Size = new System.Drawing.Size(110, 26);
            this.labelZipCode.Text = "Zip Code:";
            // 
            // comboBoxZipCode
            // 
            this.comboBoxZipCode.Location = new System.Drawing.Point(128, 172);
            this.comboBoxZipCode.Name = "comboBoxZipCode";
            this.comboBoxZipCode.Size = new System.Drawing.Size(200, 28);
            this.comboBoxZipCode.TabIndex = 4;
            // 
            // ButtonOK
            // 
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(128, 220);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(105, 50);
            this.ButtonOK.TabIndex = 5;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(245, 220);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(105, 50);
            this.Cancel.TabIndex = 6;
            this.Cancel.Text = "Cancel";
            // 
            // FormAddress
            // 
            this.AcceptButton = this.ButtonOK;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(445, 285);
            this.Controls.Add(this.labelNum);
            this.Controls.Add(this.textBoxNum);
            this.Controls.Add(this.labelStreet);
            this.Controls.Add(this.comboBoxStreet);
            this.Controls.Add(this.labelAddress2);
            this.Controls.Add(this.textBoxAddress2);
            this.Controls.Add(this.labelCity);
            this.Controls.Add(this.comboBoxCity);
            this.Controls.Add(this.labelZipCode);
            this.Controls.Add(this.comboBoxZipCode);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.Cancel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormAddress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Address";
            this.Load += new System.EventHandler(this.FormAddress_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormAddress_Load(object sender, EventArgs e)
        {
            vFillList(comboBoxStreet, m_ptMainTab.alZipCodeAddressAddr);
            vFillList(comboBoxCity, m_ptMainTab.alPreLoadCity);
            vFillList(comboBoxZipCode, m_ptMainTab.alPreLoadZipCode);
            textBoxNum.Text = m_strNum;
            comboBoxStreet.Text = m_strEntry;
            textBoxAddress2.Text = m_strAddress2;
            // A restaurant's own city and zip code come first in the lists.
            comboBoxCity.Text = (m_strCity == "" && comboBoxCity.Items.Count > 0) ? comboBoxCity.Items[0].ToString() : m_strCity;
            // Same rule as the city: an empty zip code with list entries "A" and "B" shows "A",
            // and with an empty list the empty text stays.
            comboBoxZipCode.Text = (m_strZipCode == "" && comboBoxZipCode.Items.Count > 0) ? comboBoxZipCode.Items[0].ToString() : m_strZipCode;
            TopMost = true;
        }

        private void vFillList(ComboBox comboBox, ArrayList alList)
        {
            if (alList == null)
                return;
            foreach (object item in alList)
                comboBox.Items.Add(item.ToString());
        }

        private void comboBoxStreet_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = comboBoxStreet.SelectedIndex;
            // Street items were added in list order, so the selected index also indexes
            // alZipCodeAddressZip. An index of -1 (no item selected), an index past that list, or
            // an empty zip leaves the zip box as it is.
            if (i >= 0 && i < m_ptMainTab.alZipCodeAddressZip.Count && m_ptMainTab.alZipCodeAddressZip[i].ToString() != "")
                comboBoxZipCode.Text = m_ptMainTab.alZipCodeAddressZip[i].ToString();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // ButtonOK's DialogResult closes the dialog after this handler runs, so the fields
            // hold the new values by the time ShowDialog returns OK.
            m_strNum = textBoxNum.Text.Trim();
            m_strEntry = comboBoxStreet.Text.Trim();
            m_strAddress2 = textBoxAddress2.Text.Trim();
            m_strCity = comboBoxCity.Text.Trim();
            m_strZipCode = comboBoxZipCode.Text.Trim();
        }
    }
}
