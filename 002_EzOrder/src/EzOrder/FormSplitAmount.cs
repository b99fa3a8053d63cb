using System;
using System.Drawing;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Splits sTotal into cash, check, credit and other amounts; OK only when they add up to the
    /// total (FormMainTab.bValidateSplittedInfo says what is wrong otherwise).
    /// </summary>
    public class FormSplitAmount : Form
    {
        public FormMainTab m_ptMainTab;
        public float sTotal;
        public float sSplitCash;
        public float sSplitCheck;
        public float sSplitCredit;
        public float sSplitOther;

        private Label labelTotalValue;
        private TextBox textBoxCash;
        private TextBox textBoxCheck;
        private TextBox textBoxCredit;
        private TextBox textBoxOther;
        private Label labelRemainValue;
        private Button buttonOK;
        private Button buttonCancel;

        public FormSplitAmount()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelTotalValue = new System.Windows.Forms.Label();
            this.textBoxCash = new System.Windows.Forms.TextBox();
            this.textBoxCheck = new System.Windows.Forms.TextBox();
            this.textBoxCredit = new System.Windows.Forms.TextBox();
            this.textBoxOther = new System.Windows.Forms.TextBox();
            this.labelRemainValue = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // one row each: caption on the left, value on the right
            // 
            FormCashier.AddRow(this, "Total", this.labelTotalValue, "labelTotalValue", 0);
            FormCashier.AddRow(this, "Cash", this.textBoxCash, "textBoxCash", 1);
            FormCashier.AddRow(this, "Check", this.textBoxCheck, "textBoxCheck", 2);
            FormCashier.AddRow(this, "Credit Card", this.textBoxCredit, "textBoxCredit", 3);
            FormCashier.AddRow(this, "Other", this.textBoxOther, "textBoxOther", 4);
            FormCashier.AddRow(this, "Remaining", this.labelRemainValue, "labelRemainValue", 5);
            foreach (TextBox textBox in new TextBox[] { this.textBoxCash, this.textBoxCheck, this.textBoxCredit, this.textBoxOther })
            {
                textBox.Text = "0.00";
                textBox.TextChanged += new System.EventHandler(this.textBoxSplit_TextChanged);
                textBox.DoubleClick += new System.EventHandler(this.textBoxSplit_DoubleClick);
            }
            this.labelRemainValue.ForeColor = System.Drawing.Color.Red;
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.buttonOK.Location = new System.Drawing.Point(12, 312);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(180, 58);
            this.buttonOK.TabIndex = 12;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.Controls.Add(this.buttonOK);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.buttonCancel.Location = new System.Drawing.Point(208, 312);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(180, 58);
            this.buttonCancel.TabIndex = 13;
            this.buttonCancel.Text = "Cancel";
            this.Controls.Add(this.buttonCancel);
            // 
            // FormSplitAmount
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(400, 382);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormSplitAmount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Split Amount";
            this.Load += new System.EventHandler(this.FormSplitAmount_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormSplitAmount_Load(object sender, EventArgs e)
        {
            labelTotalValue.Text = string.Format("{0:c}", sTotal);
            vReadAmounts();
            TopMost = true;
        }

        private void textBoxSplit_TextChanged(object sender, EventArgs e)
        {
            vReadAmounts();
        }

        private void textBoxSplit_DoubleClick(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            FormNumPad pad = new FormNumPad();
            pad.m_strEntry = textBox.Text;
            if (pad.ShowDialog() == DialogResult.OK)
            {
                textBox.Text = pad.m_strEntry;
            }
        }

        /// <summary>
        /// Takes the four amounts (empty or not a number: 0) and shows what is left of the total.
        /// </summary>
        private void vReadAmounts()
        {
            float.TryParse(textBoxCash.Text, out sSplitCash);
            float.TryParse(textBoxCheck.Text, out sSplitCheck);
            float.TryParse(textBoxCredit.Text, out sSplitCredit);
            float.TryParse(textBoxOther.Text, out sSplitOther);
            float fRemain = (float)Math.Round(sTotal - sSplitCash - sSplitCheck - sSplitCredit - sSplitOther, 2);
            labelRemainValue.Text = string.Format("{0:c}", fRemain);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            vReadAmounts();
            if (m_ptMainTab.bValidateSplittedInfo(sTotal, ref sSplitCash, ref sSplitCredit, ref sSplitCheck, ref sSplitOther, true))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
