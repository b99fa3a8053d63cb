/*
 * Charges the amount due on an unpaid order and records the charge. Typing an order number runs
 * fGetAmountDue, which asks the main tab whether the order is paid and works out total less
 * discount. Charge runs fGetAmountDue again, sends the amount to the chosen gateway and, if
 * approved, stores the masked card through bAddCreditCardCaptured. Discount and AmountOff are set
 * as a side effect of every lookup. After OK they therefore belong to m_OrderNum, the order
 * actually charged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace EzOrder
{
    /// <summary>
    /// Charges an unpaid order's amount due to a card: through the CardConnect gateway when the
    /// settings' Credit Card Provider names it, else through the gateway at strURL. Approved: the
    /// charge is recorded in CreditCard and the dialog closes with OK, m_OrderNum and the order's
    /// Discount and AmountOff for the caller to mark it paid. Declined: a message, and the order
    /// stays unpaid.
    /// </summary>
    public class FormCreditCardCaptue : Form
    {
        public FormMainTab m_ptMainTab;
        public int m_OrderNum;
        /// <summary>
        /// Only the window title and the strURL gateway call use this flag.
        /// </summary>
        public bool m_TestMode;
        public float Discount;
        public float AmountOff;

        /// <summary>
        /// The constructor's gateway settings are used only on the non-CardConnect path.
        /// </summary>
        private string m_strURL;
        private string m_strLoginID;
        private string m_strTransKey;

        private TextBox textBoxOrderNum;
        private Label labelAmountValue;
        private TextBox textBoxCardNum;
        private TextBox textBoxExpire;
        private TextBox textBoxName;
        private Label labelResult;
        private Button buttonCharge;
        private Button buttonCancel;

        public FormCreditCardCaptue(string strURL, string strLoginID, string strTransKey)
        {
            m_strURL = strURL;
            m_strLoginID = strLoginID;
            m_strTransKey = strTransKey;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.textBoxOrderNum = new System.Windows.Forms.TextBox();
            this.labelAmountValue = new System.Windows.Forms.Label();
            this.textBoxCardNum = new System.Windows.Forms.TextBox();
            this.textBoxExpire = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelResult = new System.Windows.Forms.Label();
            this.buttonCharge = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // one row each: caption on the left, value on the right
            // 
            FormCashier.AddRow(this, "Order #", this.textBoxOrderNum, "textBoxOrderNum", 0);
            FormCashier.AddRow(this, "Amount", this.labelAmountValue, "labelAmountValue", 1);
            FormCashier.AddRow(this, "Card Number", this.textBoxCardNum, "textBoxCardNum", 2);
            FormCashier.AddRow(this, "Expire (MMYY)", this.textBoxExpire, "textBoxExpire", 3);
            FormCashier.AddRow(this, "Card Holder", this.textBoxName, "textBoxName", 4);
            this.textBoxOrderNum.TextChanged += new System.EventHandler(this.textBoxOrderNum_TextChanged);
            // 
            // labelResult
            // 
            this.labelResult.ForeColor = System.Drawing.Color.Red;
            this.labelResult.Location = new System.Drawing.Point(12, 262);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(376, 40);
            this.Controls.Add(this.labelResult);
            // 
            // buttonCharge
            // 
            this.buttonCharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.buttonCharge.Location = new System.Drawing.Point(12, 312);
            this.buttonCharge.Name = "buttonCharge";
            this.buttonCharge.Size = new System.Drawing.Size(180, 58);
            this.buttonCharge.TabIndex = 9;
            this.buttonCharge.Text = "Charge";
            this.buttonCharge.Click += new System.EventHandler(this.buttonCharge_Click);
            this.Controls.Add(this.buttonCharge);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.buttonCancel.Location = new System.Drawing.Point(208, 312);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(180, 58);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.Controls.Add(this.buttonCancel);
            // 
            // FormCreditCardCaptue
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(400, 382);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormCreditCardCaptue";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Credit Card";
            this.Load += new System.EventHandler(this.FormCreditCardCaptue_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormCreditCardCaptue_Load(object sender, EventArgs e)
        {
            if (m_OrderNum > 0)
            {
                textBoxOrderNum.Text = m_OrderNum.ToString();
            }
            if (m_TestMode)
            {
                this.Text = "Credit Card (test mode)";
            }
            TopMost = true;
        }

        private void textBoxOrderNum_TextChanged(object sender, EventArgs e)
        {
            int iOrderNum = 0;
            string strMessage = "";
            // -1 marks "no amount", which leaves the label blank. The message is not shown while
            // typing.
            float fDue = -1;
            if (int.TryParse(textBoxOrderNum.Text, out iOrderNum))
            {
                fDue = fGetAmountDue(iOrderNum, ref strMessage);
            }
            labelAmountValue.Text = fDue >= 0 ? string.Format("{0:c}", fDue) : "";
        }

        /// <summary>
        /// The order's total less its Discount (%) and AmountOff, which are kept for the caller;
        /// -1 with strMessage for an order that is not there or already paid.
        /// </summary>
        private float fGetAmountDue(int iOrderNum, ref string strMessage)
        {
            string strTotal = "";
            string strPaid = "";
            string strDiscount = "";
            string strAmountOff = "";
            // bIsOrderPaid returns true for a paid order and fills the four strings through ref.
            if (m_ptMainTab.bIsOrderPaid(iOrderNum, ref strTotal, ref strPaid, ref strDiscount, ref strAmountOff))
            {
                strMessage = string.Format("Order #{0} is already paid and closed.", iOrderNum);
                return -1;
            }
            // The ref strings must hold numbers for these conversions. A total of zero or less is
            // treated as no such order.
            float fTotal = Convert.ToSingle(strTotal);
            if (fTotal <= 0)
            {
                strMessage = "Invalid Order Number.";
                return -1;
            }
            Discount = Convert.ToSingle(strDiscount);
            AmountOff = Convert.ToSingle(strAmountOff);
            // A total of 50, Discount 10 and AmountOff 5 gives 50 × 90 / 100 − 5 = 40.00. A result
            // below zero is treated by both callers as no amount.
            return (float)Math.Round(fTotal * (100.0f - Discount) / 100.0f - AmountOff, 2);
        }

        private void buttonCharge_Click(object sender, EventArgs e)
        {
            int iOrderNum = 0;
            // This default message covers an order number that does not parse, where fGetAmountDue
            // is never called. It also appears when the amount works out below zero.
            string strMessage = "Invalid Order Number.";
            float fDue = -1;
            if (int.TryParse(textBoxOrderNum.Text, out iOrderNum))
            {
                // The amount is recomputed here instead of read from the label, so the charge
                // matches the order as it is at this moment.
                fDue = fGetAmountDue(iOrderNum, ref strMessage);
            }
            if (fDue < 0)
            {
                vShowResult(strMessage);
                return;
            }

            string strCardNum = textBoxCardNum.Text.Trim();
            string strExpire = textBoxExpire.Text.Trim();
            string strTransID = "";
            bool bApproved = false;
            // The provider name is compared ignoring case. Any other value, including null, sends
            // the charge to the strURL gateway.
            if (string.Equals(m_ptMainTab.m_CreditCardProvider, "CardConnect", StringComparison.OrdinalIgnoreCase))
            {
                CardConnectProcessor processor = new CardConnectProcessor();
                processor.vSetupMerchant(m_ptMainTab.m_CCMid, m_ptMainTab.m_CCEndPoint, m_ptMainTab.m_CCUserName, m_ptMainTab.m_CCPassword);
                // The amount goes as a two-decimal string, so 40 is sent as "40.00".
                JObject response = processor.authTransactionWithCapture(iOrderNum.ToString(), strCardNum, strExpire, fDue.ToString("0.00"), textBoxName.Text, "", "");
                // Only a respstat of "A" counts as approved, and a missing respstat means
                // declined. A missing retref becomes an empty transaction ID.
                bApproved = ((string)response["respstat"] == "A");
                strMessage = (string)response["resptext"];
                strTransID = (string)response["retref"] ?? "";
            }
            else
            {
                bApproved = FormCreditCardProcessor.bPostCharge(m_strURL, m_strLoginID, m_strTransKey, m_TestMode, fDue, strCardNum, strExpire, ref strTransID, ref strMessage);
            }
            if (!bApproved)
            {
                vShowResult(string.Format("Card declined, order #{0} is not paid: {1}", iOrderNum, strMessage));
                return;
            }

            // Only the last four digits of the card are kept.
            string strMasked = strCardNum.Length > 4 ? "XXXX" + strCardNum.Substring(strCardNum.Length - 4) : strCardNum;
            int iDbId = 0;
            m_ptMainTab.bAddCreditCardCaptured(iOrderNum, strMasked, strExpire, textBoxName.Text, strTransID, fDue, 0, "0", ref iDbId, "");
            // The charged order number is returned to the caller, even if it differs from the one
            // the dialog was opened with.
            m_OrderNum = iOrderNum;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void vShowResult(string strMessage)
        {
            // The message shows both in the red label, where it stays after the box is closed, and
            // in a message box.
            labelResult.Text = strMessage;
            MessageBox.Show(strMessage, "Credit Card");
        }
    }
}
