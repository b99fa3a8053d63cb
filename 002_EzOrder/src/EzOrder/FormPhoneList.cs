/*
 * Lists the main tab's recent phone numbers, preselects the first, and on OK or a double-click
 * hands the selected text back in selectPhone with DialogResult.OK; m_ptMainTab must be set before
 * the form loads.
 */
using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Recent phone numbers (m_ptMainTab.m_alLastPhoneList); OK or a double-click returns the
    /// chosen one in selectPhone.
    /// </summary>
    public class FormPhoneList : Form
    {
        public FormMainTab m_ptMainTab;
        public string selectPhone;
        private ListBox listBoxPhone;
        private Button ButtonOK;
        private Button Cancel;

        public FormPhoneList()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.listBoxPhone = new System.Windows.Forms.ListBox();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxPhone
            // 
            this.listBoxPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F);
            this.listBoxPhone.ItemHeight = 31;
            this.listBoxPhone.Location = new System.Drawing.Point(12, 12);
            this.listBoxPhone.Name = "listBoxPhone";
            this.listBoxPhone.Size = new System.Drawing.Size(276, 314);
            this.listBoxPhone.TabIndex = 0;
            this.listBoxPhone.DoubleClick += new System.EventHandler(this.ButtonOK_Click);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.ButtonOK.Location = new System.Drawing.Point(12, 336);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(132, 58);
            this.ButtonOK.TabIndex = 1;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.Cancel.Location = new System.Drawing.Point(156, 336);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(132, 58);
            this.Cancel.TabIndex = 2;
            this.Cancel.Text = "Cancel";
            // 
            // FormPhoneList
            // 
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(300, 406);
            this.Controls.Add(this.listBoxPhone);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormPhoneList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Phone List";
            this.Load += new System.EventHandler(this.FormPhoneList_Load);
            this.ResumeLayout(false);
        }

        private void FormPhoneList_Load(object sender, EventArgs e)
        {
            foreach (object phone in m_ptMainTab.m_alLastPhoneList)
            {
                listBoxPhone.Items.Add(phone.ToString());
            }
            // An empty list leaves nothing selected, so OK does nothing and only Cancel closes the
            // dialog.
            if (listBoxPhone.Items.Count > 0)
            {
                listBoxPhone.SelectedIndex = 0;
            }
            TopMost = true;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            if (listBoxPhone.SelectedItem == null)
            {
                return;
            }
            selectPhone = listBoxPhone.SelectedItem.ToString();
            // ButtonOK has no DialogResult of its own, so the result is set here before closing.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
