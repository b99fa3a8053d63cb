using System;
using System.Drawing;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Menu mode editor on the touch screen: foreign and English names of a new category
    /// (iEditMode 1), or names, short name and price of item DBID (iEditMode 2, DBID empty for a
    /// new item). The fields come back edited with DialogResult.OK.
    /// </summary>
    public class FormNewNode : Form
    {
        public int iEditMode;
        public string DBID;
        public string ForeignName;
        public string EngName;
        public string ShortName;
        public string Price;
        private Label labelForeignName;
        private TextBox textBoxForeignName;
        private Label labelEngName;
        private TextBox textBoxEngName;
        private Label labelShortName;
        private TextBox textBoxShortName;
        private Label labelPrice;
        private TextBox textBoxPrice;
        private Button OK;
        private Button Cancel;

        public FormNewNode()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelForeignName = new System.Windows.Forms.Label();
            this.textBoxForeignName = new System.Windows.Forms.TextBox();
            this.labelEngName = new System.Windows.Forms.Label();
            this.textBoxEngName = new System.Windows.Forms.TextBox();
            this.labelShortName = new System.Windows.Forms.Label();
            this.textBoxShortName = new System.Windows.Forms.TextBox();
            this.labelPrice = new System.Windows.Forms.Label();
            this.textBoxPrice = new System.Windows.Forms.TextBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelForeignName
            // 
            this.labelForeignName.Location = new System.Drawing.Point(12, 15);
            this.labelForeignName.Name = "labelForeignName";
            this.labelForeignName.Size = new System.Drawing.Size(110, 24);
            this.labelForeignName.TabIndex = 0;
            this.labelForeignName.Text = "Foreign Name";
            // 
            // textBoxForeignName
            // 
            this.textBoxForeignName.Location = new System.Drawing.Point(128, 12);
            this.textBoxForeignName.Name = "textBoxForeignName";
            this.textBoxForeignName.Size = new System.Drawing.Size(260, 26);
            this.textBoxForeignName.TabIndex = 1;
            // 
            // labelEngName
            // 
            this.labelEngName.Location = new System.Drawing.Point(12, 51);
            this.labelEngName.Name = "labelEngName";
            this.labelEngName.Size = new System.Drawing.Size(110, 24);
            this.labelEngName.TabIndex = 2;
            this.labelEngName.Text = "English Name";
            // 
            // textBoxEngName
            // 
            this.textBoxEngName.Location = new System.Drawing.Point(128, 48);
            this.textBoxEngName.Name = "textBoxEngName";
            this.textBoxEngName.Size = new System.Drawing.Size(260, 26);
            this.textBoxEngName.TabIndex = 3;
            // 
            // labelShortName
            // 
            this.labelShortName.Location = new System.Drawing.Point(12, 87);
            this.labelShortName.Name = "labelShortName";
            this.labelShortName.Size = new System.Drawing.Size(110, 24);
            this.labelShortName.TabIndex = 4;
            this.labelShortName.Text = "Short Name";
            // 
            // textBoxShortName
            // 
            this.textBoxShortName.Location = new System.Drawing.Point(128, 84);
            this.textBoxShortName.Name = "textBoxShortName";
            this.textBoxShortName.Size = new System.Drawing.Size(260, 26);
            this.textBoxShortName.TabIndex = 5;
            // 
            // labelPrice
            // 
            this.labelPrice.Location = new System.Drawing.Point(12, 123);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new System.Drawing.Size(110, 24);
            this.labelPrice.TabIndex = 6;
            this.labelPrice.Text = "Price";
            // 
            // textBoxPrice
            // 
            this.textBoxPrice.Location = new System.Drawing.Point(128, 120);
            this.textBoxPrice.Name = "textBoxPrice";
            this.textBoxPrice.Size = new System.Drawing.Size(100, 26);
            this.textBoxPrice.TabIndex = 7;
            // 
            // OK
            // 
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Location = new System.Drawing.Point(128, 160);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(100, 40);
            this.OK.TabIndex = 8;
            this.OK.Text = "OK";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(240, 160);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(100, 40);
            this.Cancel.TabIndex = 9;
            this.Cancel.Text = "Cancel";
            // 
            // FormNewNode
            // 
            this.AcceptButton = this.OK;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(400, 212);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.textBoxPrice);
            this.Controls.Add(this.labelPrice);
            this.Controls.Add(this.textBoxShortName);
            this.Controls.Add(this.labelShortName);
            this.Controls.Add(this.textBoxEngName);
            this.Controls.Add(this.labelEngName);
            this.Controls.Add(this.textBoxForeignName);
            this.Controls.Add(this.labelForeignName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormNewNode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Menu";
            this.Load += new System.EventHandler(this.FormNewNode_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormNewNode_Load(object sender, EventArgs e)
        {
            textBoxForeignName.Text = ForeignName;
            textBoxEngName.Text = EngName;
            textBoxShortName.Text = ShortName;
            textBoxPrice.Text = Price;
            labelShortName.Visible = iEditMode != 1;
            textBoxShortName.Visible = iEditMode != 1;
            labelPrice.Visible = iEditMode != 1;
            textBoxPrice.Visible = iEditMode != 1;
            Text = iEditMode == 1 ? "Category" : "Item";
            TopMost = true;
        }

        private void OK_Click(object sender, EventArgs e)
        {
            ForeignName = textBoxForeignName.Text;
            EngName = textBoxEngName.Text;
            ShortName = textBoxShortName.Text;
            Price = textBoxPrice.Text;
        }
    }
}
