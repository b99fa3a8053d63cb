/*
 * Picks a delivery customer by phone number. The caller sets m_ptMainTab and m_Phone. Load copies
 * the phone into the box and searches at once when it already holds ten characters; each search
 * rebuilds the list from m_ptMainTab.alCustList. OK, or a double click on a row, copies that row's
 * customer into the public fields and closes with DialogResult.OK. Row N of the list is always
 * entry N of alCustList, and that lookup relies on it.
 */
using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Delivery address lookup: finds the customers of the phone number m_Phone (customer search
    /// of m_ptMainTab) and returns the chosen one's m_Phone, m_Address and m_CustID with OK.
    /// </summary>
    public class FormDeliveryAddress : Form
    {
        public FormMainTab m_ptMainTab;
        public string m_Phone;
        public string m_Address;
        /// <summary>
        /// Set only by OK; after Cancel these fields keep whatever the caller put in them.
        /// </summary>
        public string m_CustID;
        private TextBox textBoxPhone;
        private Button buttonSearch;
        private ListBox listBoxAddress;
        private Label labelMsg;
        private Button ButtonOK;
        private Button Cancel;

        public FormDeliveryAddress()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.textBoxPhone = new System.Windows.Forms.TextBox();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.listBoxAddress = new System.Windows.Forms.ListBox();
            this.labelMsg = new System.Windows.Forms.Label();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxPhone
            // 
            this.textBoxPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F);
            this.textBoxPhone.Location = new System.Drawing.Point(12, 12);
            this.textBoxPhone.Name = "textBoxPhone";
            this.textBoxPhone.Size = new System.Drawing.Size(300, 38);
            this.textBoxPhone.TabIndex = 0;
            this.textBoxPhone.DoubleClick += new System.EventHandler(this.textBoxPhone_DoubleClick);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.buttonSearch.Location = new System.Drawing.Point(324, 10);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(144, 42);
            this.buttonSearch.TabIndex = 1;
            this.buttonSearch.Text = "Search";
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // listBoxAddress
            // 
            this.listBoxAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.listBoxAddress.ItemHeight = 25;
            this.listBoxAddress.Location = new System.Drawing.Point(12, 62);
            this.listBoxAddress.Name = "listBoxAddress";
            this.listBoxAddress.Size = new System.Drawing.Size(456, 204);
            this.listBoxAddress.TabIndex = 2;
            this.listBoxAddress.DoubleClick += new System.EventHandler(this.ButtonOK_Click);
            // 
            // labelMsg
            // 
            this.labelMsg.ForeColor = System.Drawing.Color.Red;
            this.labelMsg.Location = new System.Drawing.Point(12, 272);
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Size = new System.Drawing.Size(456, 24);
            this.labelMsg.TabIndex = 3;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.ButtonOK.Location = new System.Drawing.Point(192, 302);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(132, 58);
            this.ButtonOK.TabIndex = 4;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.Cancel.Location = new System.Drawing.Point(336, 302);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(132, 58);
            this.Cancel.TabIndex = 5;
            this.Cancel.Text = "Cancel";
            // 
            // FormDeliveryAddress
            // 
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(480, 372);
            this.Controls.Add(this.textBoxPhone);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.listBoxAddress);
            this.Controls.Add(this.labelMsg);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormDeliveryAddress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Delivery Address";
            this.Load += new System.EventHandler(this.FormDeliveryAddress_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormDeliveryAddress_Load(object sender, EventArgs e)
        {
            textBoxPhone.Text = m_Phone;
            // Only an exact ten-character number triggers the automatic search, so a partial or
            // empty m_Phone opens with an empty list.
            if (textBoxPhone.Text.Length == 10)
            {
                vSearchAddress();
            }
            TopMost = true;
        }

        /// <summary>
        /// One line per customer of the phone number (alCustList's order), as "address apt city
        /// zip".
        /// </summary>
        private void vSearchAddress()
        {
            // Clearing first means a failed search leaves no row selected, which ButtonOK_Click
            // then rejects.
            listBoxAddress.Items.Clear();
            string strPhone = textBoxPhone.Text;
            // Length is the only check; any ten characters, digits or not, go to the search.
            if (strPhone.Length != 10)
            {
                labelMsg.Text = "Please enter 10 digit phone #.";
                return;
            }
            if (!m_ptMainTab.bSearchCustomer(strPhone, 0, 2))
            {
                labelMsg.Text = "No customer found.";
                return;
            }
            labelMsg.Text = "";
            foreach (CustInfo info in m_ptMainTab.alCustList)
            {
                // Fields are joined with single spaces, so an empty apartment number leaves a
                // double space.
                listBoxAddress.Items.Add(info.GetAddress() + " " + info.GetAptNo() + " " + info.GetCity() + " " + info.GetZipcode());
            }
            listBoxAddress.SelectedIndex = 0;
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            vSearchAddress();
        }

        private void textBoxPhone_DoubleClick(object sender, EventArgs e)
        {
            FormNumPad dlg = new FormNumPad();
            dlg.m_strEntry = textBoxPhone.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBoxPhone.Text = dlg.m_strEntry;
                vSearchAddress();
            }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            if (listBoxAddress.SelectedIndex < 0)
            {
                labelMsg.Text = "Please search customer address for the delivery order.";
                return;
            }
            CustInfo info = (CustInfo)m_ptMainTab.alCustList[listBoxAddress.SelectedIndex];
            m_Phone = textBoxPhone.Text;
            // m_Address is the whole displayed line, including city and zip, not just the street.
            m_Address = listBoxAddress.SelectedItem.ToString();
            m_CustID = info.GetUserID();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
