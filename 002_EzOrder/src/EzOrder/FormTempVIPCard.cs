using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Temporary member card: shows the next member ID as its card reads when scanned
    /// ("+ID+") and takes the customer's phone; returns m_PhoneNo and m_nextMemberID.
    /// </summary>
    public class FormTempVIPCard : Form
    {
        public FormMainTab m_ptMainTab;
        public string m_nextMemberID = "";
        public string m_PhoneNo = "";
        private Label labelTitle;
        private Label labelCard;
        private Label labelPhone;
        private TextBox textBoxPhone;
        private Button ButtonOK;
        private Button Cancel;

        public FormTempVIPCard()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelCard = new System.Windows.Forms.Label();
            this.labelPhone = new System.Windows.Forms.Label();
            this.textBoxPhone = new System.Windows.Forms.TextBox();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(12, 12);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(380, 26);
            this.labelTitle.Text = "Temporary Member Card";
            // 
            // labelCard
            // 
            this.labelCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.labelCard.ForeColor = System.Drawing.Color.Blue;
            this.labelCard.Location = new System.Drawing.Point(12, 45);
            this.labelCard.Name = "labelCard";
            this.labelCard.Size = new System.Drawing.Size(380, 50);
            this.labelCard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPhone
            // 
            this.labelPhone.Location = new System.Drawing.Point(12, 115);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Size = new System.Drawing.Size(110, 26);
            this.labelPhone.Text = "Phone #:";
            // 
            // textBoxPhone
            // 
            this.textBoxPhone.Location = new System.Drawing.Point(128, 112);
            this.textBoxPhone.MaxLength = 10;
            this.textBoxPhone.Name = "textBoxPhone";
            this.textBoxPhone.Size = new System.Drawing.Size(200, 26);
            this.textBoxPhone.TabIndex = 0;
            this.textBoxPhone.DoubleClick += new System.EventHandler(this.textBoxPhone_DoubleClick);
            // 
            // ButtonOK
            // 
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(90, 160);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(105, 50);
            this.ButtonOK.TabIndex = 1;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(207, 160);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(105, 50);
            this.Cancel.TabIndex = 2;
            this.Cancel.Text = "Cancel";
            // 
            // FormTempVIPCard
            // 
            this.AcceptButton = this.ButtonOK;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(405, 225);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelCard);
            this.Controls.Add(this.labelPhone);
            this.Controls.Add(this.textBoxPhone);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.Cancel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormTempVIPCard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Member ID";
            this.Load += new System.EventHandler(this.FormTempVIPCard_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormTempVIPCard_Load(object sender, EventArgs e)
        {
            labelCard.Text = "+" + m_nextMemberID + "+";
            textBoxPhone.Text = m_PhoneNo;
            TopMost = true;
        }

        private void textBoxPhone_DoubleClick(object sender, EventArgs e)
        {
            FormNumPad dlg = new FormNumPad();
            dlg.m_strEntry = textBoxPhone.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBoxPhone.Text = dlg.m_strEntry;
            }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            m_PhoneNo = textBoxPhone.Text.Trim();
        }
    }
}
