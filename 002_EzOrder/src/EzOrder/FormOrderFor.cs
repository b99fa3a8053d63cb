/*
 * A point-of-sale dialog that records how an order is served, applies a percent or fixed discount,
 * and can take payment before it closes. On load it reads presets, the list of dine-in choices,
 * the recent phone numbers and the section names from m_ptMainTab, then computes the discounted
 * totals. The type radios are set by hand in their MouseDown handlers. The two delivery radios
 * then open an address dialog on MouseClick to fill the phone, address and customer ID. OK and
 * Cashier both run vUpdateUIValue and then bValidateInput, in that order, before closing with
 * DialogResult.OK. Cashier first opens a payment dialog and closes only when a payment is made.
 */
namespace EzOrder
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;


	/// <summary>
	/// Dialog that picks how an order is served. The caller sets m_ptMainTab and the m_ fields
	/// before showing it, then reads m_iOrderForType, m_strOrderForVal, the totals, m_bPaid and
	/// m_iPayType after it closes. Order type codes are 0 delivery, 1 pickup, 2 takeout, 3 dine-in
	/// (no radio checked, a list item chosen) and 4 delivery with fee.
	/// </summary>
	public class FormOrderFor : Form
	{
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.RadioButton radioButtonOrderForType2;
		private System.Windows.Forms.RadioButton radioButtonOrderForType1;
        private System.Windows.Forms.ListView listViewOrderFor2;
		private System.Windows.Forms.RadioButton radioButtonOrderForType3;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Load and nearly every handler dereference this, so it must be assigned before the dialog
		/// is shown. An exception anywhere in Load is caught and dropped, which leaves the
		/// remaining setup steps undone.
		/// </summary>
		public FormMainTab m_ptMainTab;
		private System.Windows.Forms.TextBox textBoxOrderForPhone;
		private System.Windows.Forms.PictureBox pictureBoxPhoneOrderFor;
		private System.Windows.Forms.Label labelMsg;
		/// <summary>
		/// The caller may preset this before showing the dialog, and Load checks the matching radio
		/// from it. vUpdateUIValue then rewrites it from the radios on OK or Cashier, and each
		/// radio1 or radio4 address dialog that returns OK also sets it.
		/// </summary>
		public int m_iOrderForType;
		private System.Windows.Forms.Label labelOrderForCustID;
		private System.Windows.Forms.Button buttonOK;
		private Button buttonSearch;
		/// <summary>
		/// After validation this holds the phone from the combo box for types 0, 1, 2 and 4, or the
		/// list item or table text for dine-in. For a third-party pickup or takeout it holds "3RD
		/// PARTY:" plus a name, and it is empty when the phone prompt is declined.
		/// </summary>
		public string m_strOrderForVal = "";
		private Label label38;
		private TextBox textBoxAmountOff;
		private ComboBox comboBoxDiscount;
		private Label label35;
		private Label label37;
		private Label labelTotalWithDiscount;
		private GroupBox Discount;
		/// <summary>
		/// This and m_OrderAmountOff are parsed from the two discount boxes by vUpdateUIValue. A
		/// successful payment overwrites both with the cashier dialog's values.
		/// </summary>
		public float m_OrderDiscount;
		public float m_OrderAmountOff;
		private Label labelTotalDeliveryFee;
		private Label labelTotalWithDeliveryFee;
		private RadioButton radioButtonOrderForType4;
		private Button buttonCashier;
		/// <summary>
		/// This is the input total the caller sets. m_TotalWithDiscount and m_TotalWithDelivery are
		/// derived from it by vHandleDiscountOffChange.
		/// </summary>
		public float m_OrderTotal;
		public float m_TotalWithDiscount;
		public float m_TotalWithDelivery;
		/// <summary>
		/// Cashier clears this before opening the payment dialog and sets it only when a payment
		/// type comes back.
		/// </summary>
		public bool m_bPaid;
		private GroupBox groupBox1;
		private Panel panelSection;
		/// <summary>
		/// bGetSectionName fills this from the red section button, and bValidateInput prefixes it
		/// to the dine-in value.
		/// </summary>
		public string m_strSection = "";
		private GroupBox groupBox2;
		private Button buttonCoupon;
		private PictureBox pictureBoxPhoneOrderFor2;
		private ComboBox comboBoxLast10Phone;
		/// <summary>
		/// m_formH, m_grp1Top and m_grp2Top are the form height and group tops captured at load.
		/// vShowHideTableSection uses them to restore or shrink the layout.
		/// </summary>
		public int m_formH;
		public int m_grp1Top;
		private Button buttonShow;
		private Button buttonPhone;
		private Label labelTable;
		private TextBox textBoxTable;
		public int m_grp2Top;
		/// <summary>
		/// This is shown in labelMsg at load. The per-type prompts further down in Load can replace
		/// it.
		/// </summary>
		public string m_strMsg = "";
		/// <summary>
		/// bValidateInput reads the label that shows this ID rather than the field, so a delivery
		/// order passes only if the label was filled at load, by Search, or by an address dialog.
		/// </summary>
		public string m_CustID = "";
		/// <summary>
		/// This stays -1 unless a cashier payment succeeds, in which case it holds the dialog's
		/// payment type.
		/// </summary>
		public int m_iPayType = -1;
		public FormOrderFor()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The layout is built from three group boxes: groupBox11 holds the type radios and phone
		/// controls, groupBox2 holds the section panel and dining list, and groupBox1 holds the
		/// discount box and the action buttons. The Cancel button closes the dialog through its
		/// DialogResult property alone, with no click handler.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOrderFor));
            this.Cancel = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.buttonPhone = new System.Windows.Forms.Button();
            this.comboBoxLast10Phone = new System.Windows.Forms.ComboBox();
            this.pictureBoxPhoneOrderFor2 = new System.Windows.Forms.PictureBox();
            this.radioButtonOrderForType4 = new System.Windows.Forms.RadioButton();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.labelOrderForCustID = new System.Windows.Forms.Label();
            this.labelMsg = new System.Windows.Forms.Label();
            this.pictureBoxPhoneOrderFor = new System.Windows.Forms.PictureBox();
            this.textBoxOrderForPhone = new System.Windows.Forms.TextBox();
            this.radioButtonOrderForType3 = new System.Windows.Forms.RadioButton();
            this.radioButtonOrderForType2 = new System.Windows.Forms.RadioButton();
            this.radioButtonOrderForType1 = new System.Windows.Forms.RadioButton();
            this.panelSection = new System.Windows.Forms.Panel();
            this.listViewOrderFor2 = new System.Windows.Forms.ListView();
            this.buttonOK = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.textBoxAmountOff = new System.Windows.Forms.TextBox();
            this.comboBoxDiscount = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.labelTotalWithDiscount = new System.Windows.Forms.Label();
            this.Discount = new System.Windows.Forms.GroupBox();
            this.buttonCoupon = new System.Windows.Forms.Button();
            this.labelTotalDeliveryFee = new System.Windows.Forms.Label();
            this.labelTotalWithDeliveryFee = new System.Windows.Forms.Label();
            this.buttonCashier = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelTable = new System.Windows.Forms.Label();
            this.textBoxTable = new System.Windows.Forms.TextBox();
            this.buttonShow = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhoneOrderFor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhoneOrderFor)).BeginInit();
            this.Discount.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cancel.Location = new System.Drawing.Point(461, 107);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(121, 49);
            this.Cancel.TabIndex = 18;
            this.Cancel.Text = "Cancel";
            // 
            // groupBox11
            // 
            this.groupBox11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox11.Controls.Add(this.buttonPhone);
            this.groupBox11.Controls.Add(this.comboBoxLast10Phone);
            this.groupBox11.Controls.Add(this.pictureBoxPhoneOrderFor2);
            this.groupBox11.Controls.Add(this.radioButtonOrderForType4);
            this.groupBox11.Controls.Add(this.buttonSearch);
            this.groupBox11.Controls.Add(this.labelOrderForCustID);
            this.groupBox11.Controls.Add(this.labelMsg);
            this.groupBox11.Controls.Add(this.pictureBoxPhoneOrderFor);
            this.groupBox11.Controls.Add(this.textBoxOrderForPhone);
            this.groupBox11.Controls.Add(this.radioButtonOrderForType3);
            this.groupBox11.Controls.Add(this.radioButtonOrderForType2);
            this.groupBox11.Controls.Add(this.radioButtonOrderForType1);
            this.groupBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox11.Location = new System.Drawing.Point(7, 2);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(915, 110);
            this.groupBox11.TabIndex = 88;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Carry Out";
            // 
            // buttonPhone
            // 
            this.buttonPhone.AutoSize = true;
            this.buttonPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonPhone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonPhone.Location = new System.Drawing.Point(794, 60);
            this.buttonPhone.Name = "buttonPhone";
            this.buttonPhone.Size = new System.Drawing.Size(78, 30);
            this.buttonPhone.TabIndex = 103;
            this.buttonPhone.Text = "Phone #";
            this.buttonPhone.UseVisualStyleBackColor = true;
            this.buttonPhone.Click += new System.EventHandler(this.buttonPhone_Click);
            // 
            // comboBoxLast10Phone
            // 
            this.comboBoxLast10Phone.FormattingEnabled = true;
            this.comboBoxLast10Phone.Location = new System.Drawing.Point(527, 60);
            this.comboBoxLast10Phone.Name = "comboBoxLast10Phone";
            this.comboBoxLast10Phone.Size = new System.Drawing.Size(170, 28);
            this.comboBoxLast10Phone.TabIndex = 102;
            this.comboBoxLast10Phone.SelectedIndexChanged += new System.EventHandler(this.comboBoxLast10Phone_SelectedIndexChanged);
            // 
            // pictureBoxPhoneOrderFor2
            // 
            this.pictureBoxPhoneOrderFor2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxPhoneOrderFor2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxPhoneOrderFor2.Image")));
            this.pictureBoxPhoneOrderFor2.Location = new System.Drawing.Point(718, 25);
            this.pictureBoxPhoneOrderFor2.Name = "pictureBoxPhoneOrderFor2";
            this.pictureBoxPhoneOrderFor2.Size = new System.Drawing.Size(40, 32);
            this.pictureBoxPhoneOrderFor2.TabIndex = 101;
            this.pictureBoxPhoneOrderFor2.TabStop = false;
            this.pictureBoxPhoneOrderFor2.Visible = false;
            this.pictureBoxPhoneOrderFor2.Click += new System.EventHandler(this.pictureBoxPhoneOrderFor2_Click);
            // 
            // radioButtonOrderForType4
            // 
            this.radioButtonOrderForType4.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonOrderForType4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.radioButtonOrderForType4.Location = new System.Drawing.Point(330, 60);
            this.radioButtonOrderForType4.Name = "radioButtonOrderForType4";
            this.radioButtonOrderForType4.Size = new System.Drawing.Size(191, 35);
            this.radioButtonOrderForType4.TabIndex = 92;
            this.radioButtonOrderForType4.Text = "Delivery With Fee";
            this.radioButtonOrderForType4.Visible = false;
            this.radioButtonOrderForType4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.radioButtonOrderForType4_MouseClick);
            this.radioButtonOrderForType4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioButtonOrderForType4_MouseDown);
            this.radioButtonOrderForType4.CheckedChanged += new System.EventHandler(this.radioButtonOrderForType4_CheckedChanged);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonSearch.Location = new System.Drawing.Point(703, 59);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(75, 32);
            this.buttonSearch.TabIndex = 91;
            this.buttonSearch.Text = "Search";
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // labelOrderForCustID
            // 
            this.labelOrderForCustID.Location = new System.Drawing.Point(831, 59);
            this.labelOrderForCustID.Name = "labelOrderForCustID";
            this.labelOrderForCustID.Size = new System.Drawing.Size(74, 24);
            this.labelOrderForCustID.TabIndex = 90;
            // 
            // labelMsg
            // 
            this.labelMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMsg.ForeColor = System.Drawing.Color.Red;
            this.labelMsg.Location = new System.Drawing.Point(7, 22);
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Size = new System.Drawing.Size(690, 31);
            this.labelMsg.TabIndex = 89;
            this.labelMsg.Text = "Message";
            // 
            // pictureBoxPhoneOrderFor
            // 
            this.pictureBoxPhoneOrderFor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxPhoneOrderFor.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxPhoneOrderFor.Image")));
            this.pictureBoxPhoneOrderFor.Location = new System.Drawing.Point(563, -215);
            this.pictureBoxPhoneOrderFor.Name = "pictureBoxPhoneOrderFor";
            this.pictureBoxPhoneOrderFor.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxPhoneOrderFor.TabIndex = 88;
            this.pictureBoxPhoneOrderFor.TabStop = false;
            this.pictureBoxPhoneOrderFor.Click += new System.EventHandler(this.pictureBoxPhoneOrderFor_Click);
            // 
            // textBoxOrderForPhone
            // 
            this.textBoxOrderForPhone.Location = new System.Drawing.Point(763, 27);
            this.textBoxOrderForPhone.Name = "textBoxOrderForPhone";
            this.textBoxOrderForPhone.Size = new System.Drawing.Size(120, 26);
            this.textBoxOrderForPhone.TabIndex = 87;
            this.textBoxOrderForPhone.Text = "8001234567";
            this.textBoxOrderForPhone.Visible = false;
            this.textBoxOrderForPhone.DoubleClick += new System.EventHandler(this.textBoxOrderForPhone_DoubleClick);
            // 
            // radioButtonOrderForType3
            // 
            this.radioButtonOrderForType3.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonOrderForType3.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.radioButtonOrderForType3.Location = new System.Drawing.Point(210, 60);
            this.radioButtonOrderForType3.Name = "radioButtonOrderForType3";
            this.radioButtonOrderForType3.Size = new System.Drawing.Size(117, 35);
            this.radioButtonOrderForType3.TabIndex = 86;
            this.radioButtonOrderForType3.Text = "Takeout";
            this.radioButtonOrderForType3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioButtonOrderForType3_MouseDown);
            // 
            // radioButtonOrderForType2
            // 
            this.radioButtonOrderForType2.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonOrderForType2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.radioButtonOrderForType2.Location = new System.Drawing.Point(110, 60);
            this.radioButtonOrderForType2.Name = "radioButtonOrderForType2";
            this.radioButtonOrderForType2.Size = new System.Drawing.Size(95, 35);
            this.radioButtonOrderForType2.TabIndex = 85;
            this.radioButtonOrderForType2.Text = "Pickup";
            this.radioButtonOrderForType2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioButtonOrderForType2_MouseDown);
            // 
            // radioButtonOrderForType1
            // 
            this.radioButtonOrderForType1.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonOrderForType1.AutoSize = true;
            this.radioButtonOrderForType1.Checked = true;
            this.radioButtonOrderForType1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.radioButtonOrderForType1.Location = new System.Drawing.Point(8, 60);
            this.radioButtonOrderForType1.Name = "radioButtonOrderForType1";
            this.radioButtonOrderForType1.Size = new System.Drawing.Size(100, 35);
            this.radioButtonOrderForType1.TabIndex = 84;
            this.radioButtonOrderForType1.TabStop = true;
            this.radioButtonOrderForType1.Text = "Delivery";
            this.radioButtonOrderForType1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.radioButtonOrderForType1_MouseClick);
            this.radioButtonOrderForType1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioButtonOrderForType1_MouseDown);
            this.radioButtonOrderForType1.CheckedChanged += new System.EventHandler(this.radioButtonOrderForType1_CheckedChanged);
            // 
            // panelSection
            // 
            this.panelSection.Location = new System.Drawing.Point(6, 25);
            this.panelSection.Name = "panelSection";
            this.panelSection.Size = new System.Drawing.Size(902, 58);
            this.panelSection.TabIndex = 93;
            // 
            // listViewOrderFor2
            // 
            this.listViewOrderFor2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewOrderFor2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listViewOrderFor2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewOrderFor2.HideSelection = false;
            this.listViewOrderFor2.HoverSelection = true;
            this.listViewOrderFor2.Location = new System.Drawing.Point(6, 89);
            this.listViewOrderFor2.MultiSelect = false;
            this.listViewOrderFor2.Name = "listViewOrderFor2";
            this.listViewOrderFor2.Size = new System.Drawing.Size(899, 164);
            this.listViewOrderFor2.TabIndex = 48;
            this.listViewOrderFor2.UseCompatibleStateImageBehavior = false;
            this.listViewOrderFor2.MouseEnter += new System.EventHandler(this.listViewOrderFor2_MouseEnter);
            this.listViewOrderFor2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewOrderFor2_MouseDown);
            this.listViewOrderFor2.Click += new System.EventHandler(this.listViewOrderFor2_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.Location = new System.Drawing.Point(330, 107);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(123, 49);
            this.buttonOK.TabIndex = 89;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // label38
            // 
            this.label38.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label38.Location = new System.Drawing.Point(180, 39);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(130, 22);
            this.label38.TabIndex = 96;
            this.label38.Text = "Amount Off($):";
            // 
            // textBoxAmountOff
            // 
            this.textBoxAmountOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.textBoxAmountOff.ForeColor = System.Drawing.Color.Red;
            this.textBoxAmountOff.Location = new System.Drawing.Point(312, 27);
            this.textBoxAmountOff.Name = "textBoxAmountOff";
            this.textBoxAmountOff.Size = new System.Drawing.Size(67, 35);
            this.textBoxAmountOff.TabIndex = 95;
            this.textBoxAmountOff.Text = "0.00";
            this.textBoxAmountOff.DoubleClick += new System.EventHandler(this.textBoxAmountOff_DoubleClick);
            this.textBoxAmountOff.TextChanged += new System.EventHandler(this.textBoxAmountOff_TextChanged);
            // 
            // comboBoxDiscount
            // 
            this.comboBoxDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.comboBoxDiscount.Items.AddRange(new object[] {
            "0",
            "5",
            "10",
            "15",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45",
            "50",
            "60",
            "70",
            "75",
            "80",
            "90",
            "100"});
            this.comboBoxDiscount.Location = new System.Drawing.Point(102, 30);
            this.comboBoxDiscount.Name = "comboBoxDiscount";
            this.comboBoxDiscount.Size = new System.Drawing.Size(58, 37);
            this.comboBoxDiscount.TabIndex = 90;
            this.comboBoxDiscount.Text = "0";
            this.comboBoxDiscount.SelectedIndexChanged += new System.EventHandler(this.comboBoxDiscount_SelectedIndexChanged);
            // 
            // label35
            // 
            this.label35.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label35.Location = new System.Drawing.Point(379, 39);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(170, 22);
            this.label35.TabIndex = 93;
            this.label35.Text = "Total with Discount:";
            // 
            // label37
            // 
            this.label37.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label37.Location = new System.Drawing.Point(162, 41);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(24, 22);
            this.label37.TabIndex = 94;
            this.label37.Text = "%";
            // 
            // labelTotalWithDiscount
            // 
            this.labelTotalWithDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTotalWithDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalWithDiscount.ForeColor = System.Drawing.Color.Red;
            this.labelTotalWithDiscount.Location = new System.Drawing.Point(553, 35);
            this.labelTotalWithDiscount.Name = "labelTotalWithDiscount";
            this.labelTotalWithDiscount.Size = new System.Drawing.Size(73, 32);
            this.labelTotalWithDiscount.TabIndex = 92;
            this.labelTotalWithDiscount.Text = "0.00";
            // 
            // Discount
            // 
            this.Discount.Controls.Add(this.buttonCoupon);
            this.Discount.Controls.Add(this.labelTotalDeliveryFee);
            this.Discount.Controls.Add(this.labelTotalWithDeliveryFee);
            this.Discount.Controls.Add(this.label35);
            this.Discount.Controls.Add(this.label37);
            this.Discount.Controls.Add(this.labelTotalWithDiscount);
            this.Discount.Controls.Add(this.label38);
            this.Discount.Controls.Add(this.textBoxAmountOff);
            this.Discount.Controls.Add(this.comboBoxDiscount);
            this.Discount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.Discount.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.Discount.Location = new System.Drawing.Point(5, 19);
            this.Discount.Name = "Discount";
            this.Discount.Size = new System.Drawing.Size(895, 74);
            this.Discount.TabIndex = 97;
            this.Discount.TabStop = false;
            this.Discount.Text = "Discount";
            // 
            // buttonCoupon
            // 
            this.buttonCoupon.Location = new System.Drawing.Point(3, 23);
            this.buttonCoupon.Name = "buttonCoupon";
            this.buttonCoupon.Size = new System.Drawing.Size(92, 45);
            this.buttonCoupon.TabIndex = 99;
            this.buttonCoupon.Text = "Coupon";
            this.buttonCoupon.UseVisualStyleBackColor = true;
            this.buttonCoupon.Click += new System.EventHandler(this.buttonCoupon_Click);
            // 
            // labelTotalDeliveryFee
            // 
            this.labelTotalDeliveryFee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTotalDeliveryFee.Location = new System.Drawing.Point(623, 38);
            this.labelTotalDeliveryFee.Name = "labelTotalDeliveryFee";
            this.labelTotalDeliveryFee.Size = new System.Drawing.Size(195, 22);
            this.labelTotalDeliveryFee.TabIndex = 98;
            this.labelTotalDeliveryFee.Text = "Total with Delivery Fee:";
            // 
            // labelTotalWithDeliveryFee
            // 
            this.labelTotalWithDeliveryFee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTotalWithDeliveryFee.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalWithDeliveryFee.ForeColor = System.Drawing.Color.Red;
            this.labelTotalWithDeliveryFee.Location = new System.Drawing.Point(818, 35);
            this.labelTotalWithDeliveryFee.Name = "labelTotalWithDeliveryFee";
            this.labelTotalWithDeliveryFee.Size = new System.Drawing.Size(70, 32);
            this.labelTotalWithDeliveryFee.TabIndex = 97;
            this.labelTotalWithDeliveryFee.Text = "0.00";
            // 
            // buttonCashier
            // 
            this.buttonCashier.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCashier.Location = new System.Drawing.Point(763, 106);
            this.buttonCashier.Name = "buttonCashier";
            this.buttonCashier.Size = new System.Drawing.Size(137, 49);
            this.buttonCashier.TabIndex = 98;
            this.buttonCashier.Text = "Cashier";
            this.buttonCashier.Click += new System.EventHandler(this.buttonCashier_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelTable);
            this.groupBox1.Controls.Add(this.textBoxTable);
            this.groupBox1.Controls.Add(this.buttonShow);
            this.groupBox1.Controls.Add(this.buttonCashier);
            this.groupBox1.Controls.Add(this.buttonOK);
            this.groupBox1.Controls.Add(this.Discount);
            this.groupBox1.Controls.Add(this.Cancel);
            this.groupBox1.Location = new System.Drawing.Point(7, 383);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(906, 165);
            this.groupBox1.TabIndex = 99;
            this.groupBox1.TabStop = false;
            // 
            // labelTable
            // 
            this.labelTable.AutoSize = true;
            this.labelTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelTable.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelTable.Location = new System.Drawing.Point(158, 122);
            this.labelTable.Name = "labelTable";
            this.labelTable.Size = new System.Drawing.Size(53, 20);
            this.labelTable.TabIndex = 101;
            this.labelTable.Text = "Table";
            // 
            // textBoxTable
            // 
            this.textBoxTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.textBoxTable.Location = new System.Drawing.Point(220, 115);
            this.textBoxTable.Name = "textBoxTable";
            this.textBoxTable.Size = new System.Drawing.Size(100, 35);
            this.textBoxTable.TabIndex = 100;
            this.textBoxTable.DoubleClick += new System.EventHandler(this.textBoxTable_DoubleClick);
            // 
            // buttonShow
            // 
            this.buttonShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonShow.Location = new System.Drawing.Point(6, 106);
            this.buttonShow.Name = "buttonShow";
            this.buttonShow.Size = new System.Drawing.Size(94, 49);
            this.buttonShow.TabIndex = 99;
            this.buttonShow.Text = "Hide";
            this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panelSection);
            this.groupBox2.Controls.Add(this.listViewOrderFor2);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(7, 118);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(911, 259);
            this.groupBox2.TabIndex = 100;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Dinning In(-)";
            // 
            // FormOrderFor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(930, 559);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox11);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FormOrderFor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Order For";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormOrderFor_Load);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhoneOrderFor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhoneOrderFor)).EndInit();
            this.Discount.ResumeLayout(false);
            this.Discount.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Load applies the preset type and then the caller's m_iOrderForType, in that order, so
		/// the second can override the radios the first checked. After that it fills the list and
		/// combo box and computes the totals. The last step is the optional hiding of the dining
		/// section.
		/// </summary>
		private void FormOrderFor_Load(object sender, System.EventArgs e)
		{
			Color defaultColor = this.radioButtonOrderForType1.BackColor;
			try
			{
				// The layout is captured before any vShowHideTableSection call, because that
				// method shrinks and restores the form from these values.
				m_formH = Height;
				m_grp1Top = groupBox1.Top;
				m_grp2Top = groupBox2.Top;
				// The preset only sets the radios and their colors. m_iOrderForType keeps its
				// value here except in the negative branch, and the checks further down can
				// override these Checked states.
				if( m_ptMainTab.m_PreSetOrderType >= 0 )
				{
					// Presets 0 to 2 each highlight one radio in Gold and hide the dining section.
					// Preset 3 clears every radio, which vUpdateUIValue reads as dine-in.
					if( m_ptMainTab.m_PreSetOrderType == 0 )
					{
						this.radioButtonOrderForType1.Checked = true;
						this.radioButtonOrderForType1.BackColor = Color.Gold;
						this.radioButtonOrderForType2.Checked = false;
						this.radioButtonOrderForType2.BackColor = Color.WhiteSmoke;
						this.radioButtonOrderForType3.Checked = false;
						this.radioButtonOrderForType3.BackColor = Color.WhiteSmoke;
						this.radioButtonOrderForType4.Checked = false;
						this.radioButtonOrderForType4.BackColor = Color.WhiteSmoke;
						vShowHideTableSection(1);
					}
					else if( m_ptMainTab.m_PreSetOrderType == 1 )
					{
						this.radioButtonOrderForType1.Checked = false;
						this.radioButtonOrderForType1.BackColor = Color.WhiteSmoke;
						this.radioButtonOrderForType2.Checked = true;
						this.radioButtonOrderForType2.BackColor = Color.Gold;
						this.radioButtonOrderForType3.Checked = false;
						this.radioButtonOrderForType3.BackColor = Color.WhiteSmoke;
						this.radioButtonOrderForType4.Checked = false;
						this.radioButtonOrderForType4.BackColor = Color.WhiteSmoke;
						vShowHideTableSection(1);
					}
					else if( m_ptMainTab.m_PreSetOrderType == 2 )
					{
						this.radioButtonOrderForType1.Checked = false;
						this.radioButtonOrderForType1.BackColor = Color.WhiteSmoke;
						this.radioButtonOrderForType2.Checked = false;
						this.radioButtonOrderForType2.BackColor = Color.WhiteSmoke;
						this.radioButtonOrderForType3.Checked = true;
						this.radioButtonOrderForType3.BackColor = Color.Gold;
						this.radioButtonOrderForType4.Checked = false;
						this.radioButtonOrderForType4.BackColor = Color.WhiteSmoke;
						vShowHideTableSection(1);
					}
					else if( m_ptMainTab.m_PreSetOrderType == 3 )
					{
						this.radioButtonOrderForType1.Checked = false;
						this.radioButtonOrderForType1.BackColor = Color.WhiteSmoke;
						this.radioButtonOrderForType2.Checked = false;
						this.radioButtonOrderForType2.BackColor = Color.WhiteSmoke;
						this.radioButtonOrderForType3.Checked = false;
						this.radioButtonOrderForType3.BackColor = Color.WhiteSmoke;
						this.radioButtonOrderForType4.Checked = false;
						this.radioButtonOrderForType4.BackColor = Color.WhiteSmoke;
						if( !string.IsNullOrEmpty(m_ptMainTab.m_PreSetTable) )
						{
							textBoxTable.Text = m_ptMainTab.m_PreSetTable;
							textBoxTable.BackColor = Color.Gold;
							vShowHideTableSection(1);
						}
						else
						{
							// With this text in place, passing 0 toggles the dining section to
							// shown. A preset table instead passes 1, which hides it.
							this.buttonShow.Text = "Dining In";
							vShowHideTableSection(0);
						}
					}
				}
				else
				{
					this.radioButtonOrderForType1.Checked = false;
					this.radioButtonOrderForType2.Checked = false;
					this.radioButtonOrderForType3.Checked = false;
					this.radioButtonOrderForType4.Checked = false;
					// With no preset, every radio is cleared, which is the same state
					// vUpdateUIValue reads as dine-in.
					m_iOrderForType = 3;
				}

				// The ID label is filled before the type checks below, so a caller-supplied
				// customer ID already counts for delivery validation.
				labelOrderForCustID.Text = m_CustID;

				// The dialog starts with no result. Only buttonOK_Click, a successful Cashier
				// payment, or the Cancel button set one.
				this.DialogResult = DialogResult.None;
				this.labelMsg.Text = m_strMsg;

				textBoxOrderForPhone.Text = m_strOrderForVal;
				this.listViewOrderFor2.SmallImageList = m_ptMainTab.imageListLoginOrderFor;
				this.listViewOrderFor2.LargeImageList = m_ptMainTab.imageListLoginOrderFor;

				// Each branch only prompts in labelMsg and does not block. A pickup or takeout
				// value that is not exactly 10 characters gets a phone prompt; for example, a
				// 7-character value triggers it.
				if( m_iOrderForType == 0 )
				{
					this.radioButtonOrderForType1.Checked = true;
					if( m_CustID == "" )
					{
						labelMsg.Text = "Please search customer address for the delivery order.";
					}
					else
					{
						labelOrderForCustID.Text = m_CustID;
					}
				}
				else if( m_iOrderForType == 1 )
				{
					this.radioButtonOrderForType2.Checked = true;
					if( m_strOrderForVal.Length != 10 )
					{
						labelMsg.Text = "Please enter phone # for the pickup order.";
					}
				}
				else if( m_iOrderForType == 2 )
				{
					this.radioButtonOrderForType3.Checked = true;
					if( m_strOrderForVal.Length != 10 )
					{
						labelMsg.Text = "Add phone # for the takeout order?";
					}
				}
				else
				{
					// Any type other than 0, 1 or 2, including 4, lands here and ends with every
					// radio cleared. The next vUpdateUIValue therefore reads it as dine-in.
					this.radioButtonOrderForType1.Checked = false;
					this.radioButtonOrderForType2.Checked = false;
					this.radioButtonOrderForType3.Checked = false;
					this.radioButtonOrderForType4.Checked = false;

					if(m_strOrderForVal.Length == 0)
						labelMsg.Text = "What is your order type?";
				}
				
				// selectItem remains -1 unless a list entry equals m_strOrderForVal exactly. For
				// example, a value "12" matches only an item whose text is "12", not "A12".
				int selectItem = -1;
				int itemPos = 0;
				foreach(string strOrderNo in m_ptMainTab.m_alOrderForList)
				{
					ListViewItem item = new  ListViewItem();
					// Every entry uses image 1 of the main tab's image list, which is assigned to
					// both the small and large image slots above.
					item.ImageIndex = 1;
					item.Text = strOrderNo;
					listViewOrderFor2.Items.Add( item );

					// Only a dine-in order looks for its existing table or list value.
					if( m_iOrderForType == 3 )
					{
						if( strOrderNo == m_strOrderForVal )
						{
							selectItem = itemPos;
						}
					}
					itemPos++;
				}

				if( (m_iOrderForType == 3) && (selectItem >= 0) )
				{
					// This only colors the matching item. It does not add it to SelectedItems,
					// which bValidateInput checks.
					listViewOrderFor2.Items[selectItem].SubItems[0].BackColor = Color.LightGray; 
				}

				// The initial totals come from m_OrderTotal and the defaults "0" percent and
				// "0.00" off. For example, a total of 25.00 shows as 25.00 with discount.
				vHandleDiscountOffChange();
				// Radio 4 stays hidden unless this setting is 1. While it is hidden, type 4 and
				// its fee total cannot be chosen.
				if( m_ptMainTab.m_iAutoAddDeliveryFee == 1 )
					radioButtonOrderForType4.Visible = true;

				// Section buttons are added after the list is filled. Without sections, this call
				// also moves the list up into the panel's space.
				vAddSectionButton();
				this.TopMost = true;
				WindowState = FormWindowState.Normal;
 
				if( m_ptMainTab.m_alLastPhoneList.Count > 0 )
				{
					// DataSource is assigned only when there are recent phones, so an empty list
					// leaves the combo box free-text.
					comboBoxLast10Phone.DataSource = m_ptMainTab.m_alLastPhoneList;
					comboBoxLast10Phone.SelectedIndex = 0;
				}
				// The combo box text replaces the phone set from m_strOrderForVal above.
				textBoxOrderForPhone.Text = comboBoxLast10Phone.Text;

				// Passing 0 toggles rather than forces a hide. If a preset of 0 to 2 has already
				// hidden the section, this call shows it again. For example, preset 1 hides it,
				// sets the text to "Dining In", and this call then switches it back to shown.
				if( m_ptMainTab.m_HideDiningTableDefult )
				{
					vShowHideTableSection(0);
				}

			}
			catch(System.Exception)
			{
			}			
		}

		/// <summary>
		/// 1 to 4 highlights radio 1 to 4. Any other value, such as 0, leaves all four
		/// unhighlighted.
		/// </summary>
		private void vSetRadioButtonBackColor(int iWhichOneHighLight)
		{
			this.radioButtonOrderForType1.BackColor = Color.WhiteSmoke;
			this.radioButtonOrderForType2.BackColor = Color.WhiteSmoke;
			this.radioButtonOrderForType3.BackColor = Color.WhiteSmoke;
			this.radioButtonOrderForType4.BackColor = Color.WhiteSmoke;
			if( iWhichOneHighLight == 1 )
				this.radioButtonOrderForType1.BackColor = Color.Gold;
			else if( iWhichOneHighLight == 2 )
				this.radioButtonOrderForType2.BackColor = Color.Gold;
			else if( iWhichOneHighLight == 3 )
				this.radioButtonOrderForType3.BackColor = Color.Gold;
			else if( iWhichOneHighLight == 4 )
				this.radioButtonOrderForType4.BackColor = Color.Gold;
		}

		/// <summary>
		/// Clicking a list item selects dine-in. All item colors are reset first, then the selected
		/// item is shaded and its text is copied into m_strOrderForVal. Because MultiSelect is off,
		/// the loop runs for at most one item.
		/// </summary>
		private void listViewOrderFor2_Click(object sender, System.EventArgs e)
		{
			// Clearing the radios makes vUpdateUIValue treat the order as dine-in. Update()
			// repaints each one immediately.
			radioButtonOrderForType1.Checked = false;
			radioButtonOrderForType2.Checked = false;
			radioButtonOrderForType3.Checked = false;
			radioButtonOrderForType1.Update();
			radioButtonOrderForType2.Update();
			radioButtonOrderForType3.Update();
	
	
			int count = listViewOrderFor2.Items.Count;
			for(int i = 0; i < count; i++ )
			{
				this.listViewOrderFor2.Items[i].SubItems[0].BackColor = Color.WhiteSmoke;
			}
			
			ListView.SelectedIndexCollection collection = this.listViewOrderFor2.SelectedIndices;
			foreach(int i in collection)
			{
				m_strOrderForVal = listViewOrderFor2.Items[i].SubItems[0].Text;
				listViewOrderFor2.Items[i].SubItems[0].BackColor = Color.LightGray; 
			}		
		}

		private void OK_Click(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Returns false to keep the dialog open. For types 1 and 2 it may also set
		/// m_strOrderForVal from the phone prompt.
		/// </summary>
		private bool bValidateInput(int iOrderType)
		{
			// Dine-in passes with either a selected list item or any table text. The value set
			// here is what the caller reads.
			if( iOrderType == 3 )
			{
				if( (this.listViewOrderFor2.SelectedItems.Count == 0) && string.IsNullOrEmpty(this.textBoxTable.Text) )
				{
					FormMessageBox dlg = new FormMessageBox();
					dlg.m_bNoButton = true;
					dlg.m_strMsg = "Please select your order type.";
					dlg.ShowDialog();
					return false;
				}
				if( m_ptMainTab.m_bUseSectionList )
				{
					// bGetSectionName fails when no section button is red, which is always the
					// case until one is clicked.
					if( false == bGetSectionName() )
					{
						FormMessageBox dlg = new FormMessageBox();
						dlg.m_bNoButton = true;
						dlg.m_strMsg = "Please select Section number.";
						dlg.ShowDialog();
						return false;
					}
					// The section name is prefixed to the chosen value, e.g. section "A" and item
					// "12" give "A12".
					m_strOrderForVal = m_strSection + m_strOrderForVal;
				}
				if (!string.IsNullOrEmpty(this.textBoxTable.Text))
				{
					// A non-empty table entry replaces the whole value, including any section
					// prefix.
					m_strOrderForVal = this.textBoxTable.Text;
				}
			}
			else if( iOrderType == 0|| iOrderType == 4)//Delivery order
			{
				string strPhone = comboBoxLast10Phone.Text;
				// Only the length is checked, not whether the characters are digits. A customer ID
				// must already be shown, from Search or the address dialog.
				if( (strPhone == "")||(strPhone.Length != 10)||(labelOrderForCustID.Text == "") )
				{
					FormMessageBox dlg = new FormMessageBox();
					dlg.m_bNoButton = true;
					dlg.m_strMsg = "Please search customer address for the delivery order.";
					dlg.ShowDialog();
					return false;
				}
			}
			else  
			{
				// Pickup and takeout always show the add-phone prompt. Its answer decides the
				// stored value, and this can overwrite the phone that vUpdateUIValue copied from
				// the combo box.
				if( (iOrderType == 1) || (iOrderType == 2) )//Ask for 'Add Phone Number'?
				{
					FormAddPhoneNumber dlg = new FormAddPhoneNumber();
					dlg.m_strMsg = "Add phone # for this order?";
					dlg.m_bShowEditBox = true;
					dlg.m_ptMainTab = m_ptMainTab;
					if( dlg.ShowDialog() == DialogResult.Yes )
					{
						// Yes with a 10-character phone stores the phone. Yes with any other
						// length keeps the dialog open and clears the value.
						if( !dlg.m_b3rdDelivery && (dlg.m_strTextBox1.Length == 10) )
						{
							textBoxOrderForPhone.Text = dlg.m_strTextBox1;
							comboBoxLast10Phone.Text = dlg.m_strTextBox1;
							m_strOrderForVal = comboBoxLast10Phone.Text;

							return true;
						}
						else if( dlg.m_b3rdDelivery )
						{
							string orderer = dlg.m_strTextBox1;
							// The name is cut to 25 characters, so the stored value is at most 35
							// characters including the "3RD PARTY:" prefix.
							if( orderer.Length > 25 )
							{
								orderer = orderer.Substring(0,25);
							}
							m_strOrderForVal = "3RD PARTY:" + orderer;
							return true;
						}
						else
						{
							m_strOrderForVal = "";
							return false;
						}
					}
					else
					{
						// Declining the prompt still lets the order go through, with no phone.
						textBoxOrderForPhone.Text = "";
						m_strOrderForVal = "";
						return true;
					}
				}
			}
			return true;
		}
		/// <summary>
		/// This relies on the first m_alSectionList.Count controls of panelSection being the
		/// section buttons added by vAddSectionButton. The selected one is the button colored Red
		/// by vHandleSectionBtnClick.
		/// </summary>
		private bool bGetSectionName()
		{
			bool foundSection = false;
			for(int count=0; count < m_ptMainTab.m_alSectionList.Count;count++ )
			{
				// This cast assumes the panel's leading controls are the section buttons. When
				// m_bUseSectionList is on, vAddSectionButton adds them in list order.
				Button button = panelSection.Controls[count] as Button;
				if( button.BackColor == Color.Red )
				{
					m_strSection = button.Text;
					foundSection = true;
					break;
				}
			}
			return foundSection;
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The order type and value are read from the controls before validation, because
			// bValidateInput works on m_iOrderForType and m_strOrderForVal.
			vUpdateUIValue();
			if( !bValidateInput(m_iOrderForType ) )
			{
				return;
			}
				
			// Setting DialogResult before Close is what lets the caller's ShowDialog return OK. A
			// failed validation returns earlier and leaves the dialog open.
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// The picked phone goes only to the text box. vUpdateUIValue ends by taking the combo box
		/// text, so this pick does not reach m_strOrderForVal.
		/// </summary>
		private void pictureBoxPhoneOrderFor_Click(object sender, System.EventArgs e)
		{
			FormPhoneList dlg = new FormPhoneList();
			dlg.m_ptMainTab = m_ptMainTab;
			if( dlg.ShowDialog()==DialogResult.OK)
			{
				textBoxOrderForPhone.Text = dlg.selectPhone;
			}
		}

		/// <summary>
		/// Search requires exactly 10 characters in the combo box. On a hit it fills the customer
		/// ID and shows the address, which is what delivery validation later needs.
		/// </summary>
		private void buttonSearch_Click(object sender, System.EventArgs e)
		{
			string strPhone = comboBoxLast10Phone.Text;
			if( strPhone.Length != 10 )
			{
				this.labelMsg.Text = "Please enter 10 digit phone #.";
				return;
			}

			// The matching customers are read from m_ptMainTab.alCustList after this call returns
			// true.
			if( !m_ptMainTab.bSearchCustomer(strPhone,0,2) )
			{
				this.labelMsg.Text = "No customer found.";
				return;
			}
			else
			{
				string strDeliveryAddress = "";
				// Only the first customer found is used. The address fields are joined with single
				// spaces.
				foreach( CustInfo info in m_ptMainTab.alCustList )
				{
					m_CustID = info.GetUserID();
					this.labelOrderForCustID.Text = m_CustID;
					strDeliveryAddress += info.GetAddress();
					strDeliveryAddress += " ";
					strDeliveryAddress += info.GetAptNo();
					strDeliveryAddress += " ";
					strDeliveryAddress += info.GetCity();
					strDeliveryAddress += " ";
					strDeliveryAddress += info.GetZipcode();
					
					break;
				}
				this.labelMsg.Text = strDeliveryAddress;
			}
		}

		private void listViewOrderFor2_MouseEnter(object sender, System.EventArgs e)
		{
		}

		private void radioButtonOrderForType1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The radios are set by hand on mouse down so they are already current when the
			// MouseClick handlers for types 1 and 4 run.
			radioButtonOrderForType1.Checked = true;
			radioButtonOrderForType2.Checked = false;
			radioButtonOrderForType3.Checked = false;
			radioButtonOrderForType1.Update();
			radioButtonOrderForType2.Update();
			radioButtonOrderForType3.Update();

			radioButtonOrderForType4.Checked = false;
			radioButtonOrderForType4.Update();
			vSetRadioButtonBackColor(1);
		}

		/// <summary>
		/// This follows the same pattern as the type 1 handler but selects pickup. Pickup has no
		/// MouseClick handler, so no address dialog opens.
		/// </summary>
		private void radioButtonOrderForType2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			radioButtonOrderForType1.Checked = false;
			radioButtonOrderForType2.Checked = true;
			radioButtonOrderForType3.Checked = false;
			radioButtonOrderForType1.Update();
			radioButtonOrderForType2.Update();
			radioButtonOrderForType3.Update();

			radioButtonOrderForType4.Checked = false;
			radioButtonOrderForType4.Update();
			vSetRadioButtonBackColor(2);
		}

		/// <summary>
		/// This handler selects takeout and highlights radio 3. Like pickup, it opens no dialog.
		/// </summary>
		private void radioButtonOrderForType3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			radioButtonOrderForType1.Checked = false;
			radioButtonOrderForType2.Checked = false;
			radioButtonOrderForType3.Checked = true;
			radioButtonOrderForType1.Update();
			radioButtonOrderForType2.Update();
			radioButtonOrderForType3.Update();

			radioButtonOrderForType4.Checked = false;
			radioButtonOrderForType4.Update();
			vSetRadioButtonBackColor(3);
		}
		private void radioButtonOrderForType4_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			radioButtonOrderForType1.Checked = false;
			radioButtonOrderForType2.Checked = false;
			radioButtonOrderForType3.Checked = false;
			radioButtonOrderForType1.Update();
			radioButtonOrderForType2.Update();
			radioButtonOrderForType3.Update();

			// Checking radio 4 fires its CheckedChanged handler, which recomputes the totals and
			// shows the delivery-fee total.
			radioButtonOrderForType4.Checked = true;
			radioButtonOrderForType4.Update();
			vSetRadioButtonBackColor(4);
		}

		/// <summary>
		/// Pressing on the list clears all four radios, including radio 4. If radio 4 was checked,
		/// this hides the fee total through its CheckedChanged handler and resets
		/// m_TotalWithDelivery to 0.
		/// </summary>
		private void listViewOrderFor2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			radioButtonOrderForType1.Checked = false;
			radioButtonOrderForType2.Checked = false;
			radioButtonOrderForType3.Checked = false;

			radioButtonOrderForType4.Checked = false;
			radioButtonOrderForType1.Update();
			radioButtonOrderForType2.Update();
			radioButtonOrderForType3.Update();
			radioButtonOrderForType4.Update();
			vSetRadioButtonBackColor(0);
		}

		/// <summary>
		/// Example: total 40.00 with 10% off gives 4.00, and 2.00 off gives 34.00. With a fee of
		/// 3.00 and a rate of 0.08 from sGetTaxRate, the delivery total is 34.00 + 3.00 + 0.24 =
		/// 37.24.
		/// </summary>
		private void vHandleDiscountOffChange()
		{
			try
			{
				float margin = 0;
				float fDisc = 0;
				float fAmountOff = 0;

				// The combo box text is read as a percent of m_OrderTotal. For example, "15" on
				// 20.00 gives 3.00.
				fDisc = m_OrderTotal*Convert.ToSingle(this.comboBoxDiscount.Text)/100;
				fAmountOff = Convert.ToSingle(this.textBoxAmountOff.Text);
				margin = m_OrderTotal-fDisc - fAmountOff;
				m_TotalWithDiscount = margin;
				// The result is formatted as currency with the current culture. Nothing keeps it
				// from going negative; for example, 10.00 with 15.00 off gives -5.00.
				labelTotalWithDiscount.Text=string.Format("{0:c}", margin);
				// m_TotalWithDelivery is reset to 0 when type 4 is not checked.
				if( this.radioButtonOrderForType4.Checked )
				{
					this.labelTotalDeliveryFee.Visible = true;
					this.labelTotalWithDeliveryFee.Visible = true;
					// The fee is the price of the delivery-fee item in the main tab's price table,
					// taxed at sGetTaxRate.
					float fDeliveryFee = m_ptMainTab.GetItemPriceInHashTbl(m_ptMainTab.m_iDeliveryFeeItemID);
					float fFeeTax = fDeliveryFee * m_ptMainTab.sGetTaxRate();
					float margin2 = margin + fDeliveryFee + fFeeTax;
					labelTotalWithDeliveryFee.Text=string.Format("{0:c}", margin2);
					m_TotalWithDelivery = margin2;
				}
				else
				{
					this.labelTotalDeliveryFee.Visible = false;
					this.labelTotalWithDeliveryFee.Visible = false;
					m_TotalWithDelivery = 0;
				}
			}
			catch(System.Exception ex)
			{
				// Empty or non-numeric text in either box throws on conversion. This runs on every
				// keystroke, so the box appears and the previous totals stay.
				MessageBox.Show(ex.ToString());
			}
		}

		private void comboBoxDiscount_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			vHandleDiscountOffChange();
		}

		private void textBoxAmountOff_TextChanged(object sender, System.EventArgs e)
		{
			vHandleDiscountOffChange();
		}

		/// <summary>
		/// The numeric pad's entry replaces the box text, and that change in turn triggers the
		/// total recompute through TextChanged.
		/// </summary>
		private void textBoxAmountOff_DoubleClick(object sender, System.EventArgs e)
		{
			FormNumPad dlg = new FormNumPad();
			dlg.m_strEntry = textBoxAmountOff.Text;
			if( dlg.ShowDialog() == DialogResult.OK )
			{
				textBoxAmountOff.Text = dlg.m_strEntry;
			}
		}

		/// <summary>
		/// The phone text box is hidden, so this pad is reachable only while it is visible.
		/// </summary>
		private void textBoxOrderForPhone_DoubleClick(object sender, System.EventArgs e)
		{
			FormNumPad dlg = new FormNumPad();
			dlg.m_strEntry = textBoxOrderForPhone.Text;
			if( dlg.ShowDialog() == DialogResult.OK )
			{
				textBoxOrderForPhone.Text = dlg.m_strEntry;
			}
		}

		/// <summary>
		/// This runs after the MouseDown handler has already checked radio 1. If the address dialog
		/// is cancelled, radio 1 stays checked with no new customer ID, and OK then rejects the
		/// order unless an ID was already shown.
		/// </summary>
		private void radioButtonOrderForType1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			FormDeliveryAddress dlg = new FormDeliveryAddress();
			dlg.m_ptMainTab = m_ptMainTab;
			dlg.m_Phone = comboBoxLast10Phone.Text;
			DialogResult result = dlg.ShowDialog();
			if( result == DialogResult.OK )
			{
				m_iOrderForType = 0;
				radioButtonOrderForType1.Checked = true;
				radioButtonOrderForType2.Checked = false;
				radioButtonOrderForType3.Checked = false;
				radioButtonOrderForType4.Checked = false;
				radioButtonOrderForType1.Update();
				radioButtonOrderForType2.Update();
				radioButtonOrderForType3.Update();
				radioButtonOrderForType4.Update();
				// The dialog's phone goes into the combo box, which is where vUpdateUIValue and
				// bValidateInput read the phone.
				comboBoxLast10Phone.Text = dlg.m_Phone;
				labelMsg.Text = dlg.m_Address;
				m_CustID = dlg.m_CustID;
				labelOrderForCustID.Text = m_CustID;
			}
			else
			{
			}
		}

		private void radioButtonOrderForType1_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void radioButtonOrderForType4_CheckedChanged(object sender, System.EventArgs e)
		{
			vHandleDiscountOffChange();
		}
		/// <summary>
		/// Zero in a derived total counts as not computed. Using the example above, the result is
		/// 37.24 with the fee and 34.00 without it. A discounted total of exactly 0, as with 100%
		/// off, falls back to m_OrderTotal.
		/// </summary>
		public float GetMaxTotal()
		{
			float total = 0.0f;
			// A negative m_OrderTotal is skipped, so the starting total stays 0.
			if( m_OrderTotal >= total)
			{
				total = m_OrderTotal;
			}
			// The discounted total can only lower the result and the delivery total can only raise
			// it. For example, with a total of 40.00, a discounted total of 34.00 and a delivery
			// total of 37.24, the result moves to 34.00 and then to 37.24.
			if( (m_TotalWithDiscount != 0)&&(m_TotalWithDiscount <= total) )
			{
				total = m_TotalWithDiscount;
			}
			if( (m_TotalWithDelivery != 0)&&(m_TotalWithDelivery >= total) )
			{
				total = m_TotalWithDelivery;
			}
			return total;
		}
		/// <summary>
		/// The order type is derived from the radios alone, so clearing all four means dine-in
		/// whatever was chosen earlier.
		/// </summary>
		private void vUpdateUIValue()
		{
			// Text in either box that is not a number counts as 0.
			float.TryParse(this.comboBoxDiscount.Text, out m_OrderDiscount);
			float.TryParse(this.textBoxAmountOff.Text, out m_OrderAmountOff);
			if( (radioButtonOrderForType1.Checked == false)&&
				(radioButtonOrderForType2.Checked == false)&&
				(radioButtonOrderForType3.Checked == false)&&
				(radioButtonOrderForType4.Checked == false)	)
			{
				m_iOrderForType = 3;
				// With no list selection, m_strOrderForVal keeps its earlier value, such as one
				// from Load. bValidateInput then decides by the selection and the table text.
				if( this.listViewOrderFor2.SelectedItems.Count == 0 )
				{
					this.labelMsg.Text = "Please select your order type.";
				}
				else
				{
					this.m_strOrderForVal = this.listViewOrderFor2.SelectedItems[0].Text;
				}
			}
			else
			{
				// When more than one radio is checked, the first in the order 1, 2, 3, 4 wins.
				if( radioButtonOrderForType1.Checked )
					m_iOrderForType = 0;
				else if( radioButtonOrderForType2.Checked )
					m_iOrderForType = 1;
				else if( radioButtonOrderForType3.Checked )
					m_iOrderForType = 2;
				else if( radioButtonOrderForType4.Checked )
					m_iOrderForType = 4;
				
				m_strOrderForVal = textBoxOrderForPhone.Text;
				// The combo box value is the one kept for every non-dine-in type.
				m_strOrderForVal = comboBoxLast10Phone.Text;
			}
		}
		/// <summary>
		/// Cashier applies the same checks as OK before any payment, so an order that cannot be
		/// confirmed cannot be paid.
		/// </summary>
		private void buttonCashier_Click(object sender, System.EventArgs e)
		{
			vUpdateUIValue();
			if( !bValidateInput(m_iOrderForType) )
			{
				return;
			}
			m_bPaid = false;
			FormCashier dlg = new FormCashier();
			// The cashier is given the larger of the discounted and delivery totals from
			// GetMaxTotal, together with the raw percent and amount off.
			dlg.GrandTotal = GetMaxTotal();
			dlg.Discount = m_OrderDiscount;
			dlg.AmountOff = m_OrderAmountOff;
			dlg.m_ptMainTab = m_ptMainTab;
			dlg.bDisableSearch = true;
			// A payment counts only when the cashier returns OK and a payment type other than -1.
			if( ( dlg.ShowDialog() == DialogResult.OK ) && (dlg.iPaymentType != -1) )
			{
				m_bPaid = true;
				m_OrderDiscount = dlg.Discount;
				m_OrderAmountOff = dlg.AmountOff;
				this.m_iPayType = dlg.iPaymentType;
				// Both buttons are disabled so a paid order cannot be paid again or cancelled.
				this.buttonCashier.Enabled = false;
				this.Cancel.Enabled = false;
				
				// The caller disposes the dialog after ShowDialog: disposed inside its own modal loop,
				// it would leave the loop waiting.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			dlg.Dispose();
		}

		private void textBoxPrice_Click(object sender, System.EventArgs e)
		{
		}

		private void vAddSectionButton()
		{
			if( m_ptMainTab.m_bUseSectionList )
			{
				int xPos = 0;
				int yPos = 0;
				// Each button is one tenth of the panel width. For example, a 902 px panel gives
				// 90 px buttons, 53 px high. An eleventh section would be placed past the right
				// edge, since buttons never wrap to a new row.
				int iwidth = (panelSection.Width/10);
				int iheight = panelSection.Height-5;
				int i = 0;
				foreach(string strNum in m_ptMainTab.m_alSectionList)
				{
					Button button1 = new Button();
					button1.Bounds = new Rectangle(new Point(xPos,yPos), new Size(iwidth,iheight));
					// Every section button shares the name "Section". They are told apart by their
					// position in the panel and by their text.
					button1.Name = "Section";
					button1.Font = new Font("Microsoft Sans Serif",24F,(FontStyle.Bold));
					button1.TextAlign = ContentAlignment.BottomCenter;
					// All section buttons share one click handler, which marks the clicked button
					// red and resets the others.
					button1.Click += new System.EventHandler(vHandleSectionBtnClick);
					button1.Text = strNum.ToString();
					this.panelSection.Controls.Add(button1);
					i++;
					xPos += iwidth;
				}
			}
			else
			{
				panelSection.Visible = false;
				// Without sections, the list moves up and grows to fill the panel's space.
				listViewOrderFor2.Top = panelSection.Top;
				listViewOrderFor2.Height = listViewOrderFor2.Height + panelSection.Height;
			}
		}
		/// <summary>
		/// The handler needs sender to be a Button and the first m_alSectionList.Count panel
		/// controls to be buttons. Only the clicked button ends Flat and red.
		/// </summary>
		public void vHandleSectionBtnClick(object sender, System.EventArgs e)
		{
			Button button = sender as Button;
			button.FlatStyle = FlatStyle.Flat;
			button.BackColor = Color.Red;
			// Buttons are matched by Text, so one whose text equals the clicked button's text
			// keeps its color.
			for(int i = 0; i < m_ptMainTab.m_alSectionList.Count; i++)
			{
				Button button1 = panelSection.Controls[i] as Button;
				if( button1.Text != button.Text )
				{
					button1.BackColor = Color.Transparent;
					button1.FlatStyle = FlatStyle.Standard;
				}
			}
		}

		/// <summary>
		/// Only an OK result applies the coupon, and the dialog is disposed in both cases.
		/// </summary>
		private void buttonCoupon_Click(object sender, System.EventArgs e)
		{
			FormCoupon couponDlg = new FormCoupon();
			couponDlg.m_ptMainTab = m_ptMainTab;
			if( couponDlg.ShowDialog() == DialogResult.OK )
			{
				// Coupon type 0 is a percentage and goes to the discount combo box. Any other type
				// is a fixed amount.
				if( couponDlg.m_CouponType == 0 )
				{
					// Setting the combo box Text may not raise SelectedIndexChanged, which is why
					// the recompute below is still needed.
					comboBoxDiscount.Text = couponDlg.m_CouponVal.ToString();
				}
				else
				{
					textBoxAmountOff.Text = couponDlg.m_CouponVal.ToString();
				}
				// Totals are recomputed here so they are fresh whichever box the coupon changed.
				vHandleDiscountOffChange();
			}
			couponDlg.Dispose();
		}

		private void pictureBoxPhoneOrderFor2_Click(object sender, System.EventArgs e)
		{
			FormPhoneList dlg = new FormPhoneList();
			dlg.m_ptMainTab = m_ptMainTab;
			if( dlg.ShowDialog()==DialogResult.OK)
			{
				textBoxOrderForPhone.Text = dlg.selectPhone;
			}
		}

		/// <summary>
		/// This toggles the dining section on each press, using the button's current text as the
		/// state.
		/// </summary>
		private void buttonShow_Click(object sender, System.EventArgs e)
		{
			vShowHideTableSection(0);
		}
		/// <summary>
		/// 1 always hides the dining section. Any other value toggles it, using the button text as
		/// the current state. Hiding moves groupBox1 up to groupBox2's top and shortens the form by
		/// groupBox2's height, e.g. 259 px.
		/// </summary>
		private void vShowHideTableSection(int iHide)
		{
			// The height is read before any change. Hiding subtracts it from the saved m_formH, so
			// repeated hides give the same height instead of shrinking further.
			int heightGroup2 = groupBox2.Height;
			if( iHide == 1 )
			{
				buttonShow.Text = "Dining In";
				groupBox2.Visible = false;
				groupBox1.Top = m_grp2Top;
				this.Height = m_formH - heightGroup2;
				this.Update();
			}
			else
			{
				// "Dining In" on the button means the section is currently hidden, so this branch
				// shows it and restores the saved layout.
				if( buttonShow.Text == "Dining In" )
				{
					buttonShow.Text = "Hide";
					groupBox2.Visible = true;
					groupBox1.Top = m_grp1Top;
					this.Height = m_formH;
					this.Update();
				}
				else
				{
					buttonShow.Text = "Dining In";
					groupBox2.Visible = false;
					groupBox1.Top = m_grp2Top;
					this.Height = m_formH - heightGroup2;
					this.Update();
				}
			}
		}

		/// <summary>
		/// A chosen recent phone is mirrored into the hidden text box, which type 4's address
		/// dialog reads as its starting phone.
		/// </summary>
		private void comboBoxLast10Phone_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.textBoxOrderForPhone.Text = comboBoxLast10Phone.Text;
		}

		private void radioButtonOrderForType4_MouseClick(object sender, MouseEventArgs e)
		{
			FormDeliveryAddress dlg = new FormDeliveryAddress();
			dlg.m_ptMainTab = m_ptMainTab;
			// Unlike type 1, which takes the phone from the combo box, this pre-fills the address
			// dialog from the text box.
			dlg.m_Phone = textBoxOrderForPhone.Text;
			DialogResult result = dlg.ShowDialog();
			if( result == DialogResult.OK )
			{
				m_iOrderForType = 4;
				radioButtonOrderForType1.Checked = false;
				radioButtonOrderForType2.Checked = false;
				radioButtonOrderForType3.Checked = false;
				radioButtonOrderForType4.Checked = true;
				radioButtonOrderForType1.Update();
				radioButtonOrderForType2.Update();
				radioButtonOrderForType3.Update();
				radioButtonOrderForType4.Update();
				comboBoxLast10Phone.Text = dlg.m_Phone;
				labelMsg.Text = dlg.m_Address;
				m_CustID = dlg.m_CustID;
				labelOrderForCustID.Text = m_CustID;
			}
			else
			{
			}

		}

		/// <summary>
		/// The pad starts from the combo box text. An OK result writes both phone fields, so
		/// vUpdateUIValue and the type 4 address dialog see the same number.
		/// </summary>
		private void buttonPhone_Click(object sender, EventArgs e)
		{
			FormNumPad dlg = new FormNumPad();
			dlg.m_strEntry = comboBoxLast10Phone.Text;
			if( dlg.ShowDialog() == DialogResult.OK )
			{
				textBoxOrderForPhone.Text = dlg.m_strEntry;
				comboBoxLast10Phone.Text = dlg.m_strEntry;
			}
		}

		/// <summary>
		/// The table text uses the key pad instead of the numeric pad. Any non-empty result wins
		/// over the list and section in bValidateInput.
		/// </summary>
		private void textBoxTable_DoubleClick(object sender, EventArgs e)
		{
			FormKeyPad dlg = new FormKeyPad();
			dlg.m_strEntry = textBoxTable.Text;
			if( dlg.ShowDialog() == DialogResult.OK )
			{
				textBoxTable.Text = dlg.m_strEntry;
			}
		}

	}
}
