/*
 * Shows m_strURL in a read-only box so it can be copied.
 */
using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// The map window: Mono has no web browser control here, so the page m_strURL is named, to be
    /// opened in a browser.
    /// </summary>
    public class FormWebBrowser : Form
    {
        public string m_strURL = "";
        private Label labelTitle;
        private TextBox textBoxURL;
        private Button ButtonClose;

        public FormWebBrowser()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.textBoxURL = new System.Windows.Forms.TextBox();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(12, 12);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(560, 26);
            this.labelTitle.Text = "Directions page:";
            // 
            // textBoxURL
            // 
            this.textBoxURL.Location = new System.Drawing.Point(12, 42);
            this.textBoxURL.Multiline = true;
            this.textBoxURL.Name = "textBoxURL";
            this.textBoxURL.ReadOnly = true;
            this.textBoxURL.Size = new System.Drawing.Size(560, 90);
            this.textBoxURL.TabIndex = 0;
            // 
            // ButtonClose
            // 
            this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonClose.Location = new System.Drawing.Point(237, 145);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(110, 45);
            this.ButtonClose.TabIndex = 1;
            this.ButtonClose.Text = "Close";
            // 
            // FormWebBrowser
            // 
            this.AcceptButton = this.ButtonClose;
            this.CancelButton = this.ButtonClose;
            this.ClientSize = new System.Drawing.Size(585, 205);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.textBoxURL);
            this.Controls.Add(this.ButtonClose);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Name = "FormWebBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Map";
            this.Load += new System.EventHandler(this.FormWebBrowser_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormWebBrowser_Load(object sender, EventArgs e)
        {
            // The address is copied only when the form loads, so it must be set before Show. Later
            // changes are not displayed.
            textBoxURL.Text = m_strURL;
        }
    }
}
