/*
 * A modal keypad that edits a number as text: the caller sets m_strEntry, m_Title and
 * m_EnableTextEntry before showing it, Load copies them into the caption and text box, and the pad
 * buttons edit only the text box. m_strEntry is written back only in the OK handler, so Cancel or
 * closing the window leaves the caller's value as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Number pad dialog: digits, '.', backspace and clear edit m_strEntry, OK returns it with
    /// DialogResult.OK. m_Title is the caption; the text box takes typing only when
    /// m_EnableTextEntry is set.
    /// </summary>
    public class FormNumPad : Form
    {
        public string m_strEntry = "";
        public string m_Title = "";
        public bool m_EnableTextEntry;
        private TextBox textBoxEntry;
        private Button NumPadButtonBack;
        private Button NumPadButtonReset;
        private Button ButtonOK;
        private Button Cancel;

        public FormNumPad()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.textBoxEntry = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxEntry
            // 
            this.textBoxEntry.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F);
            this.textBoxEntry.Location = new System.Drawing.Point(12, 12);
            this.textBoxEntry.Name = "textBoxEntry";
            this.textBoxEntry.Size = new System.Drawing.Size(276, 38);
            this.textBoxEntry.TabIndex = 0;
            this.Controls.Add(this.textBoxEntry);
            // 
            // 7 8 9 / 4 5 6 / 1 2 3 / . 0 <-, then Clear, OK, Cancel
            // 
            string[] strKeys = { "7", "8", "9", "4", "5", "6", "1", "2", "3", ".", "0" };
            for (int i = 0; i < strKeys.Length; i++)
            {
                Button button = NewPadButton("NumPadButton" + i, strKeys[i], i);
                button.Click += new System.EventHandler(this.NumPadButton_Click);
            }
            this.NumPadButtonBack = NewPadButton("NumPadButtonBack", "<-", 11);
            this.NumPadButtonBack.Click += new System.EventHandler(this.NumPadButtonBack_Click);
            this.NumPadButtonReset = NewPadButton("NumPadButtonReset", "Clear", 12);
            this.NumPadButtonReset.Click += new System.EventHandler(this.NumPadButtonReset_Click);
            this.ButtonOK = NewPadButton("ButtonOK", "OK", 13);
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            this.Cancel = NewPadButton("Cancel", "Cancel", 14);
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // FormNumPad
            // 
            this.AcceptButton = this.ButtonOK;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(300, 382);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormNumPad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormNumPad_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Adds a button in cell iCell of a three-column grid under the text box.
        /// </summary>
        private Button NewPadButton(string strName, string strText, int iCell)
        {
            Button button = new Button();
            button.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            // Column is iCell mod 3 and row is iCell div 3, in steps of 94 by 64 pixels; for
            // example OK in cell 13 lands at column 1, row 4, that is (106, 318), and its 58 pixel
            // height ends at 376, inside the 382 pixel client area.
            button.Location = new System.Drawing.Point(12 + (iCell % 3) * 94, 62 + (iCell / 3) * 64);
            button.Name = strName;
            button.Size = new System.Drawing.Size(88, 58);
            // The text box holds tab index 0, so buttons start at 1.
            button.TabIndex = iCell + 1;
            button.Text = strText;
            this.Controls.Add(button);
            return button;
        }

        private void FormNumPad_Load(object sender, EventArgs e)
        {
            this.Text = m_Title;
            // Read only blocks typing and pasting, which leaves the pad buttons, since they set
            // Text directly, as the only way to edit.
            textBoxEntry.ReadOnly = !m_EnableTextEntry;
            textBoxEntry.Text = m_strEntry;
            TopMost = true;
        }

        private void NumPadButton_Click(object sender, EventArgs e)
        {
            // Appends the pressed key's caption at the end, whatever the caret position.
            textBoxEntry.Text = textBoxEntry.Text + ((Button)sender).Text;
        }

        private void NumPadButtonBack_Click(object sender, EventArgs e)
        {
            if (textBoxEntry.Text.Length > 0)
            {
                textBoxEntry.Text = textBoxEntry.Text.Substring(0, textBoxEntry.Text.Length - 1);
            }
        }

        private void NumPadButtonReset_Click(object sender, EventArgs e)
        {
            textBoxEntry.Text = "";
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Runs before the OK button's DialogResult closes the dialog; Enter also lands here
            // because ButtonOK is the AcceptButton.
            m_strEntry = textBoxEntry.Text;
        }
    }
}
