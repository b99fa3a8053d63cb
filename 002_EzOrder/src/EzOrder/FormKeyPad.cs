/*
 * Edits one string in a modal dialog: the caller sets m_strEntry, shows the form and reads
 * m_strEntry back after DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Text entry dialog: edits m_strEntry in a text box and returns it with DialogResult.OK.
    /// </summary>
    public class FormKeyPad : Form
    {
        public string m_strEntry = "";
        private TextBox textBoxEntry;
        private Button ButtonOK;
        private Button Cancel;

        public FormKeyPad()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.textBoxEntry = new System.Windows.Forms.TextBox();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxEntry
            // 
            this.textBoxEntry.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F);
            this.textBoxEntry.Location = new System.Drawing.Point(12, 12);
            this.textBoxEntry.Name = "textBoxEntry";
            this.textBoxEntry.Size = new System.Drawing.Size(396, 38);
            this.textBoxEntry.TabIndex = 0;
            // 
            // ButtonOK
            // 
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.ButtonOK.Location = new System.Drawing.Point(98, 66);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(105, 55);
            this.ButtonOK.TabIndex = 1;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.Cancel.Location = new System.Drawing.Point(217, 66);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(105, 55);
            this.Cancel.TabIndex = 2;
            this.Cancel.Text = "Cancel";
            // 
            // FormKeyPad
            // 
            this.AcceptButton = this.ButtonOK;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(420, 135);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.textBoxEntry);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormKeyPad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enter Text";
            this.Load += new System.EventHandler(this.FormKeyPad_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormKeyPad_Load(object sender, EventArgs e)
        {
            textBoxEntry.Text = m_strEntry;
            // Selecting all the text lets the first keystroke replace the old value.
            textBoxEntry.SelectAll();
            TopMost = true;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // OK carries DialogResult.OK and is the AcceptButton, so a click or Enter copies the
            // text before the dialog closes; Cancel and Esc leave m_strEntry as passed in.
            m_strEntry = textBoxEntry.Text;
        }
    }
}
