/*
 * Charges a card from a fixed dialog. The caller sets post_url, API_LOGIN_ID, TRANSACTION_KEY and
 * m_TestMode before showing it. Charge checks the amount and passes it, with the card fields, to
 * bPostCharge. The transaction ID or the failure text then ends up in labelResult. bPostCharge is
 * static and reads no form state, so it behaves the same when called from elsewhere with other
 * values.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Card charge window: posts the amount and card to the gateway at post_url (the settings'
    /// Credit Card Processor URL) with API_LOGIN_ID and TRANSACTION_KEY and shows the answer.
    /// </summary>
    public class FormCreditCardProcessor : Form
    {
        public FormMainTab m_ptMainTab;
        /// <summary>
        /// Read on every Charge click; a null or empty value makes bPostCharge stop with the
        /// not-set-up message before any network call.
        /// </summary>
        public string post_url;
        /// <summary>
        /// Sent to the gateway as x_test_request TRUE or FALSE.
        /// </summary>
        public bool m_TestMode;
        public string API_LOGIN_ID;
        public string TRANSACTION_KEY;
        public string m_AppPath;
        public string m_INIPath;

        private TextBox textBoxAmount;
        private TextBox textBoxCardNum;
        private TextBox textBoxExpire;
        private Label labelResult;
        private Button buttonCharge;
        private Button buttonClose;

        public FormCreditCardProcessor()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.textBoxAmount = new System.Windows.Forms.TextBox();
            this.textBoxCardNum = new System.Windows.Forms.TextBox();
            this.textBoxExpire = new System.Windows.Forms.TextBox();
            this.labelResult = new System.Windows.Forms.Label();
            this.buttonCharge = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // one row each: caption on the left, value on the right
            // 
            FormCashier.AddRow(this, "Amount", this.textBoxAmount, "textBoxAmount", 0);
            FormCashier.AddRow(this, "Card Number", this.textBoxCardNum, "textBoxCardNum", 1);
            FormCashier.AddRow(this, "Expire (MMYY)", this.textBoxExpire, "textBoxExpire", 2);
            // 
            // labelResult
            // 
            this.labelResult.ForeColor = System.Drawing.Color.Red;
            this.labelResult.Location = new System.Drawing.Point(12, 162);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(376, 40);
            this.Controls.Add(this.labelResult);
            // 
            // buttonCharge
            // 
            this.buttonCharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.buttonCharge.Location = new System.Drawing.Point(12, 212);
            this.buttonCharge.Name = "buttonCharge";
            this.buttonCharge.Size = new System.Drawing.Size(180, 58);
            this.buttonCharge.TabIndex = 7;
            this.buttonCharge.Text = "Charge";
            this.buttonCharge.Click += new System.EventHandler(this.buttonCharge_Click);
            this.Controls.Add(this.buttonCharge);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.buttonClose.Location = new System.Drawing.Point(208, 212);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(180, 58);
            this.buttonClose.TabIndex = 8;
            this.buttonClose.Text = "Close";
            this.Controls.Add(this.buttonClose);
            // 
            // FormCreditCardProcessor
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(400, 282);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormCreditCardProcessor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Credit Card Processor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void buttonCharge_Click(object sender, EventArgs e)
        {
            float fAmount = 0;
            // Parsing uses the current culture; zero, negative or unparsable text stops here, so
            // bPostCharge always receives a positive amount.
            if (!float.TryParse(textBoxAmount.Text, out fAmount) || fAmount <= 0)
            {
                labelResult.Text = "Please enter the amount.";
                return;
            }
            string strTransID = "";
            string strMessage = "";
            // Card number and expiry go out exactly as typed, with no check here; the gateway's
            // reason text is the only feedback on bad values.
            if (bPostCharge(post_url, API_LOGIN_ID, TRANSACTION_KEY, m_TestMode, fAmount, textBoxCardNum.Text, textBoxExpire.Text, ref strTransID, ref strMessage))
            {
                labelResult.Text = "Approved, transaction " + strTransID;
            }
            else
            {
                labelResult.Text = strMessage;
            }
        }

        /// <summary>
        /// Posts an authorize-and-capture form to the gateway at strUrl and reads its answer, one
        /// line of '|'-separated fields: 1 response code (1 approved, 2 declined, 3 error), 4
        /// reason text, 7 transaction ID. Returns true only when approved; strMessage tells why
        /// not otherwise.
        /// </summary>
        public static bool bPostCharge(string strUrl, string strLoginID, string strTransKey, bool bTestMode, float fAmount, string strCardNum, string strExpire, ref string strTransID, ref string strMessage)
        {
            if (string.IsNullOrEmpty(strUrl))
            {
                strMessage = "Credit card processor is not set up.";
                return false;
            }
            NameValueCollection values = new NameValueCollection();
            values.Add("x_login", strLoginID ?? "");
            values.Add("x_tran_key", strTransKey ?? "");
            values.Add("x_version", "3.1");
            values.Add("x_type", "AUTH_CAPTURE");
            values.Add("x_method", "CC");
            values.Add("x_card_num", strCardNum);
            values.Add("x_exp_date", strExpire);
            // Invariant two-decimal text keeps a dot separator under any culture: 12.5 becomes
            // "12.50" and 3.456 rounds to "3.46".
            values.Add("x_amount", fAmount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
            values.Add("x_delim_data", "TRUE");
            values.Add("x_delim_char", "|");
            values.Add("x_relay_response", "FALSE");
            values.Add("x_test_request", bTestMode ? "TRUE" : "FALSE");
            string strResponse = "";
            try
            {
                using (WebClient client = new WebClient())
                {
                    // UploadValues sends the collection form-encoded and returns the raw body,
                    // which is decoded here as UTF-8.
                    strResponse = Encoding.UTF8.GetString(client.UploadValues(strUrl, "POST", values));
                }
            }
            catch (WebException ex)
            {
                strMessage = "Credit card processor error: " + ex.Message;
                return false;
            }
            string[] fields = strResponse.Split('|');
            // A body with fewer than six separators is not a gateway result, so it is shown raw
            // instead, such as an HTML error page.
            if (fields.Length < 7)
            {
                strMessage = "Credit card processor error: " + strResponse;
                return false;
            }
            // Transaction ID and reason are filled for declines and errors too, so whenever this
            // point returns false, strMessage carries the gateway's reason.
            strTransID = fields[6];
            strMessage = fields[3];
            return fields[0] == "1";
        }
    }
}
