/*
 * Cashier dialog. The caller sets the public fields, Load fills the pay types and the amount
 * boxes, and every edit to discount, amount off or cash tendered recomputes the amount due and the
 * change. Pay refuses short cash, turns the chosen entry into a code and closes with OK; any other
 * close resets iPaymentType. The Pay By List comes from a static of FormMainTab, while m_ptMainTab
 * supplies the other pay types and is needed to pay with one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Payment of GrandTotal less Discount (%) and AmountOff. The order-for dialog, which disables
    /// the search, hands its total with its Discount and AmountOff already taken, except at
    /// 100 %: there only what is changed here is taken, the percentage of the total before
    /// discount. The pay types are the settings' Pay By List followed by the other pay types;
    /// iPaymentType comes in as the PayBy code to preselect (cash otherwise) and goes out as the
    /// PayBy code paid, -1 when not paid. Cash tendered shows the change.
    /// </summary>
    public class FormCashier : Form
    {
        public FormMainTab m_ptMainTab;
        public float GrandTotal;
        public float Discount;
        public float AmountOff;
        public bool bDisableSearch;
        public int iPaymentType = -1;

        // PayBy code of cash (the third entry of the Pay By List).
        private const int PAY_BY_CASH = 2;

        private Label labelTotalValue;
        private TextBox textBoxDiscount;
        private TextBox textBoxAmountOff;
        private Label labelDueValue;
        private ComboBox comboBoxPayType;
        private TextBox textBoxTendered;
        private Label labelChangeValue;
        private Button buttonPay;
        private Button buttonCancel;
        /// <summary>
        /// Amount due as last computed, rounded to cents; buttonPay_Click compares the cash
        /// tendered against it.
        /// </summary>
        private float m_fDue;
        /// <summary>
        /// Discount and amount off already included in GrandTotal. Both stay 0 unless Load takes
        /// them from the order-for dialog.
        /// </summary>
        private float m_fDiscountTaken;
        private float m_fAmountOffTaken;

        public FormCashier()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelTotalValue = new System.Windows.Forms.Label();
            this.textBoxDiscount = new System.Windows.Forms.TextBox();
            this.textBoxAmountOff = new System.Windows.Forms.TextBox();
            this.labelDueValue = new System.Windows.Forms.Label();
            this.comboBoxPayType = new System.Windows.Forms.ComboBox();
            this.textBoxTendered = new System.Windows.Forms.TextBox();
            this.labelChangeValue = new System.Windows.Forms.Label();
            this.buttonPay = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // one row each: caption on the left, value on the right
            // 
            AddRow(this, "Total", this.labelTotalValue, "labelTotalValue", 0);
            AddRow(this, "Discount %", this.textBoxDiscount, "textBoxDiscount", 1);
            AddRow(this, "Amount Off", this.textBoxAmountOff, "textBoxAmountOff", 2);
            AddRow(this, "Amount Due", this.labelDueValue, "labelDueValue", 3);
            AddRow(this, "Pay By", this.comboBoxPayType, "comboBoxPayType", 4);
            AddRow(this, "Cash Tendered", this.textBoxTendered, "textBoxTendered", 5);
            AddRow(this, "Change", this.labelChangeValue, "labelChangeValue", 6);
            this.textBoxDiscount.TextChanged += new System.EventHandler(this.textBoxAmounts_TextChanged);
            this.textBoxDiscount.DoubleClick += new System.EventHandler(this.textBoxNumPad_DoubleClick);
            this.textBoxAmountOff.TextChanged += new System.EventHandler(this.textBoxAmounts_TextChanged);
            this.textBoxAmountOff.DoubleClick += new System.EventHandler(this.textBoxNumPad_DoubleClick);
            this.textBoxTendered.TextChanged += new System.EventHandler(this.textBoxAmounts_TextChanged);
            this.textBoxTendered.DoubleClick += new System.EventHandler(this.textBoxNumPad_DoubleClick);
            this.comboBoxPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.labelDueValue.ForeColor = System.Drawing.Color.Blue;
            this.labelChangeValue.ForeColor = System.Drawing.Color.Red;
            // 
            // buttonPay
            // 
            this.buttonPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.buttonPay.Location = new System.Drawing.Point(12, 362);
            this.buttonPay.Name = "buttonPay";
            this.buttonPay.Size = new System.Drawing.Size(180, 58);
            this.buttonPay.TabIndex = 14;
            this.buttonPay.Text = "Pay";
            this.buttonPay.Click += new System.EventHandler(this.buttonPay_Click);
            this.Controls.Add(this.buttonPay);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.buttonCancel.Location = new System.Drawing.Point(208, 362);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(180, 58);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "Cancel";
            this.Controls.Add(this.buttonCancel);
            // 
            // FormCashier
            // 
            this.AcceptButton = this.buttonPay;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(400, 432);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormCashier";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cashier";
            this.Load += new System.EventHandler(this.FormCashier_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCashier_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal static void AddRow(Form form, string strCaption, Control value, string strName, int iRow)
        {
            Label label = new Label();
            label.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            label.Location = new System.Drawing.Point(12, 12 + iRow * 50);
            label.Size = new System.Drawing.Size(170, 30);
            label.Text = strCaption;
            form.Controls.Add(label);
            value.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            value.Location = new System.Drawing.Point(188, 9 + iRow * 50);
            value.Name = strName;
            value.Size = new System.Drawing.Size(200, 32);
            // Value controls get odd tab indexes 1 to 13 in row order, ahead of Pay (14) and
            // Cancel (15).
            value.TabIndex = iRow * 2 + 1;
            form.Controls.Add(value);
        }

        private void FormCashier_Load(object sender, EventArgs e)
        {
            foreach (object payBy in FormMainTab.m_alPayByList)
            {
                comboBoxPayType.Items.Add(payBy.ToString());
            }
            if (m_ptMainTab != null && m_ptMainTab.m_alOtherPayType != null)
            {
                foreach (object otherPayType in m_ptMainTab.m_alOtherPayType)
                {
                    comboBoxPayType.Items.Add(otherPayType.ToString());
                }
            }
            // The code is used directly as the list index. An out-of-range code falls back to
            // cash, and with fewer than three entries nothing is selected.
            if (iPaymentType >= 0 && iPaymentType < FormMainTab.m_alPayByList.Count)
            {
                comboBoxPayType.SelectedIndex = iPaymentType;
            }
            else if (comboBoxPayType.Items.Count > PAY_BY_CASH)
            {
                comboBoxPayType.SelectedIndex = PAY_BY_CASH;
            }
            // At 100 % the order-for dialog hands its total before discount (GetMaxTotal).
            if (bDisableSearch && Discount != 100)
            {
                // Checking for 100 keeps the divisor 100 − m_fDiscountTaken in vUpdateAmounts from
                // becoming zero. These values must be set before the boxes below, whose
                // TextChanged already computes the amount due.
                m_fDiscountTaken = Discount;
                m_fAmountOffTaken = AmountOff;
            }
            // Each box's TextChanged reads both boxes back into the fields.
            string strAmountOff = AmountOff.ToString("0.00");
            labelTotalValue.Text = string.Format("{0:c}", GrandTotal);
            // This fires vUpdateAmounts while the amount-off box is still empty, which reads
            // AmountOff back as 0. The string saved above restores it on the next line.
            textBoxDiscount.Text = Discount.ToString();
            textBoxAmountOff.Text = strAmountOff;
            vUpdateAmounts();
            TopMost = true;
        }

        private void FormCashier_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                // Covers Cancel, Esc and the close box alike, so a cancelled dialog returns -1
                // rather than the preselected code.
                iPaymentType = -1;
            }
        }

        private void textBoxAmounts_TextChanged(object sender, EventArgs e)
        {
            vUpdateAmounts();
        }

        private void textBoxNumPad_DoubleClick(object sender, EventArgs e)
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
        /// Due = total × (100 − discount) / 100 − amount off, in cents, for a total before discount;
        /// the change is the cash tendered less the amount due.
        /// </summary>
        private void vUpdateAmounts()
        {
            // A box that does not parse, such as an empty one, sets its field to 0, which is
            // TryParse's failure value.
            float.TryParse(textBoxDiscount.Text, out Discount);
            float.TryParse(textBoxAmountOff.Text, out AmountOff);
            // Rebuilds the total before discount. With 10 % and 5 taken and GrandTotal 40, this is
            // (40 + 5) × 100 / 90 = 50. Unchanged boxes then give a due of 40; raising the
            // discount to 20 gives 40 − 50 × 10 / 100 = 35, the same as 50 × 0.8 − 5. With nothing
            // taken, the value is just GrandTotal.
            float fBeforeDiscount = (GrandTotal + m_fAmountOffTaken) * 100.0f / (100.0f - m_fDiscountTaken);
            m_fDue = (float)Math.Round(GrandTotal - fBeforeDiscount * (Discount - m_fDiscountTaken) / 100.0f - (AmountOff - m_fAmountOffTaken), 2);
            labelDueValue.Text = string.Format("{0:c}", m_fDue);
            float fTendered = 0;
            if (float.TryParse(textBoxTendered.Text, out fTendered))
            {
                labelChangeValue.Text = string.Format("{0:c}", fTendered - m_fDue);
            }
            else
            {
                labelChangeValue.Text = "";
            }
        }

        private void buttonPay_Click(object sender, EventArgs e)
        {
            string strPayType = comboBoxPayType.Text;
            float fTendered = 0;
            // Cash is checked only when the tendered text parses, so an empty box pays without a
            // check. For example, 30 tendered against 40 due keeps the form open, since Pay has no
            // DialogResult of its own.
            if (comboBoxPayType.SelectedIndex == PAY_BY_CASH && float.TryParse(textBoxTendered.Text, out fTendered) && fTendered < m_fDue)
            {
                MessageBox.Show("Cash tendered is less than the amount due.");
                return;
            }
            if (comboBoxPayType.SelectedIndex < FormMainTab.m_alPayByList.Count)
            {
                iPaymentType = FormMainTab.iGetPayByIndex(strPayType);
            }
            else
            {
                iPaymentType = m_ptMainTab.iGetOtherPaymentValue(strPayType);
            }
            // Set before Close so that FormCashier_FormClosed keeps iPaymentType.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
