/*
 * A modal discount picker that returns its result to the caller through the public fields
 * m_CouponType and m_CouponVal. A type of 0 means a percentage and 1 means a fixed amount off.
 * Quick-input buttons set both fields and close with OK at once. Manual input builds a number one
 * key at a time in m_strEntry, and OK parses it using the type chosen by the radio buttons. A
 * 13-character coupon code can be looked up (Find) or claimed (Claim) by POSTing a JSON
 * CouponCodeCmd to a server named in an ini file. A successful claim fills the same result fields,
 * and the caller must set m_ptMainTab, m_strEntry and m_Title before showing the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using Newtonsoft.Json;
using System.IO;

namespace EzOrder
{
    public class FormCoupon : Form
    {
        private GroupBox groupBox1;
        private TextBox textBoxEntry;
        private Button NumPadButton0;
        private Button NumPadButton9;
        private Button NumPadButton8;
        private Button NumPadButton7;
        private Button NumPadButton6;
        private Button NumPadButton5;
        private Button NumPadButton4;
        private Button NumPadButton3;
        private Button NumPadButton2;
        private Button NumPadButton1;
        private Button NumPadButtonDot;
        private Button NumPadButtonReset;
        private Button ButtonOK;
        private Button Cancel;
        /// <summary>
        /// 0 for a percentage discount and 1 for an amount off, as the quick buttons and the radio
        /// buttons set it. Load resets it to 1 each time the form opens.
        /// </summary>
        public int m_CouponType;
        /// <summary>
        /// Read together with m_CouponType. For example, 15 with type 0 is 15 percent, while 15
        /// with type 1 is 15 currency units off.
        /// </summary>
        public float m_CouponVal;
        /// <summary>
        /// Only its m_strOnlineOrderClientID is used, as the ClientId sent to the coupon server. It
        /// is read before the try block in both coupon handlers, so a null here throws out of the
        /// click handler.
        /// </summary>
        public FormMainTab m_ptMainTab;
        /// <summary>
        /// Manual entry buffer that the keypad appends to and mirrors into the read-only
        /// textBoxEntry. The caller may preset it, and a preset of "0" or "0.0" is cleared on load.
        /// </summary>
        public string m_strEntry;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private GroupBox groupBox2;
        private Button button20Off;
        private Button button15Off;
        private Button button10Off;
        private Button button5Off;
        private Button button30Percent;
        private Button button25Percent;
        private Button button20Percent;
        private Button button15Percent;
        private Button button10Percent;
        private Button button5Percent;
        private Button buttonZeroOff;
        private Button buttonZeroPercent;
        private TextBox textBoxCouponCode;
        private Button button1;
        private Label labelMessage;
        private Button button2;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Set only when a claimed coupon returns a rate below 1; an amount-off claim leaves it
        /// unchanged.
        /// </summary>
        public string m_couponCode;

        /// <summary>
        /// Copied into the window caption when the form loads.
        /// </summary>
        public string m_Title = "";

        /// <summary>
        /// Both text boxes report focus to textBoxEnter, so the keypad can tell which box the
        /// digits belong to.
        /// </summary>
        public FormCoupon()
        {
            this.InitializeComponent();
            this.textBoxEntry.Enter += new System.EventHandler(this.textBoxEnter);
            this.textBoxCouponCode.Enter += new System.EventHandler(this.textBoxEnter);
        }

        /// <summary>
        /// The last text box that received focus, or null if neither has yet. Clicking a keypad
        /// button does not change it, because only the two text boxes are hooked. So digits keep
        /// going to the box the user last selected.
        /// </summary>
        private System.Windows.Forms.TextBox focusedTextBox;
        private void textBoxEnter(object sender, EventArgs e)
        {
                this.focusedTextBox = (System.Windows.Forms.TextBox)sender;
        }


        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form
        /// cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires every click handler. textBoxEntry is
        /// ReadOnly, so its text changes only through the keypad handlers and Load. Cancel carries
        /// DialogResult.Cancel on its own as well as through its handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCoupon));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.textBoxCouponCode = new System.Windows.Forms.TextBox();
            this.NumPadButtonDot = new System.Windows.Forms.Button();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.NumPadButton0 = new System.Windows.Forms.Button();
            this.textBoxEntry = new System.Windows.Forms.TextBox();
            this.NumPadButton9 = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.NumPadButton8 = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.NumPadButton7 = new System.Windows.Forms.Button();
            this.NumPadButton6 = new System.Windows.Forms.Button();
            this.NumPadButton5 = new System.Windows.Forms.Button();
            this.NumPadButton4 = new System.Windows.Forms.Button();
            this.NumPadButton3 = new System.Windows.Forms.Button();
            this.NumPadButton2 = new System.Windows.Forms.Button();
            this.NumPadButton1 = new System.Windows.Forms.Button();
            this.NumPadButtonReset = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonZeroOff = new System.Windows.Forms.Button();
            this.buttonZeroPercent = new System.Windows.Forms.Button();
            this.button20Off = new System.Windows.Forms.Button();
            this.button15Off = new System.Windows.Forms.Button();
            this.button10Off = new System.Windows.Forms.Button();
            this.button5Off = new System.Windows.Forms.Button();
            this.button30Percent = new System.Windows.Forms.Button();
            this.button25Percent = new System.Windows.Forms.Button();
            this.button20Percent = new System.Windows.Forms.Button();
            this.button15Percent = new System.Windows.Forms.Button();
            this.button10Percent = new System.Windows.Forms.Button();
            this.button5Percent = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelMessage);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.textBoxCouponCode);
            this.groupBox1.Controls.Add(this.NumPadButtonDot);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.NumPadButton0);
            this.groupBox1.Controls.Add(this.textBoxEntry);
            this.groupBox1.Controls.Add(this.NumPadButton9);
            this.groupBox1.Controls.Add(this.ButtonOK);
            this.groupBox1.Controls.Add(this.NumPadButton8);
            this.groupBox1.Controls.Add(this.Cancel);
            this.groupBox1.Controls.Add(this.NumPadButton7);
            this.groupBox1.Controls.Add(this.NumPadButton6);
            this.groupBox1.Controls.Add(this.NumPadButton5);
            this.groupBox1.Controls.Add(this.NumPadButton4);
            this.groupBox1.Controls.Add(this.NumPadButton3);
            this.groupBox1.Controls.Add(this.NumPadButton2);
            this.groupBox1.Controls.Add(this.NumPadButton1);
            this.groupBox1.Controls.Add(this.NumPadButtonReset);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(14, 243);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(820, 217);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Manual Input";
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.ForeColor = System.Drawing.Color.Red;
            this.labelMessage.Location = new System.Drawing.Point(559, 115);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(0, 25);
            this.labelMessage.TabIndex = 27;
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.button2.Location = new System.Drawing.Point(693, 57);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(116, 48);
            this.button2.TabIndex = 26;
            this.button2.Text = "Find";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.button1.Location = new System.Drawing.Point(558, 56);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(116, 48);
            this.button1.TabIndex = 25;
            this.button1.Text = "Claim";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBoxCouponCode
            // 
            this.textBoxCouponCode.Location = new System.Drawing.Point(559, 19);
            this.textBoxCouponCode.Name = "textBoxCouponCode";
            this.textBoxCouponCode.Size = new System.Drawing.Size(250, 31);
            this.textBoxCouponCode.TabIndex = 23;
            this.textBoxCouponCode.DoubleClick += new System.EventHandler(this.textBoxCouponCode_DoubleClick);
            // 
            // NumPadButtonDot
            // 
            this.NumPadButtonDot.Font = new System.Drawing.Font("Microsoft Sans Serif", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumPadButtonDot.Location = new System.Drawing.Point(325, 160);
            this.NumPadButtonDot.Name = "NumPadButtonDot";
            this.NumPadButtonDot.Size = new System.Drawing.Size(112, 48);
            this.NumPadButtonDot.TabIndex = 20;
            this.NumPadButtonDot.Text = ".";
            this.NumPadButtonDot.Click += new System.EventHandler(this.NumPadButtonDot_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.radioButton2.Location = new System.Drawing.Point(23, 88);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(179, 35);
            this.radioButton2.TabIndex = 19;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Amount Off";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.radioButton1.Location = new System.Drawing.Point(23, 30);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(180, 35);
            this.radioButton1.TabIndex = 18;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Discount %";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // NumPadButton0
            // 
            this.NumPadButton0.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumPadButton0.Location = new System.Drawing.Point(213, 160);
            this.NumPadButton0.Name = "NumPadButton0";
            this.NumPadButton0.Size = new System.Drawing.Size(112, 48);
            this.NumPadButton0.TabIndex = 19;
            this.NumPadButton0.Text = "0";
            this.NumPadButton0.Click += new System.EventHandler(this.NumPadButton0_Click);
            // 
            // textBoxEntry
            // 
            this.textBoxEntry.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEntry.Location = new System.Drawing.Point(23, 135);
            this.textBoxEntry.Name = "textBoxEntry";
            this.textBoxEntry.ReadOnly = true;
            this.textBoxEntry.Size = new System.Drawing.Size(167, 62);
            this.textBoxEntry.TabIndex = 1;
            // 
            // NumPadButton9
            // 
            this.NumPadButton9.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumPadButton9.Location = new System.Drawing.Point(437, 112);
            this.NumPadButton9.Name = "NumPadButton9";
            this.NumPadButton9.Size = new System.Drawing.Size(112, 48);
            this.NumPadButton9.TabIndex = 18;
            this.NumPadButton9.Text = "9";
            this.NumPadButton9.Click += new System.EventHandler(this.NumPadButton9_Click);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonOK.Location = new System.Drawing.Point(552, 145);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(129, 63);
            this.ButtonOK.TabIndex = 17;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // NumPadButton8
            // 
            this.NumPadButton8.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumPadButton8.Location = new System.Drawing.Point(325, 112);
            this.NumPadButton8.Name = "NumPadButton8";
            this.NumPadButton8.Size = new System.Drawing.Size(112, 48);
            this.NumPadButton8.TabIndex = 17;
            this.NumPadButton8.Text = "8";
            this.NumPadButton8.Click += new System.EventHandler(this.NumPadButton8_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cancel.Location = new System.Drawing.Point(687, 145);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(126, 63);
            this.Cancel.TabIndex = 16;
            this.Cancel.Text = "Cancel";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // NumPadButton7
            // 
            this.NumPadButton7.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumPadButton7.Location = new System.Drawing.Point(213, 112);
            this.NumPadButton7.Name = "NumPadButton7";
            this.NumPadButton7.Size = new System.Drawing.Size(112, 48);
            this.NumPadButton7.TabIndex = 16;
            this.NumPadButton7.Text = "7";
            this.NumPadButton7.Click += new System.EventHandler(this.NumPadButton7_Click);
            // 
            // NumPadButton6
            // 
            this.NumPadButton6.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumPadButton6.Location = new System.Drawing.Point(437, 64);
            this.NumPadButton6.Name = "NumPadButton6";
            this.NumPadButton6.Size = new System.Drawing.Size(112, 48);
            this.NumPadButton6.TabIndex = 15;
            this.NumPadButton6.Text = "6";
            this.NumPadButton6.Click += new System.EventHandler(this.NumPadButton6_Click);
            // 
            // NumPadButton5
            // 
            this.NumPadButton5.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumPadButton5.Location = new System.Drawing.Point(325, 64);
            this.NumPadButton5.Name = "NumPadButton5";
            this.NumPadButton5.Size = new System.Drawing.Size(112, 48);
            this.NumPadButton5.TabIndex = 14;
            this.NumPadButton5.Text = "5";
            this.NumPadButton5.Click += new System.EventHandler(this.NumPadButton5_Click);
            // 
            // NumPadButton4
            // 
            this.NumPadButton4.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumPadButton4.Location = new System.Drawing.Point(213, 64);
            this.NumPadButton4.Name = "NumPadButton4";
            this.NumPadButton4.Size = new System.Drawing.Size(112, 48);
            this.NumPadButton4.TabIndex = 13;
            this.NumPadButton4.Text = "4";
            this.NumPadButton4.Click += new System.EventHandler(this.NumPadButton4_Click);
            // 
            // NumPadButton3
            // 
            this.NumPadButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumPadButton3.Location = new System.Drawing.Point(437, 16);
            this.NumPadButton3.Name = "NumPadButton3";
            this.NumPadButton3.Size = new System.Drawing.Size(112, 48);
            this.NumPadButton3.TabIndex = 12;
            this.NumPadButton3.Text = "3";
            this.NumPadButton3.Click += new System.EventHandler(this.NumPadButton3_Click);
            // 
            // NumPadButton2
            // 
            this.NumPadButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumPadButton2.Location = new System.Drawing.Point(325, 16);
            this.NumPadButton2.Name = "NumPadButton2";
            this.NumPadButton2.Size = new System.Drawing.Size(112, 48);
            this.NumPadButton2.TabIndex = 11;
            this.NumPadButton2.Text = "2";
            this.NumPadButton2.Click += new System.EventHandler(this.NumPadButton2_Click);
            // 
            // NumPadButton1
            // 
            this.NumPadButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumPadButton1.Location = new System.Drawing.Point(213, 16);
            this.NumPadButton1.Name = "NumPadButton1";
            this.NumPadButton1.Size = new System.Drawing.Size(112, 48);
            this.NumPadButton1.TabIndex = 10;
            this.NumPadButton1.Text = "1";
            this.NumPadButton1.Click += new System.EventHandler(this.NumPadButton1_Click);
            // 
            // NumPadButtonReset
            // 
            this.NumPadButtonReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumPadButtonReset.Location = new System.Drawing.Point(437, 160);
            this.NumPadButtonReset.Name = "NumPadButtonReset";
            this.NumPadButtonReset.Size = new System.Drawing.Size(112, 48);
            this.NumPadButtonReset.TabIndex = 22;
            this.NumPadButtonReset.Text = "Reset";
            this.NumPadButtonReset.Click += new System.EventHandler(this.NumPadButtonReset_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonZeroOff);
            this.groupBox2.Controls.Add(this.buttonZeroPercent);
            this.groupBox2.Controls.Add(this.button20Off);
            this.groupBox2.Controls.Add(this.button15Off);
            this.groupBox2.Controls.Add(this.button10Off);
            this.groupBox2.Controls.Add(this.button5Off);
            this.groupBox2.Controls.Add(this.button30Percent);
            this.groupBox2.Controls.Add(this.button25Percent);
            this.groupBox2.Controls.Add(this.button20Percent);
            this.groupBox2.Controls.Add(this.button15Percent);
            this.groupBox2.Controls.Add(this.button10Percent);
            this.groupBox2.Controls.Add(this.button5Percent);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(12, 22);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(822, 224);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Quick Input";
            // 
            // buttonZeroOff
            // 
            this.buttonZeroOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonZeroOff.Location = new System.Drawing.Point(141, 120);
            this.buttonZeroOff.Name = "buttonZeroOff";
            this.buttonZeroOff.Size = new System.Drawing.Size(130, 67);
            this.buttonZeroOff.TabIndex = 34;
            this.buttonZeroOff.Text = "$0";
            this.buttonZeroOff.Click += new System.EventHandler(this.buttonZeroOff_Click);
            // 
            // buttonZeroPercent
            // 
            this.buttonZeroPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonZeroPercent.Location = new System.Drawing.Point(10, 43);
            this.buttonZeroPercent.Name = "buttonZeroPercent";
            this.buttonZeroPercent.Size = new System.Drawing.Size(130, 71);
            this.buttonZeroPercent.TabIndex = 33;
            this.buttonZeroPercent.Text = "0%";
            this.buttonZeroPercent.Click += new System.EventHandler(this.buttonZeroPercent_Click);
            // 
            // button20Off
            // 
            this.button20Off.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button20Off.Location = new System.Drawing.Point(682, 120);
            this.button20Off.Name = "button20Off";
            this.button20Off.Size = new System.Drawing.Size(132, 67);
            this.button20Off.TabIndex = 32;
            this.button20Off.Text = "$20 Off";
            this.button20Off.Click += new System.EventHandler(this.button20Off_Click);
            // 
            // button15Off
            // 
            this.button15Off.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button15Off.Location = new System.Drawing.Point(545, 120);
            this.button15Off.Name = "button15Off";
            this.button15Off.Size = new System.Drawing.Size(131, 67);
            this.button15Off.TabIndex = 31;
            this.button15Off.Text = "$15 Off";
            this.button15Off.Click += new System.EventHandler(this.button15Off_Click);
            // 
            // button10Off
            // 
            this.button10Off.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button10Off.Location = new System.Drawing.Point(407, 120);
            this.button10Off.Name = "button10Off";
            this.button10Off.Size = new System.Drawing.Size(132, 67);
            this.button10Off.TabIndex = 30;
            this.button10Off.Text = "$10 Off";
            this.button10Off.Click += new System.EventHandler(this.button10Off_Click);
            // 
            // button5Off
            // 
            this.button5Off.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button5Off.Location = new System.Drawing.Point(272, 120);
            this.button5Off.Name = "button5Off";
            this.button5Off.Size = new System.Drawing.Size(133, 67);
            this.button5Off.TabIndex = 29;
            this.button5Off.Text = "$5 Off";
            this.button5Off.Click += new System.EventHandler(this.button5Off_Click);
            // 
            // button30Percent
            // 
            this.button30Percent.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button30Percent.Location = new System.Drawing.Point(10, 120);
            this.button30Percent.Name = "button30Percent";
            this.button30Percent.Size = new System.Drawing.Size(130, 67);
            this.button30Percent.TabIndex = 28;
            this.button30Percent.Text = "30%";
            this.button30Percent.Click += new System.EventHandler(this.button30Percent_Click);
            // 
            // button25Percent
            // 
            this.button25Percent.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button25Percent.Location = new System.Drawing.Point(682, 43);
            this.button25Percent.Name = "button25Percent";
            this.button25Percent.Size = new System.Drawing.Size(132, 71);
            this.button25Percent.TabIndex = 27;
            this.button25Percent.Text = "25%";
            this.button25Percent.Click += new System.EventHandler(this.button25Percent_Click);
            // 
            // button20Percent
            // 
            this.button20Percent.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button20Percent.Location = new System.Drawing.Point(545, 43);
            this.button20Percent.Name = "button20Percent";
            this.button20Percent.Size = new System.Drawing.Size(131, 71);
            this.button20Percent.TabIndex = 26;
            this.button20Percent.Text = "20%";
            this.button20Percent.Click += new System.EventHandler(this.button20Percent_Click);
            // 
            // button15Percent
            // 
            this.button15Percent.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button15Percent.Location = new System.Drawing.Point(407, 43);
            this.button15Percent.Name = "button15Percent";
            this.button15Percent.Size = new System.Drawing.Size(132, 71);
            this.button15Percent.TabIndex = 25;
            this.button15Percent.Text = "15%";
            this.button15Percent.Click += new System.EventHandler(this.button15Percent_Click);
            // 
            // button10Percent
            // 
            this.button10Percent.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button10Percent.Location = new System.Drawing.Point(272, 43);
            this.button10Percent.Name = "button10Percent";
            this.button10Percent.Size = new System.Drawing.Size(133, 71);
            this.button10Percent.TabIndex = 24;
            this.button10Percent.Text = "10%";
            this.button10Percent.Click += new System.EventHandler(this.button10Percent_Click);
            // 
            // button5Percent
            // 
            this.button5Percent.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button5Percent.Location = new System.Drawing.Point(141, 43);
            this.button5Percent.Name = "button5Percent";
            this.button5Percent.Size = new System.Drawing.Size(130, 71);
            this.button5Percent.TabIndex = 23;
            this.button5Percent.Text = "5%";
            this.button5Percent.Click += new System.EventHandler(this.button5Percent_Click);
            // 
            // FormCoupon
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(846, 472);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCoupon";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Coupon";
            this.Load += new System.EventHandler(this.FormNumPad_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Digit handler, repeated for 0 to 9. If the coupon code box had focus last, the digit is
        /// appended to that box and m_strEntry is left alone. Otherwise it is appended to
        /// m_strEntry, so an entry of "1" followed by 2 gives "12". Update repaints the box at
        /// once.
        /// </summary>
        private void NumPadButton1_Click(object sender, EventArgs e)
        {
            if (this.focusedTextBox != null && this.focusedTextBox.Name == this.textBoxCouponCode.Name)
            {
                this.textBoxCouponCode.Text += "1";
                return;
            }
            m_strEntry = m_strEntry + "1";
            textBoxEntry.Text = m_strEntry;
            textBoxEntry.Update();
        }

        private void NumPadButton2_Click(object sender, EventArgs e)
        {
            if (this.focusedTextBox != null && this.focusedTextBox.Name == this.textBoxCouponCode.Name)
            {
                this.textBoxCouponCode.Text += "2";
                return;
            }
            m_strEntry = m_strEntry + "2";
            textBoxEntry.Text = m_strEntry;
            textBoxEntry.Update();
        }

        private void NumPadButton3_Click(object sender, EventArgs e)
        {
            if (this.focusedTextBox != null && this.focusedTextBox.Name == this.textBoxCouponCode.Name)
            {
                this.textBoxCouponCode.Text += "3";
                return;
            }
            m_strEntry = m_strEntry + "3";
            textBoxEntry.Text = m_strEntry;
            textBoxEntry.Update();
        }

        private void NumPadButton4_Click(object sender, EventArgs e)
        {
            if (this.focusedTextBox != null && this.focusedTextBox.Name == this.textBoxCouponCode.Name)
            {
                this.textBoxCouponCode.Text += "4";
                return;
            }
            m_strEntry = m_strEntry + "4";
            textBoxEntry.Text = m_strEntry;
            textBoxEntry.Update();
        }

        private void NumPadButton5_Click(object sender, EventArgs e)
        {
            if (this.focusedTextBox != null && this.focusedTextBox.Name == this.textBoxCouponCode.Name)
            {
                this.textBoxCouponCode.Text += "5";
                return;
            }
            m_strEntry = m_strEntry + "5";
            textBoxEntry.Text = m_strEntry;
            textBoxEntry.Update();
        }

        private void NumPadButton6_Click(object sender, EventArgs e)
        {
            if (this.focusedTextBox != null && this.focusedTextBox.Name == this.textBoxCouponCode.Name)
            {
                this.textBoxCouponCode.Text += "6";
                return;
            }
            m_strEntry = m_strEntry + "6";
            textBoxEntry.Text = m_strEntry;
            textBoxEntry.Update();
        }

        private void NumPadButton7_Click(object sender, EventArgs e)
        {
            if (this.focusedTextBox != null && this.focusedTextBox.Name == this.textBoxCouponCode.Name)
            {
                this.textBoxCouponCode.Text += "7";
                return;
            }
            m_strEntry = m_strEntry + "7";
            textBoxEntry.Text = m_strEntry;
            textBoxEntry.Update();
        }

        private void NumPadButton8_Click(object sender, EventArgs e)
        {
            if (this.focusedTextBox != null && this.focusedTextBox.Name == this.textBoxCouponCode.Name)
            {
                this.textBoxCouponCode.Text += "8";
                return;
            }
            m_strEntry = m_strEntry + "8";
            textBoxEntry.Text = m_strEntry;
            textBoxEntry.Update();
        }

        private void NumPadButton9_Click(object sender, EventArgs e)
        {
            if (this.focusedTextBox != null && this.focusedTextBox.Name == this.textBoxCouponCode.Name)
            {
                this.textBoxCouponCode.Text += "9";
                return;
            }
            m_strEntry = m_strEntry + "9";
            textBoxEntry.Text = m_strEntry;
            textBoxEntry.Update();
        }

        private void NumPadButton0_Click(object sender, EventArgs e)
        {
            if (this.focusedTextBox != null && this.focusedTextBox.Name == this.textBoxCouponCode.Name)
            {
                this.textBoxCouponCode.Text += "0";
                return;
            }
            m_strEntry = m_strEntry + "0";
            textBoxEntry.Text = m_strEntry;
            textBoxEntry.Update();
        }

        /// <summary>
        /// Always appends to the discount entry, even when the coupon code box has focus. A second
        /// dot is not blocked, and an entry such as "1.2.3" later fails float.Parse in
        /// ButtonOK_Click.
        /// </summary>
        private void NumPadButtonDot_Click(object sender, EventArgs e)
        {
            m_strEntry = m_strEntry + ".";
            textBoxEntry.Text = m_strEntry;
            textBoxEntry.Update();
        }

        /// <summary>
        /// Clears both the discount entry and the coupon code in one press.
        /// </summary>
        private void NumPadButtonReset_Click(object sender, EventArgs e)
        {
            m_strEntry = "";
            textBoxEntry.Text = m_strEntry;
            textBoxEntry.Update();
            this.textBoxCouponCode.Text = "";
        }

        /// <summary>
        /// A preset of "0" or "0.0" is cleared so the first key starts a fresh number; otherwise
        /// pressing 5 would give "05". The form is made topmost, and the default type is amount
        /// off, with the matching radio button checked.
        /// </summary>
        private void FormNumPad_Load(object sender, EventArgs e)
        {
            if (m_strEntry == "0" || m_strEntry == "0.0")
            {
                m_strEntry = "";
            }

            this.Text = m_Title;
            textBoxEntry.Text = m_strEntry;
            textBoxEntry.Update();
            this.TopMost = true;
            m_CouponType = 1;
            radioButton2.Checked = true;
            this.WindowState = FormWindowState.Normal;

        }

        /// <summary>
        /// Returns Cancel; the caller should ignore m_CouponType and m_CouponVal in that case.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
            Dispose();
        }

        /// <summary>
        /// Percentage quick buttons, 5 to 30, each set type 0 and a fixed value, then close with
        /// OK. The result lives in plain fields, which the caller can still read after ShowDialog
        /// returns even though the form is disposed.
        /// </summary>
        private void button5Percent_Click(object sender, EventArgs e)
        {
            m_CouponType = 0;
            m_CouponVal = 5;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
            Dispose();
        }

        private void button10Percent_Click(object sender, EventArgs e)
        {
            m_CouponType = 0;
            m_CouponVal = 10;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
            Dispose();        
        }

        private void button15Percent_Click(object sender, EventArgs e)
        {
            m_CouponType = 0;
            m_CouponVal = 15;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
            Dispose(); 
        }

        private void button20Percent_Click(object sender, EventArgs e)
        {
            m_CouponType = 0;
            m_CouponVal = 20;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
            Dispose(); 
        }

        private void button25Percent_Click(object sender, EventArgs e)
        {
            m_CouponType = 0;
            m_CouponVal = 25;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
            Dispose(); 
        }

        private void button30Percent_Click(object sender, EventArgs e)
        {
            m_CouponType = 0;
            m_CouponVal = 30;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
            Dispose(); 
        }

        /// <summary>
        /// Amount-off quick buttons, 5 to 20, set type 1 and the dollar value, then close with OK
        /// in the same way.
        /// </summary>
        private void button5Off_Click(object sender, EventArgs e)
        {
            m_CouponType = 1;
            m_CouponVal = 5;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
            Dispose(); 
        }

        private void button10Off_Click(object sender, EventArgs e)
        {
            m_CouponType = 1;
            m_CouponVal = 10;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
            Dispose();
        }

        private void button15Off_Click(object sender, EventArgs e)
        {
            m_CouponType = 1;
            m_CouponVal = 15;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
            Dispose(); 
        }

        private void button20Off_Click(object sender, EventArgs e)
        {
            m_CouponType = 1;
            m_CouponVal = 20;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
            Dispose(); 
        }

        /// <summary>
        /// Takes the manual entry as the result. Either radio button must be checked and the entry
        /// must be non-empty, or a message box appears and the dialog stays open. For example,
        /// "12.5" with the "Discount %" button checked gives type 0 and value 12.5.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if ((!this.radioButton1.Checked) && (!this.radioButton2.Checked))
                {
                    MessageBox.Show("Please select coupon type.");
                    return;
                }

                if (this.textBoxEntry.Text == "")
                {
                    MessageBox.Show("Please enter the value.");
                    return;
                }

                this.m_strEntry = this.textBoxEntry.Text;
                if (this.m_strEntry != "")
                {
                    // float.Parse follows the current culture. On text it cannot parse it throws,
                    // the empty catch swallows the exception, and the dialog stays open with no
                    // message.
                    this.m_CouponVal = float.Parse(this.m_strEntry);
                    if ((this.radioButton1.Checked))
                    {
                        m_CouponType = 0;
                    }
                    else
                    {
                        m_CouponType = 1;
                    }

                    this.DialogResult = DialogResult.OK;
                    base.Close();
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// An explicit 0% result, which still closes with OK so the caller can set a zero
        /// percentage.
        /// </summary>
        private void buttonZeroPercent_Click(object sender, EventArgs e)
        {
            m_CouponType = 0;
            m_CouponVal = 0;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
            Dispose(); 
        }

        /// <summary>
        /// An explicit $0 result, closing with OK and type 1.
        /// </summary>
        private void buttonZeroOff_Click(object sender, EventArgs e)
        {
            m_CouponType = 1;
            m_CouponVal = 0;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
            Dispose(); 
        }

        /// <summary>
        /// Claims the coupon on the server and, on success, closes the dialog with the discount.
        /// Codes whose length is not exactly 13 are rejected locally, before any request is made. A
        /// refusal shows the server's message, and a failed request shows "Network error." and logs
        /// the exception; in both cases the form stays open.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            String json_response = "";

            if (this.textBoxCouponCode.Text.Length != 13)
            {
                this.labelMessage.Text = "Invalid Coupon Number." ;

                return;
            }

            this.Cursor = Cursors.WaitCursor;
            this.labelMessage.Text = "Wait for validation." ;

            CouponCodeCmd c = new CouponCodeCmd();
            // ClaimIt set to true is the only field that differs from the Find request built in
            // button2_Click.
            c.ClaimIt = true;
            c.ClientId = m_ptMainTab.m_strOnlineOrderClientID;
            c.CouponCode = this.textBoxCouponCode.Text;
            c.Type = 1;

            var json = JsonConvert.SerializeObject(c, Formatting.Indented);

            try
            {
                // The server host is read again on every click from the "Coupon Server" key under
                // SystemSetting in EzOrderApp.ini in the application folder. It is then joined
                // into a plain http URL.
                var httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + WIN32Wrapper.GetINIValue(FormMainTab.m_AppPath + "\\EzOrderApp.ini", "SystemSetting", "Coupon Server") + "/API/Test/ValidateCouponCode");
                httpWebRequest.ContentType = "application/json; charset=utf-8";
                httpWebRequest.Method = "POST";
                httpWebRequest.Accept = "application/json; charset=utf-8";

                // The JSON body is written and the writer closed before GetResponse is called, so
                // the request body is complete when it is sent.
                using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                    streamWriter.Flush();
                    streamWriter.Close();

                    // GetResponse throws a WebException on an error HTTP status or when the host
                    // cannot be reached, and that lands in the catch below.
                    var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                    {
                        var result = streamReader.ReadToEnd();
                        json_response = result.ToString();

                        CouponResult cr;

                        cr = JsonConvert.DeserializeObject<CouponResult>(json_response);
                        if (cr.Success == true)
                        {
                            // The rate is treated as a fraction when it is below 1 and as an
                            // amount otherwise. For example, 0.15 gives type 0 with value 15 and
                            // the label "15 % off", while 5 gives type 1 with value 5 and the
                            // label "$5 off". A rate of exactly 1 counts as $1 off.
                            if (cr.Rate < 1)
                            {
                                this.m_CouponType = 0;
                                this.m_CouponVal = (((float )cr.Rate) * 100);

                                this.labelMessage.Text = String.Format("{0} % off", cr.Rate * 100);
                                this.m_couponCode = this.textBoxCouponCode.Text;
                                this.Cursor = Cursors.Default;
                                this.DialogResult = DialogResult.OK;
                                base.Close();
                                Dispose();
 
                            }
                            else
                            {
                                this.m_CouponType = 1;
                                this.m_CouponVal = (float)cr.Rate;

                                this.labelMessage.Text = String.Format("${0} off", cr.Rate);
                                this.Cursor = Cursors.Default;
                                this.DialogResult = DialogResult.OK;
                                base.Close();
                                Dispose();

                            }
                        }
                        else
                        {
                            // An unsuccessful result leaves the result fields untouched and shows
                            // the server's text, so the user can correct the code and retry.
                            this.labelMessage.Text = cr.Message;
                        }
                    }
                }
            }

            catch (Exception exception)
            {
                this.labelMessage.Text = "Network error.";
                Form1.vAddLogRecord("Validate Coupon Error:" + exception.ToString());
            }

            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Looks up a coupon without claiming it. The request is the same as in button1_Click
        /// except that ClaimIt is false, and only the label shows the outcome; the result fields
        /// are never changed and the form never closes.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (this.textBoxCouponCode.Text.Length != 13)
            {
                this.labelMessage.Text = "Invalid Coupon Number." ;
                return;
            }

            String json_response = "";

            this.Cursor = Cursors.WaitCursor;
            this.labelMessage.Text = "Please Wait...";
            // Forces the wait message to paint before the synchronous web call blocks the UI
            // thread.
            this.labelMessage.Update();

            CouponCodeCmd c = new CouponCodeCmd();
            c.ClaimIt = false;
            c.ClientId = m_ptMainTab.m_strOnlineOrderClientID;
            c.CouponCode = this.textBoxCouponCode.Text;
            c.Type = 1;

            var json = JsonConvert.SerializeObject(c, Formatting.Indented);

            try
            {
                var httpWebRequest = (HttpWebRequest)WebRequest.Create("http://" + WIN32Wrapper.GetINIValue(FormMainTab.m_AppPath + "\\EzOrderApp.ini", "SystemSetting", "Coupon Server") + "/API/Test/ValidateCouponCode");
                httpWebRequest.ContentType = "application/json; charset=utf-8";
                httpWebRequest.Method = "POST";
                httpWebRequest.Accept = "application/json; charset=utf-8";

                using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                    streamWriter.Flush();
                    streamWriter.Close();

                    var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                    {
                        var result = streamReader.ReadToEnd();
                        json_response = result.ToString();

                        CouponResult cr;

                        cr = JsonConvert.DeserializeObject<CouponResult>(json_response);
                        if (cr.Success == true)
                        {
                            // Same fraction-versus-amount rule as the claim: 0.1 shows "10 % off"
                            // and 10 shows "$10 off".
                            if (cr.Rate < 1)
                            {
                                this.labelMessage.Text = String.Format("{0} % off", cr.Rate * 100);
                            }
                            else
                            {
                                this.labelMessage.Text = String.Format("${0} off", cr.Rate);
                            }
                        }
                        else
                        {
                            this.labelMessage.Text = cr.Message;
                        }
                    }

                }
            }

            catch (Exception exception)
            {
                this.labelMessage.Text = "Network error.";
                Form1.vAddLogRecord("Find Coupon Error:" + exception.ToString());
            }

            this.labelMessage.Update();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens the separate FormNumPad dialog, seeded with the current code, for entering a code.
        /// The box is replaced only when that dialog returns OK with a non-empty entry, so
        /// cancelling or clearing it keeps the old code.
        /// </summary>
        private void textBoxCouponCode_DoubleClick(object sender, EventArgs e)
        {
            FormNumPad f1 = new FormNumPad();

            f1.m_strEntry = this.textBoxCouponCode.Text;
            DialogResult res1 = f1.ShowDialog();
            if (res1 == DialogResult.OK)
            {
                String x = f1.m_strEntry;

                if (x != "")
                {
                    this.textBoxCouponCode.Text = x.ToString();
                }
            }

        }

    }
}
