/*
 * Edits an order item's comment and, optionally, its price. Load copies strComment and strPrice
 * into the boxes and shows the price row only for a non-null strPrice. Double-clicking a box opens
 * a pad whose result replaces the box text only on OK. OK_Click checks the price, writes both
 * fields back and closes the dialog. Cancel closes it without touching the fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Comment and price editor for an order item; returns strComment and strPrice with
    /// DialogResult.OK. The price row shows only when the caller gives strPrice; strOriginalPrice
    /// is the list price shown beside it. A double-click opens the key pad or the number pad.
    /// </summary>
    public class FormComment : Form
    {
        public FormMainTab m_ptMainTab;
        public string strComment;
        public string strPrice;
        public string strOriginalPrice;
        private Label labelComment;
        private TextBox textBoxComment;
        private Label labelPrice;
        private TextBox textBoxPrice;
        private Label labelOriginalPrice;
        private Button OK;
        private Button Cancel;

        public FormComment()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelComment = new System.Windows.Forms.Label();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.labelPrice = new System.Windows.Forms.Label();
            this.textBoxPrice = new System.Windows.Forms.TextBox();
            this.labelOriginalPrice = new System.Windows.Forms.Label();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelComment
            // 
            this.labelComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelComment.Location = new System.Drawing.Point(12, 9);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(396, 24);
            this.labelComment.TabIndex = 0;
            this.labelComment.Text = "Comment";
            // 
            // textBoxComment
            // 
            this.textBoxComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.textBoxComment.Location = new System.Drawing.Point(12, 36);
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.Size = new System.Drawing.Size(396, 31);
            this.textBoxComment.TabIndex = 1;
            this.textBoxComment.DoubleClick += new System.EventHandler(this.textBoxComment_DoubleClick);
            // 
            // labelPrice
            // 
            this.labelPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelPrice.Location = new System.Drawing.Point(12, 84);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new System.Drawing.Size(60, 24);
            this.labelPrice.TabIndex = 2;
            this.labelPrice.Text = "Price";
            // 
            // textBoxPrice
            // 
            this.textBoxPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.textBoxPrice.Location = new System.Drawing.Point(78, 80);
            this.textBoxPrice.Name = "textBoxPrice";
            this.textBoxPrice.Size = new System.Drawing.Size(120, 31);
            this.textBoxPrice.TabIndex = 3;
            this.textBoxPrice.DoubleClick += new System.EventHandler(this.textBoxPrice_DoubleClick);
            // 
            // labelOriginalPrice
            // 
            this.labelOriginalPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelOriginalPrice.Location = new System.Drawing.Point(210, 84);
            this.labelOriginalPrice.Name = "labelOriginalPrice";
            this.labelOriginalPrice.Size = new System.Drawing.Size(198, 24);
            this.labelOriginalPrice.TabIndex = 4;
            // 
            // OK
            // 
            this.OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.OK.Location = new System.Drawing.Point(98, 128);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(105, 55);
            this.OK.TabIndex = 5;
            this.OK.Text = "OK";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.Cancel.Location = new System.Drawing.Point(217, 128);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(105, 55);
            this.Cancel.TabIndex = 6;
            this.Cancel.Text = "Cancel";
            // 
            // FormComment
            // 
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(420, 197);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.labelOriginalPrice);
            this.Controls.Add(this.textBoxPrice);
            this.Controls.Add(this.labelPrice);
            this.Controls.Add(this.textBoxComment);
            this.Controls.Add(this.labelComment);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormComment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Comment";
            this.Load += new System.EventHandler(this.FormComment_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormComment_Load(object sender, EventArgs e)
        {
            textBoxComment.Text = strComment;
            textBoxPrice.Text = strPrice;
            // Only null hides the price row. An empty string still shows it and must then be
            // filled with a number before OK works.
            labelPrice.Visible = strPrice != null;
            textBoxPrice.Visible = strPrice != null;
            if (!string.IsNullOrEmpty(strOriginalPrice))
            {
                labelOriginalPrice.Text = "List price: " + strOriginalPrice;
            }
            TopMost = true;
        }

        private void textBoxComment_DoubleClick(object sender, EventArgs e)
        {
            FormKeyPad dlg = new FormKeyPad();
            dlg.m_strEntry = textBoxComment.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBoxComment.Text = dlg.m_strEntry;
            }
        }

        private void textBoxPrice_DoubleClick(object sender, EventArgs e)
        {
            FormNumPad dlg = new FormNumPad();
            // The number pad starts empty rather than with the current price.
            dlg.m_strEntry = "";
            dlg.m_Title = "Price";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBoxPrice.Text = dlg.m_strEntry;
            }
        }

        /// <summary>
        /// The callers parse strPrice as a number, so a price that is not one keeps the dialog open.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            float fPrice;
            // With no price row there is nothing to check. Otherwise the text must parse as a
            // float in the current culture.
            if (strPrice != null && !float.TryParse(textBoxPrice.Text, out fPrice))
            {
                MessageBox.Show("Please enter a valid price.");
                return;
            }
            strComment = textBoxComment.Text;
            if (strPrice != null)
            {
                strPrice = textBoxPrice.Text;
            }
            // The OK button has no DialogResult of its own, so it is set here, and the early
            // return above keeps the dialog open.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
