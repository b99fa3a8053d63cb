#pragma warning disable 1591

namespace EzOrder
{
    partial class FormMainTab
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMainTab));
            this.LoginButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoginButton3.Location = new System.Drawing.Point(232, 24);
            this.LoginButton3.Name = "LoginButton3";
            this.LoginButton3.Size = new System.Drawing.Size(112, 48);
            this.LoginButton3.TabIndex = 2;
            this.LoginButton3.Text = "3";
            this.LoginButton3.Click += new System.EventHandler(this.LoginButton3_Click);
            // 
            // LoginButton2
            // 
            this.LoginButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoginButton2.Location = new System.Drawing.Point(120, 24);
            this.LoginButton2.Name = "LoginButton2";
            this.LoginButton2.Size = new System.Drawing.Size(112, 48);
            this.LoginButton2.TabIndex = 1;
            this.LoginButton2.Text = "2";
            this.LoginButton2.Click += new System.EventHandler(this.LoginButton2_Click);
            // 
            // LoginButton1
            // 
            this.LoginButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoginButton1.Location = new System.Drawing.Point(8, 24);
            this.LoginButton1.Name = "LoginButton1";
            this.LoginButton1.Size = new System.Drawing.Size(112, 48);
            this.LoginButton1.TabIndex = 0;
            this.LoginButton1.Text = "1";
            this.LoginButton1.Click += new System.EventHandler(this.LoginButton1_Click);
            // 
            // buttonLogin
            // 
            this.buttonLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLogin.ForeColor = System.Drawing.Color.Blue;
            this.buttonLogin.Location = new System.Drawing.Point(344, 128);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Size = new System.Drawing.Size(120, 48);
            this.buttonLogin.TabIndex = 2;
            this.buttonLogin.Text = "Login";
            this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.radioButtonLanguageEnglish);
            this.groupBox8.Controls.Add(this.radioButtonLanguageBoth);
            this.groupBox8.Controls.Add(this.radioButtonLanguageForeign);
            this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox8.Location = new System.Drawing.Point(498, 459);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(480, 63);
            this.groupBox8.TabIndex = 85;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Language";
            // 
            // radioButtonLanguageEnglish
            // 
            this.radioButtonLanguageEnglish.Checked = true;
            this.radioButtonLanguageEnglish.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonLanguageEnglish.Location = new System.Drawing.Point(24, 24);
            this.radioButtonLanguageEnglish.Name = "radioButtonLanguageEnglish";
            this.radioButtonLanguageEnglish.Size = new System.Drawing.Size(96, 32);
            this.radioButtonLanguageEnglish.TabIndex = 82;
            this.radioButtonLanguageEnglish.TabStop = true;
            this.radioButtonLanguageEnglish.Text = "English";
            // 
            // radioButtonLanguageBoth
            // 
            this.radioButtonLanguageBoth.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonLanguageBoth.Location = new System.Drawing.Point(366, 27);
            this.radioButtonLanguageBoth.Name = "radioButtonLanguageBoth";
            this.radioButtonLanguageBoth.Size = new System.Drawing.Size(72, 24);
            this.radioButtonLanguageBoth.TabIndex = 84;
            this.radioButtonLanguageBoth.Text = "Both";
            // 
            // radioButtonLanguageForeign
            // 
            this.radioButtonLanguageForeign.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonLanguageForeign.Location = new System.Drawing.Point(199, 24);
            this.radioButtonLanguageForeign.Name = "radioButtonLanguageForeign";
            this.radioButtonLanguageForeign.Size = new System.Drawing.Size(106, 32);
            this.radioButtonLanguageForeign.TabIndex = 83;
            this.radioButtonLanguageForeign.Text = "Foreign";
            // 
            // listViewLoginUser
            // 
            this.listViewLoginUser.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listViewLoginUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewLoginUser.Location = new System.Drawing.Point(497, 80);
            this.listViewLoginUser.MultiSelect = false;
            this.listViewLoginUser.Name = "listViewLoginUser";
            this.listViewLoginUser.Size = new System.Drawing.Size(480, 160);
            this.listViewLoginUser.TabIndex = 1;
            this.listViewLoginUser.UseCompatibleStateImageBehavior = false;
            this.listViewLoginUser.Click += new System.EventHandler(this.listViewLoginUser_Click);
            // 
            // label56
            // 
            this.label56.BackColor = System.Drawing.Color.White;
            this.label56.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label56.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label56.Location = new System.Drawing.Point(161, 8);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(762, 59);
            this.label56.TabIndex = 0;
            this.label56.Text = "Welcome to SelfOrder System!";
            // 
            // tabPageCustomer
            // 
            this.tabPageCustomer.Controls.Add(this.panelCustomerViewer);
            this.tabPageCustomer.Location = new System.Drawing.Point(4, 39);
            this.tabPageCustomer.Name = "tabPageCustomer";
            this.tabPageCustomer.Size = new System.Drawing.Size(1024, 702);
            this.tabPageCustomer.TabIndex = 2;
            this.tabPageCustomer.Text = "Customer";
            this.tabPageCustomer.UseVisualStyleBackColor = true;
            this.tabPageCustomer.Click += new System.EventHandler(this.tabPageOrder_Click);
            // 
            // panelCustomerViewer
            // 
            this.panelCustomerViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCustomerViewer.BackColor = System.Drawing.SystemColors.Control;
            this.panelCustomerViewer.CausesValidation = false;
            this.panelCustomerViewer.Controls.Add(this.groupBox9);
            this.panelCustomerViewer.Controls.Add(this.groupBox1);
            this.panelCustomerViewer.Controls.Add(this.groupBox2);
            this.panelCustomerViewer.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelCustomerViewer.Location = new System.Drawing.Point(2, 3);
            this.panelCustomerViewer.Name = "panelCustomerViewer";
            this.panelCustomerViewer.Size = new System.Drawing.Size(1011, 712);
            this.panelCustomerViewer.TabIndex = 1;
            // 
            // groupBox9
            // 
            this.groupBox9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox9.Controls.Add(this.buttonPrintReward);
            this.groupBox9.Controls.Add(this.buttonMakeNewOrder);
            this.groupBox9.Controls.Add(this.buttonUpdatePoint);
            this.groupBox9.Controls.Add(this.buttonPrintCoupon);
            this.groupBox9.Controls.Add(this.buttonPayNow);
            this.groupBox9.Controls.Add(this.labelLastOrder);
            this.groupBox9.Controls.Add(this.labelLastOrderID);
            this.groupBox9.Controls.Add(this.buttonFrequentOrder);
            this.groupBox9.Controls.Add(this.label39);
            this.groupBox9.Controls.Add(this.labelCycleOrderTotal);
            this.groupBox9.Controls.Add(this.label36);
            this.groupBox9.Controls.Add(this.labelHistoryOrderTotal);
            this.groupBox9.Controls.Add(this.textBoxCycleOrder);
            this.groupBox9.Controls.Add(this.buttonResetCycleOrder);
            this.groupBox9.Controls.Add(this.buttonAddCycleOrder);
            this.groupBox9.Controls.Add(this.labelFrequentOrderID);
            this.groupBox9.Location = new System.Drawing.Point(362, 493);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(632, 140);
            this.groupBox9.TabIndex = 5;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "History Order";
            // 
            // buttonPrintReward
            // 
            this.buttonPrintReward.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPrintReward.Location = new System.Drawing.Point(485, 80);
            this.buttonPrintReward.Name = "buttonPrintReward";
            this.buttonPrintReward.Size = new System.Drawing.Size(120, 53);
            this.buttonPrintReward.TabIndex = 59;
            this.buttonPrintReward.Text = "Print Reward";
            this.buttonPrintReward.Click += new System.EventHandler(this.buttonPrintReward_Click);
            // 
            // buttonMakeNewOrder
            // 
            this.buttonMakeNewOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonMakeNewOrder.BackColor = System.Drawing.Color.Pink;
            this.buttonMakeNewOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMakeNewOrder.Location = new System.Drawing.Point(6, 90);
            this.buttonMakeNewOrder.Name = "buttonMakeNewOrder";
            this.buttonMakeNewOrder.Size = new System.Drawing.Size(140, 48);
            this.buttonMakeNewOrder.TabIndex = 58;
            this.buttonMakeNewOrder.Text = "Make New Order";
            this.buttonMakeNewOrder.UseVisualStyleBackColor = false;
            this.buttonMakeNewOrder.Click += new System.EventHandler(this.buttonMakeNewOrder_Click);
            // 
            // buttonUpdatePoint
            // 
            this.buttonUpdatePoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdatePoint.Location = new System.Drawing.Point(356, 80);
            this.buttonUpdatePoint.Name = "buttonUpdatePoint";
            this.buttonUpdatePoint.Size = new System.Drawing.Size(125, 53);
            this.buttonUpdatePoint.TabIndex = 57;
            this.buttonUpdatePoint.Text = "Update Point";
            this.buttonUpdatePoint.Click += new System.EventHandler(this.buttonUpdatePoint_Click);
            // 
            // buttonPrintCoupon
            // 
            this.buttonPrintCoupon.Enabled = false;
            this.buttonPrintCoupon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPrintCoupon.Location = new System.Drawing.Point(356, 24);
            this.buttonPrintCoupon.Name = "buttonPrintCoupon";
            this.buttonPrintCoupon.Size = new System.Drawing.Size(125, 53);
            this.buttonPrintCoupon.TabIndex = 56;
            this.buttonPrintCoupon.Text = "Print Coupon";
            this.buttonPrintCoupon.Click += new System.EventHandler(this.buttonPrintCoupon_Click);
            // 
            // buttonPayNow
            // 
            this.buttonPayNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPayNow.Location = new System.Drawing.Point(485, 24);
            this.buttonPayNow.Name = "buttonPayNow";
            this.buttonPayNow.Size = new System.Drawing.Size(120, 53);
            this.buttonPayNow.TabIndex = 56;
            this.buttonPayNow.Text = "Pay For Point";
            this.buttonPayNow.Click += new System.EventHandler(this.buttonPayNow_Click);
            // 
            // labelLastOrder
            // 
            this.labelLastOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLastOrder.Location = new System.Drawing.Point(4, 18);
            this.labelLastOrder.Name = "labelLastOrder";
            this.labelLastOrder.Size = new System.Drawing.Size(80, 23);
            this.labelLastOrder.TabIndex = 45;
            this.labelLastOrder.Text = "Last Order #:";
            // 
            // labelLastOrderID
            // 
            this.labelLastOrderID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLastOrderID.Location = new System.Drawing.Point(86, 18);
            this.labelLastOrderID.Name = "labelLastOrderID";
            this.labelLastOrderID.Size = new System.Drawing.Size(112, 23);
            this.labelLastOrderID.TabIndex = 44;
            this.labelLastOrderID.Text = "Last Order ID";
            // 
            // buttonFrequentOrder
            // 
            this.buttonFrequentOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonFrequentOrder.Enabled = false;
            this.buttonFrequentOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonFrequentOrder.Location = new System.Drawing.Point(6, 41);
            this.buttonFrequentOrder.Name = "buttonFrequentOrder";
            this.buttonFrequentOrder.Size = new System.Drawing.Size(140, 48);
            this.buttonFrequentOrder.TabIndex = 43;
            this.buttonFrequentOrder.Text = "Last Time Order";
            this.buttonFrequentOrder.DoubleClick += new System.EventHandler(this.buttonFrequentOrder_DoubleClick);
            this.buttonFrequentOrder.Click += new System.EventHandler(this.buttonFrequentOrder_Click);
            // 
            // label39
            // 
            this.label39.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label39.Location = new System.Drawing.Point(152, 105);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(121, 23);
            this.label39.TabIndex = 39;
            this.label39.Text = "History Total:";
            // 
            // labelCycleOrderTotal
            // 
            this.labelCycleOrderTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCycleOrderTotal.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelCycleOrderTotal.Location = new System.Drawing.Point(276, 49);
            this.labelCycleOrderTotal.Name = "labelCycleOrderTotal";
            this.labelCycleOrderTotal.Size = new System.Drawing.Size(80, 23);
            this.labelCycleOrderTotal.TabIndex = 36;
            this.labelCycleOrderTotal.Text = "0.00";
            // 
            // label36
            // 
            this.label36.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label36.Location = new System.Drawing.Point(152, 50);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(110, 23);
            this.label36.TabIndex = 37;
            this.label36.Text = "Cycle Order:";
            // 
            // labelHistoryOrderTotal
            // 
            this.labelHistoryOrderTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelHistoryOrderTotal.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelHistoryOrderTotal.Location = new System.Drawing.Point(276, 105);
            this.labelHistoryOrderTotal.Name = "labelHistoryOrderTotal";
            this.labelHistoryOrderTotal.Size = new System.Drawing.Size(82, 23);
            this.labelHistoryOrderTotal.TabIndex = 38;
            this.labelHistoryOrderTotal.Text = "0.00";
            // 
            // textBoxCycleOrder
            // 
            this.textBoxCycleOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxCycleOrder.Location = new System.Drawing.Point(9, 107);
            this.textBoxCycleOrder.Name = "textBoxCycleOrder";
            this.textBoxCycleOrder.Size = new System.Drawing.Size(72, 26);
            this.textBoxCycleOrder.TabIndex = 40;
            this.textBoxCycleOrder.Text = "0.00";
            this.textBoxCycleOrder.Visible = false;
            // 
            // buttonResetCycleOrder
            // 
            this.buttonResetCycleOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonResetCycleOrder.AutoSize = true;
            this.buttonResetCycleOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonResetCycleOrder.Location = new System.Drawing.Point(7, 73);
            this.buttonResetCycleOrder.Name = "buttonResetCycleOrder";
            this.buttonResetCycleOrder.Size = new System.Drawing.Size(145, 32);
            this.buttonResetCycleOrder.TabIndex = 42;
            this.buttonResetCycleOrder.Text = "Reset Cycle Order";
            this.buttonResetCycleOrder.Visible = false;
            this.buttonResetCycleOrder.Click += new System.EventHandler(this.buttonResetCycleOrder_Click);
            // 
            // buttonAddCycleOrder
            // 
            this.buttonAddCycleOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAddCycleOrder.AutoSize = true;
            this.buttonAddCycleOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddCycleOrder.Location = new System.Drawing.Point(6, 42);
            this.buttonAddCycleOrder.Name = "buttonAddCycleOrder";
            this.buttonAddCycleOrder.Size = new System.Drawing.Size(132, 32);
            this.buttonAddCycleOrder.TabIndex = 41;
            this.buttonAddCycleOrder.Text = "Add Cycle Order";
            this.buttonAddCycleOrder.Visible = false;
            this.buttonAddCycleOrder.Click += new System.EventHandler(this.buttonAddCycleOrder_Click);
            // 
            // labelFrequentOrderID
            // 
            this.labelFrequentOrderID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFrequentOrderID.Location = new System.Drawing.Point(212, 18);
            this.labelFrequentOrderID.Name = "labelFrequentOrderID";
            this.labelFrequentOrderID.Size = new System.Drawing.Size(112, 23);
            this.labelFrequentOrderID.TabIndex = 24;
            this.labelFrequentOrderID.Text = "Favorite Order ID";
            this.labelFrequentOrderID.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.buttonPhoneNumber);
            this.groupBox1.Controls.Add(this.comboBoxSearch);
            this.groupBox1.Controls.Add(this.ButtonSearch);
            this.groupBox1.Controls.Add(this.comboBoxMatch);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxSearch);
            this.groupBox1.Controls.Add(this.dataGridCustList);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(6, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(347, 658);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search";
            // 
            // buttonPhoneNumber
            // 
            this.buttonPhoneNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPhoneNumber.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonPhoneNumber.Location = new System.Drawing.Point(13, 21);
            this.buttonPhoneNumber.Name = "buttonPhoneNumber";
            this.buttonPhoneNumber.Size = new System.Drawing.Size(138, 69);
            this.buttonPhoneNumber.TabIndex = 22;
            this.buttonPhoneNumber.Text = "Phone #";
            this.buttonPhoneNumber.Click += new System.EventHandler(this.buttonPhoneNumber_Click);
            // 
            // comboBoxSearch
            // 
            this.comboBoxSearch.Location = new System.Drawing.Point(12, 114);
            this.comboBoxSearch.MaxDropDownItems = 10;
            this.comboBoxSearch.MaxLength = 200;
            this.comboBoxSearch.Name = "comboBoxSearch";
            this.comboBoxSearch.Size = new System.Drawing.Size(139, 28);
            this.comboBoxSearch.TabIndex = 21;
            this.comboBoxSearch.Text = "8001234567";
            this.comboBoxSearch.DoubleClick += new System.EventHandler(this.comboBoxSearch_DoubleClick);
            this.comboBoxSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxSearch_KeyPress);
            this.comboBoxSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBoxSearch_KeyUp);
            this.comboBoxSearch.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.comboBoxSearch_MouseDoubleClick);
            this.comboBoxSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboBoxSearch_MouseDown);
            this.comboBoxSearch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.comboBoxSearch_MouseUp);
            // 
            // ButtonSearch
            // 
            this.ButtonSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonSearch.Location = new System.Drawing.Point(200, 24);
            this.ButtonSearch.Name = "ButtonSearch";
            this.ButtonSearch.Size = new System.Drawing.Size(133, 66);
            this.ButtonSearch.TabIndex = 3;
            this.ButtonSearch.Text = "Search";
            this.ButtonSearch.Click += new System.EventHandler(this.ButtonSearch_Click);
            // 
            // comboBoxMatch
            // 
            this.comboBoxMatch.Location = new System.Drawing.Point(230, 113);
            this.comboBoxMatch.Name = "comboBoxMatch";
            this.comboBoxMatch.Size = new System.Drawing.Size(108, 28);
            this.comboBoxMatch.TabIndex = 2;
            this.comboBoxMatch.Text = "Phone #";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(158, 115);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 27);
            this.label1.TabIndex = 1;
            this.label1.Text = "Match";
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Location = new System.Drawing.Point(12, 116);
            this.textBoxSearch.MaxLength = 200;
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(132, 26);
            this.textBoxSearch.TabIndex = 0;
            this.textBoxSearch.Text = "Enter Phone #";
            this.textBoxSearch.Visible = false;
            // 
            // dataGridCustList
            // 
            this.dataGridCustList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridCustList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridCustList.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridCustList.CaptionText = "Search Result:";
            this.dataGridCustList.DataMember = "";
            this.dataGridCustList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridCustList.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridCustList.Location = new System.Drawing.Point(12, 159);
            this.dataGridCustList.Name = "dataGridCustList";
            this.dataGridCustList.ReadOnly = true;
            this.dataGridCustList.RowHeadersVisible = false;
            this.dataGridCustList.Size = new System.Drawing.Size(330, 488);
            this.dataGridCustList.TabIndex = 20;
            this.dataGridCustList.Click += new System.EventHandler(this.dataGridCustList_Click);
            this.dataGridCustList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridCustList_MouseUp);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.checkBoxAutoComboxAdress);
            this.groupBox2.Controls.Add(this.textBoxAddressAutoComplete);
            this.groupBox2.Controls.Add(this.buttonCustomerReset);
            this.groupBox2.Controls.Add(this.buttonCardReader);
            this.groupBox2.Controls.Add(this.buttonMSmap);
            this.groupBox2.Controls.Add(this.buttonGoogleMap);
            this.groupBox2.Controls.Add(this.comboBoxPreLoadZipCode);
            this.groupBox2.Controls.Add(this.comboBoxPreLoadCity);
            this.groupBox2.Controls.Add(this.buttonPreloadZipCode);
            this.groupBox2.Controls.Add(this.buttonPreLoadCity);
            this.groupBox2.Controls.Add(this.buttonPreLoadAddress);
            this.groupBox2.Controls.Add(this.comboBoxZipCodeAddress);
            this.groupBox2.Controls.Add(this.textBoxPostalCode);
            this.groupBox2.Controls.Add(this.label63);
            this.groupBox2.Controls.Add(this.textBoxCreditCard);
            this.groupBox2.Controls.Add(this.checkBoxAddCustinfo);
            this.groupBox2.Controls.Add(this.checkBoxNewID);
            this.groupBox2.Controls.Add(this.labelCurrentMemberID);
            this.groupBox2.Controls.Add(this.buttonCreateMemberID);
            this.groupBox2.Controls.Add(this.labelMemberID);
            this.groupBox2.Controls.Add(this.textBoxMemberID);
            this.groupBox2.Controls.Add(this.labelRow);
            this.groupBox2.Controls.Add(this.labelIDvalue);
            this.groupBox2.Controls.Add(this.labelID);
            this.groupBox2.Controls.Add(this.buttonUpdate);
            this.groupBox2.Controls.Add(this.buttonDelete);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.textBoxEmail);
            this.groupBox2.Controls.Add(this.textBoxCity);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.textBoxAddress2);
            this.groupBox2.Controls.Add(this.textBoxAddress1);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.textBoxName);
            this.groupBox2.Controls.Add(this.lblPhoneNumber);
            this.groupBox2.Controls.Add(this.textBoxPhoneNo);
            this.groupBox2.Controls.Add(this.buttonAdd);
            this.groupBox2.Controls.Add(this.textBoxComment);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(365, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(630, 480);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Customer Information";
            // 
            // checkBoxAutoComboxAdress
            // 
            this.checkBoxAutoComboxAdress.AutoSize = true;
            this.checkBoxAutoComboxAdress.Checked = true;
            this.checkBoxAutoComboxAdress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoComboxAdress.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoComboxAdress.Location = new System.Drawing.Point(389, 155);
            this.checkBoxAutoComboxAdress.Name = "checkBoxAutoComboxAdress";
            this.checkBoxAutoComboxAdress.Size = new System.Drawing.Size(222, 21);
            this.checkBoxAutoComboxAdress.TabIndex = 59;
            this.checkBoxAutoComboxAdress.Text = "Auto Key-In(Keyboad) Address";
            this.checkBoxAutoComboxAdress.UseVisualStyleBackColor = true;
            // 
            // textBoxAddressAutoComplete
            // 
            this.textBoxAddressAutoComplete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAddressAutoComplete.Location = new System.Drawing.Point(191, 121);
            this.textBoxAddressAutoComplete.Name = "textBoxAddressAutoComplete";
            this.textBoxAddressAutoComplete.Size = new System.Drawing.Size(342, 26);
            this.textBoxAddressAutoComplete.TabIndex = 58;
            this.textBoxAddressAutoComplete.Text = "Name";
            // 
            // buttonCustomerReset
            // 
            this.buttonCustomerReset.Enabled = false;
            this.buttonCustomerReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCustomerReset.Location = new System.Drawing.Point(233, 405);
            this.buttonCustomerReset.Name = "buttonCustomerReset";
            this.buttonCustomerReset.Size = new System.Drawing.Size(90, 43);
            this.buttonCustomerReset.TabIndex = 57;
            this.buttonCustomerReset.Text = "Reset";
            this.buttonCustomerReset.Click += new System.EventHandler(this.buttonCustomerReset_Click);
            // 
            // buttonCardReader
            // 
            this.buttonCardReader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCardReader.Location = new System.Drawing.Point(327, 405);
            this.buttonCardReader.Name = "buttonCardReader";
            this.buttonCardReader.Size = new System.Drawing.Size(104, 43);
            this.buttonCardReader.TabIndex = 56;
            this.buttonCardReader.Text = "Card Reader";
            this.buttonCardReader.Click += new System.EventHandler(this.buttonCardReader_Click);
            // 
            // buttonMSmap
            // 
            this.buttonMSmap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMSmap.Location = new System.Drawing.Point(478, 408);
            this.buttonMSmap.Name = "buttonMSmap";
            this.buttonMSmap.Size = new System.Drawing.Size(125, 43);
            this.buttonMSmap.TabIndex = 55;
            this.buttonMSmap.Text = "Microsoft Map";
            this.buttonMSmap.Click += new System.EventHandler(this.buttonMSmap_Click);
            // 
            // buttonGoogleMap
            // 
            this.buttonGoogleMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGoogleMap.Location = new System.Drawing.Point(479, 356);
            this.buttonGoogleMap.Name = "buttonGoogleMap";
            this.buttonGoogleMap.Size = new System.Drawing.Size(125, 46);
            this.buttonGoogleMap.TabIndex = 54;
            this.buttonGoogleMap.Text = "Google Map";
            this.buttonGoogleMap.Click += new System.EventHandler(this.buttonGoogleMap_Click);
            // 
            // comboBoxPreLoadZipCode
            // 
            this.comboBoxPreLoadZipCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxPreLoadZipCode.FormattingEnabled = true;
            this.comboBoxPreLoadZipCode.Location = new System.Drawing.Point(422, 184);
            this.comboBoxPreLoadZipCode.Name = "comboBoxPreLoadZipCode";
            this.comboBoxPreLoadZipCode.Size = new System.Drawing.Size(125, 28);
            this.comboBoxPreLoadZipCode.TabIndex = 53;
            this.comboBoxPreLoadZipCode.Visible = false;
            this.comboBoxPreLoadZipCode.DropDownClosed += new System.EventHandler(this.comboBoxPreLoadZipCode_DropDownClosed);
            // 
            // comboBoxPreLoadCity
            // 
            this.comboBoxPreLoadCity.FormattingEnabled = true;
            this.comboBoxPreLoadCity.Location = new System.Drawing.Point(136, 185);
            this.comboBoxPreLoadCity.Name = "comboBoxPreLoadCity";
            this.comboBoxPreLoadCity.Size = new System.Drawing.Size(163, 28);
            this.comboBoxPreLoadCity.TabIndex = 52;
            this.comboBoxPreLoadCity.Visible = false;
            this.comboBoxPreLoadCity.DropDownClosed += new System.EventHandler(this.comboBoxPreLoadCity_DropDownClosed);
            // 
            // buttonPreloadZipCode
            // 
            this.buttonPreloadZipCode.Enabled = false;
            this.buttonPreloadZipCode.Location = new System.Drawing.Point(324, 182);
            this.buttonPreloadZipCode.Name = "buttonPreloadZipCode";
            this.buttonPreloadZipCode.Size = new System.Drawing.Size(91, 30);
            this.buttonPreloadZipCode.TabIndex = 51;
            this.buttonPreloadZipCode.Text = "Zip Code";
            this.buttonPreloadZipCode.UseVisualStyleBackColor = true;
            this.buttonPreloadZipCode.Click += new System.EventHandler(this.buttonPreloadZipCode_Click);
            // 
            // buttonPreLoadCity
            // 
            this.buttonPreLoadCity.Enabled = false;
            this.buttonPreLoadCity.Location = new System.Drawing.Point(20, 183);
            this.buttonPreLoadCity.Name = "buttonPreLoadCity";
            this.buttonPreLoadCity.Size = new System.Drawing.Size(110, 30);
            this.buttonPreLoadCity.TabIndex = 50;
            this.buttonPreLoadCity.Text = "City:";
            this.buttonPreLoadCity.UseVisualStyleBackColor = true;
            this.buttonPreLoadCity.Click += new System.EventHandler(this.buttonPreLoadCity_Click);
            // 
            // buttonPreLoadAddress
            // 
            this.buttonPreLoadAddress.Location = new System.Drawing.Point(18, 117);
            this.buttonPreLoadAddress.Name = "buttonPreLoadAddress";
            this.buttonPreLoadAddress.Size = new System.Drawing.Size(112, 61);
            this.buttonPreLoadAddress.TabIndex = 49;
            this.buttonPreLoadAddress.Text = "Address:";
            this.buttonPreLoadAddress.UseVisualStyleBackColor = true;
            this.buttonPreLoadAddress.Click += new System.EventHandler(this.buttonPreLoadAddress_Click);
            // 
            // comboBoxZipCodeAddress
            // 
            this.comboBoxZipCodeAddress.FormattingEnabled = true;
            this.comboBoxZipCodeAddress.Location = new System.Drawing.Point(424, 120);
            this.comboBoxZipCodeAddress.Name = "comboBoxZipCodeAddress";
            this.comboBoxZipCodeAddress.Size = new System.Drawing.Size(180, 28);
            this.comboBoxZipCodeAddress.TabIndex = 48;
            this.comboBoxZipCodeAddress.Visible = false;
            this.comboBoxZipCodeAddress.DropDownClosed += new System.EventHandler(this.comboBoxZipCodeAddress_DropDownClosed);
            this.comboBoxZipCodeAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxZipCodeAddress_KeyDown);
            this.comboBoxZipCodeAddress.MouseEnter += new System.EventHandler(this.comboBoxZipCodeAddress_MouseEnter);
            // 
            // textBoxPostalCode
            // 
            this.textBoxPostalCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPostalCode.Location = new System.Drawing.Point(422, 184);
            this.textBoxPostalCode.Name = "textBoxPostalCode";
            this.textBoxPostalCode.Size = new System.Drawing.Size(193, 26);
            this.textBoxPostalCode.TabIndex = 46;
            this.textBoxPostalCode.Text = "ZipCode";
            this.textBoxPostalCode.DoubleClick += new System.EventHandler(this.textBoxPostalCode_DoubleClick);
            // 
            // label63
            // 
            this.label63.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label63.Location = new System.Drawing.Point(16, 252);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(114, 40);
            this.label63.TabIndex = 45;
            this.label63.Text = "Credit Card:";
            // 
            // textBoxCreditCard
            // 
            this.textBoxCreditCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCreditCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCreditCard.Location = new System.Drawing.Point(136, 248);
            this.textBoxCreditCard.Name = "textBoxCreditCard";
            this.textBoxCreditCard.Size = new System.Drawing.Size(479, 38);
            this.textBoxCreditCard.TabIndex = 44;
            this.textBoxCreditCard.Text = "Credit Card";
            this.textBoxCreditCard.TextChanged += new System.EventHandler(this.textBoxCreditCard_TextChanged);
            this.textBoxCreditCard.DoubleClick += new System.EventHandler(this.textBoxCreditCard_DoubleClick);
            this.textBoxCreditCard.MouseLeave += new System.EventHandler(this.textBoxCreditCard_MouseLeave);
            // 
            // checkBoxAddCustinfo
            // 
            this.checkBoxAddCustinfo.Checked = true;
            this.checkBoxAddCustinfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAddCustinfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAddCustinfo.Location = new System.Drawing.Point(288, 24);
            this.checkBoxAddCustinfo.Name = "checkBoxAddCustinfo";
            this.checkBoxAddCustinfo.Size = new System.Drawing.Size(229, 27);
            this.checkBoxAddCustinfo.TabIndex = 43;
            this.checkBoxAddCustinfo.Text = "Add Info To The Order";
            // 
            // checkBoxNewID
            // 
            this.checkBoxNewID.Location = new System.Drawing.Point(17, 433);
            this.checkBoxNewID.Name = "checkBoxNewID";
            this.checkBoxNewID.Size = new System.Drawing.Size(104, 24);
            this.checkBoxNewID.TabIndex = 23;
            this.checkBoxNewID.Text = "New ID";
            this.checkBoxNewID.Visible = false;
            // 
            // labelCurrentMemberID
            // 
            this.labelCurrentMemberID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentMemberID.Location = new System.Drawing.Point(15, 363);
            this.labelCurrentMemberID.Name = "labelCurrentMemberID";
            this.labelCurrentMemberID.Size = new System.Drawing.Size(113, 23);
            this.labelCurrentMemberID.TabIndex = 22;
            this.labelCurrentMemberID.Text = "Current Member ID";
            this.labelCurrentMemberID.Visible = false;
            // 
            // buttonCreateMemberID
            // 
            this.buttonCreateMemberID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCreateMemberID.Location = new System.Drawing.Point(136, 406);
            this.buttonCreateMemberID.Name = "buttonCreateMemberID";
            this.buttonCreateMemberID.Size = new System.Drawing.Size(97, 41);
            this.buttonCreateMemberID.TabIndex = 21;
            this.buttonCreateMemberID.Text = "Member ID";
            this.buttonCreateMemberID.Click += new System.EventHandler(this.buttonCreateMemberID_Click);
            // 
            // labelMemberID
            // 
            this.labelMemberID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMemberID.Location = new System.Drawing.Point(13, 415);
            this.labelMemberID.Name = "labelMemberID";
            this.labelMemberID.Size = new System.Drawing.Size(96, 23);
            this.labelMemberID.TabIndex = 20;
            this.labelMemberID.Text = "Member ID:";
            this.labelMemberID.Visible = false;
            // 
            // textBoxMemberID
            // 
            this.textBoxMemberID.Location = new System.Drawing.Point(15, 386);
            this.textBoxMemberID.Name = "textBoxMemberID";
            this.textBoxMemberID.ReadOnly = true;
            this.textBoxMemberID.Size = new System.Drawing.Size(117, 26);
            this.textBoxMemberID.TabIndex = 19;
            this.textBoxMemberID.Visible = false;
            // 
            // labelRow
            // 
            this.labelRow.Location = new System.Drawing.Point(224, 24);
            this.labelRow.Name = "labelRow";
            this.labelRow.Size = new System.Drawing.Size(56, 23);
            this.labelRow.TabIndex = 18;
            this.labelRow.Text = "Row";
            // 
            // labelIDvalue
            // 
            this.labelIDvalue.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIDvalue.Location = new System.Drawing.Point(136, 24);
            this.labelIDvalue.Name = "labelIDvalue";
            this.labelIDvalue.Size = new System.Drawing.Size(80, 23);
            this.labelIDvalue.TabIndex = 17;
            // 
            // labelID
            // 
            this.labelID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelID.Location = new System.Drawing.Point(16, 24);
            this.labelID.Name = "labelID";
            this.labelID.Size = new System.Drawing.Size(80, 23);
            this.labelID.TabIndex = 16;
            this.labelID.Text = "ID:";
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdate.Location = new System.Drawing.Point(233, 357);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(89, 46);
            this.buttonUpdate.TabIndex = 15;
            this.buttonUpdate.Text = "Update";
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDelete.Location = new System.Drawing.Point(327, 357);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(104, 46);
            this.buttonDelete.TabIndex = 14;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(16, 304);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 23);
            this.label7.TabIndex = 13;
            this.label7.Text = "Comment:";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(16, 216);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 23);
            this.label8.TabIndex = 11;
            this.label8.Text = "Email:";
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEmail.Location = new System.Drawing.Point(136, 216);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(479, 26);
            this.textBoxEmail.TabIndex = 10;
            this.textBoxEmail.Text = "Email";
            this.textBoxEmail.DoubleClick += new System.EventHandler(this.textBoxEmail_DoubleClick);
            // 
            // textBoxCity
            // 
            this.textBoxCity.Location = new System.Drawing.Point(136, 184);
            this.textBoxCity.Name = "textBoxCity";
            this.textBoxCity.Size = new System.Drawing.Size(186, 26);
            this.textBoxCity.TabIndex = 8;
            this.textBoxCity.Text = "City";
            this.textBoxCity.DoubleClick += new System.EventHandler(this.textBoxCityZip_DoubleClick);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(137, 155);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 23);
            this.label10.TabIndex = 7;
            this.label10.Text = "Address 2:";
            // 
            // textBoxAddress2
            // 
            this.textBoxAddress2.Location = new System.Drawing.Point(212, 152);
            this.textBoxAddress2.Name = "textBoxAddress2";
            this.textBoxAddress2.Size = new System.Drawing.Size(163, 26);
            this.textBoxAddress2.TabIndex = 6;
            this.textBoxAddress2.Text = "Address 2";
            this.textBoxAddress2.DoubleClick += new System.EventHandler(this.textBoxAddress2_DoubleClick);
            // 
            // textBoxAddress1
            // 
            this.textBoxAddress1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAddress1.Location = new System.Drawing.Point(136, 122);
            this.textBoxAddress1.Name = "textBoxAddress1";
            this.textBoxAddress1.Size = new System.Drawing.Size(479, 26);
            this.textBoxAddress1.TabIndex = 4;
            this.textBoxAddress1.Text = "123";
            this.textBoxAddress1.TextChanged += new System.EventHandler(this.textBoxAddress1_TextChanged);
            this.textBoxAddress1.DoubleClick += new System.EventHandler(this.textBoxAddress1_DoubleClick);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(16, 88);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(96, 23);
            this.label12.TabIndex = 3;
            this.label12.Text = "Name:";
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.Location = new System.Drawing.Point(136, 88);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(479, 26);
            this.textBoxName.TabIndex = 2;
            this.textBoxName.Text = "Name";
            this.textBoxName.DoubleClick += new System.EventHandler(this.textBoxName_DoubleClick);
            // 
            // lblPhoneNumber
            // 
            this.lblPhoneNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhoneNumber.Location = new System.Drawing.Point(16, 56);
            this.lblPhoneNumber.Name = "lblPhoneNumber";
            this.lblPhoneNumber.Size = new System.Drawing.Size(110, 23);
            this.lblPhoneNumber.TabIndex = 1;
            this.lblPhoneNumber.Text = "Phone Number:";
            // 
            // textBoxPhoneNo
            // 
            this.textBoxPhoneNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPhoneNo.Location = new System.Drawing.Point(136, 56);
            this.textBoxPhoneNo.Name = "textBoxPhoneNo";
            this.textBoxPhoneNo.Size = new System.Drawing.Size(479, 26);
            this.textBoxPhoneNo.TabIndex = 0;
            this.textBoxPhoneNo.DoubleClick += new System.EventHandler(this.textBoxPhoneNo_DoubleClick);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAdd.Location = new System.Drawing.Point(136, 356);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(96, 46);
            this.buttonAdd.TabIndex = 4;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // textBoxComment
            // 
            this.textBoxComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxComment.Location = new System.Drawing.Point(136, 296);
            this.textBoxComment.Multiline = true;
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxComment.Size = new System.Drawing.Size(479, 58);
            this.textBoxComment.TabIndex = 12;
            this.textBoxComment.Text = "Comment";
            this.textBoxComment.DoubleClick += new System.EventHandler(this.textBoxComment_DoubleClick);
            // 
            // tabPageOrderTouch
            // 
            this.tabPageOrderTouch.Controls.Add(this.OrderTouchPanel5);
            this.tabPageOrderTouch.Controls.Add(this.OrderTouchPanel4);
            this.tabPageOrderTouch.Controls.Add(this.panelOperationButton);
            this.tabPageOrderTouch.Controls.Add(this.buttonFind);
            this.tabPageOrderTouch.Controls.Add(this.comboBoxItemCode);
            this.tabPageOrderTouch.Controls.Add(this.panelGroup);
            this.tabPageOrderTouch.Controls.Add(this.labelTouchListTax);
            this.tabPageOrderTouch.Controls.Add(this.labelTouchListTotal);
            this.tabPageOrderTouch.Controls.Add(this.OrderTouchPanel3);
            this.tabPageOrderTouch.Controls.Add(this.OrderTouchPanel2);
            this.tabPageOrderTouch.Controls.Add(this.OrderTouchPanel1);
            this.tabPageOrderTouch.Location = new System.Drawing.Point(4, 39);
            this.tabPageOrderTouch.Name = "tabPageOrderTouch";
            this.tabPageOrderTouch.Size = new System.Drawing.Size(1024, 702);
            this.tabPageOrderTouch.TabIndex = 12;
            this.tabPageOrderTouch.Text = "Order Touch";
            this.tabPageOrderTouch.UseVisualStyleBackColor = true;
            // 
            // OrderTouchPanel5
            // 
            this.OrderTouchPanel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.OrderTouchPanel5.AutoScroll = true;
            this.OrderTouchPanel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.OrderTouchPanel5.Location = new System.Drawing.Point(366, 45);
            this.OrderTouchPanel5.Name = "OrderTouchPanel5";
            this.OrderTouchPanel5.Size = new System.Drawing.Size(138, 614);
            this.OrderTouchPanel5.TabIndex = 2;
            // 
            // OrderTouchPanel4
            // 
            this.OrderTouchPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.OrderTouchPanel4.AutoScroll = true;
            this.OrderTouchPanel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.OrderTouchPanel4.Location = new System.Drawing.Point(510, 45);
            this.OrderTouchPanel4.Name = "OrderTouchPanel4";
            this.OrderTouchPanel4.Size = new System.Drawing.Size(104, 614);
            this.OrderTouchPanel4.TabIndex = 2;
            // 
            // panelOperationButton
            // 
            this.panelOperationButton.Controls.Add(this.buttonAddDollar);
            this.panelOperationButton.Controls.Add(this.buttonAddNone);
            this.panelOperationButton.Controls.Add(this.buttonAddLess);
            this.panelOperationButton.Controls.Add(this.buttonAddMore);
            this.panelOperationButton.Controls.Add(this.buttonLanguageSwitch);
            this.panelOperationButton.Location = new System.Drawing.Point(617, 6);
            this.panelOperationButton.Name = "panelOperationButton";
            this.panelOperationButton.Size = new System.Drawing.Size(395, 36);
            this.panelOperationButton.TabIndex = 7;
            // 
            // buttonAddDollar
            // 
            this.buttonAddDollar.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddDollar.Image")));
            this.buttonAddDollar.Location = new System.Drawing.Point(155, 1);
            this.buttonAddDollar.Name = "buttonAddDollar";
            this.buttonAddDollar.Size = new System.Drawing.Size(36, 33);
            this.buttonAddDollar.TabIndex = 12;
            this.buttonAddDollar.UseVisualStyleBackColor = true;
            this.buttonAddDollar.Click += new System.EventHandler(this.buttonAddDollar_Click);
            // 
            // buttonAddNone
            // 
            this.buttonAddNone.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddNone.Image")));
            this.buttonAddNone.Location = new System.Drawing.Point(118, 1);
            this.buttonAddNone.Name = "buttonAddNone";
            this.buttonAddNone.Size = new System.Drawing.Size(36, 33);
            this.buttonAddNone.TabIndex = 11;
            this.buttonAddNone.UseVisualStyleBackColor = true;
            this.buttonAddNone.Click += new System.EventHandler(this.buttonAddNone_Click);
            // 
            // buttonAddLess
            // 
            this.buttonAddLess.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddLess.Image")));
            this.buttonAddLess.Location = new System.Drawing.Point(79, 1);
            this.buttonAddLess.Name = "buttonAddLess";
            this.buttonAddLess.Size = new System.Drawing.Size(36, 33);
            this.buttonAddLess.TabIndex = 10;
            this.buttonAddLess.UseVisualStyleBackColor = true;
            this.buttonAddLess.Click += new System.EventHandler(this.buttonAddLess_Click);
            // 
            // buttonAddMore
            // 
            this.buttonAddMore.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddMore.Image")));
            this.buttonAddMore.Location = new System.Drawing.Point(42, 0);
            this.buttonAddMore.Name = "buttonAddMore";
            this.buttonAddMore.Size = new System.Drawing.Size(36, 33);
            this.buttonAddMore.TabIndex = 9;
            this.buttonAddMore.UseVisualStyleBackColor = true;
            this.buttonAddMore.Click += new System.EventHandler(this.buttonAddMore_Click);
            // 
            // buttonLanguageSwitch
            // 
            this.buttonLanguageSwitch.Image = ((System.Drawing.Image)(resources.GetObject("buttonLanguageSwitch.Image")));
            this.buttonLanguageSwitch.Location = new System.Drawing.Point(3, -1);
            this.buttonLanguageSwitch.Name = "buttonLanguageSwitch";
            this.buttonLanguageSwitch.Size = new System.Drawing.Size(36, 33);
            this.buttonLanguageSwitch.TabIndex = 9;
            this.buttonLanguageSwitch.UseVisualStyleBackColor = true;
            this.buttonLanguageSwitch.Click += new System.EventHandler(this.buttonLanguageSwitch_Click);
            // 
            // buttonFind
            // 
            this.buttonFind.Image = ((System.Drawing.Image)(resources.GetObject("buttonFind.Image")));
            this.buttonFind.Location = new System.Drawing.Point(74, 6);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new System.Drawing.Size(36, 33);
            this.buttonFind.TabIndex = 8;
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // comboBoxItemCode
            // 
            this.comboBoxItemCode.FormattingEnabled = true;
            this.comboBoxItemCode.Location = new System.Drawing.Point(3, 7);
            this.comboBoxItemCode.Name = "comboBoxItemCode";
            this.comboBoxItemCode.Size = new System.Drawing.Size(70, 28);
            this.comboBoxItemCode.TabIndex = 7;
            this.comboBoxItemCode.SelectedIndexChanged += new System.EventHandler(this.comboBoxItemCode_SelectedIndexChanged);
            // 
            // panelGroup
            // 
            this.panelGroup.Location = new System.Drawing.Point(116, 3);
            this.panelGroup.Name = "panelGroup";
            this.panelGroup.Size = new System.Drawing.Size(498, 36);
            this.panelGroup.TabIndex = 6;
            // 
            // labelTouchListTax
            // 
            this.labelTouchListTax.AutoSize = true;
            this.labelTouchListTax.Location = new System.Drawing.Point(421, 0);
            this.labelTouchListTax.Name = "labelTouchListTax";
            this.labelTouchListTax.Size = new System.Drawing.Size(37, 20);
            this.labelTouchListTax.TabIndex = 5;
            this.labelTouchListTax.Text = "Tax";
            this.labelTouchListTax.Visible = false;
            // 
            // labelTouchListTotal
            // 
            this.labelTouchListTotal.AutoSize = true;
            this.labelTouchListTotal.Location = new System.Drawing.Point(241, 0);
            this.labelTouchListTotal.Name = "labelTouchListTotal";
            this.labelTouchListTotal.Size = new System.Drawing.Size(49, 20);
            this.labelTouchListTotal.TabIndex = 4;
            this.labelTouchListTotal.Text = "Total";
            this.labelTouchListTotal.Visible = false;
            // 
            // OrderTouchPanel3
            // 
            this.OrderTouchPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.OrderTouchPanel3.Controls.Add(this.listView2);
            this.OrderTouchPanel3.Controls.Add(this.buttonResetFromOrderTouch);
            this.OrderTouchPanel3.Controls.Add(this.buttonSendOrderFromOrderTouch);
            this.OrderTouchPanel3.Controls.Add(this.buttonReceiptFromOrderTouch);
            this.OrderTouchPanel3.Controls.Add(this.buttonRemoveFromOrderTouch);
            this.OrderTouchPanel3.Location = new System.Drawing.Point(617, 45);
            this.OrderTouchPanel3.Name = "OrderTouchPanel3";
            this.OrderTouchPanel3.Size = new System.Drawing.Size(398, 614);
            this.OrderTouchPanel3.TabIndex = 3;
            // 
            // listView2
            // 
            this.listView2.Location = new System.Drawing.Point(3, 0);
            this.listView2.MultiSelect = false;
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(392, 472);
            this.listView2.TabIndex = 9;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.Visible = false;
            // 
            // buttonResetFromOrderTouch
            // 
            this.buttonResetFromOrderTouch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonResetFromOrderTouch.Location = new System.Drawing.Point(-101, 484);
            this.buttonResetFromOrderTouch.Name = "buttonResetFromOrderTouch";
            this.buttonResetFromOrderTouch.Size = new System.Drawing.Size(98, 52);
            this.buttonResetFromOrderTouch.TabIndex = 6;
            this.buttonResetFromOrderTouch.Text = "Reset";
            this.buttonResetFromOrderTouch.Visible = false;
            this.buttonResetFromOrderTouch.Click += new System.EventHandler(this.buttonResetFromOrderTouch_Click);
            // 
            // buttonSendOrderFromOrderTouch
            // 
            this.buttonSendOrderFromOrderTouch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSendOrderFromOrderTouch.Location = new System.Drawing.Point(107, 484);
            this.buttonSendOrderFromOrderTouch.Name = "buttonSendOrderFromOrderTouch";
            this.buttonSendOrderFromOrderTouch.Size = new System.Drawing.Size(102, 52);
            this.buttonSendOrderFromOrderTouch.TabIndex = 5;
            this.buttonSendOrderFromOrderTouch.Text = "Send";
            this.buttonSendOrderFromOrderTouch.Visible = false;
            this.buttonSendOrderFromOrderTouch.Click += new System.EventHandler(this.buttonSendOrderFromOrderTouch_Click);
            // 
            // buttonReceiptFromOrderTouch
            // 
            this.buttonReceiptFromOrderTouch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonReceiptFromOrderTouch.Location = new System.Drawing.Point(-101, 548);
            this.buttonReceiptFromOrderTouch.Name = "buttonReceiptFromOrderTouch";
            this.buttonReceiptFromOrderTouch.Size = new System.Drawing.Size(98, 47);
            this.buttonReceiptFromOrderTouch.TabIndex = 4;
            this.buttonReceiptFromOrderTouch.Text = "Receipt";
            this.buttonReceiptFromOrderTouch.Visible = false;
            this.buttonReceiptFromOrderTouch.Click += new System.EventHandler(this.buttonReceiptFromOrderTouch_Click);
            // 
            // buttonRemoveFromOrderTouch
            // 
            this.buttonRemoveFromOrderTouch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRemoveFromOrderTouch.Location = new System.Drawing.Point(107, 548);
            this.buttonRemoveFromOrderTouch.Name = "buttonRemoveFromOrderTouch";
            this.buttonRemoveFromOrderTouch.Size = new System.Drawing.Size(103, 47);
            this.buttonRemoveFromOrderTouch.TabIndex = 3;
            this.buttonRemoveFromOrderTouch.Text = "Comment";
            this.buttonRemoveFromOrderTouch.Visible = false;
            this.buttonRemoveFromOrderTouch.Click += new System.EventHandler(this.buttonRemoveFromOrderTouch_Click);
            // 
            // OrderTouchPanel2
            // 
            this.OrderTouchPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.OrderTouchPanel2.AutoScroll = true;
            this.OrderTouchPanel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.OrderTouchPanel2.Location = new System.Drawing.Point(236, 45);
            this.OrderTouchPanel2.Name = "OrderTouchPanel2";
            this.OrderTouchPanel2.Size = new System.Drawing.Size(124, 614);
            this.OrderTouchPanel2.TabIndex = 1;
            // 
            // OrderTouchPanel1
            // 
            this.OrderTouchPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.OrderTouchPanel1.AutoScroll = true;
            this.OrderTouchPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.OrderTouchPanel1.Location = new System.Drawing.Point(5, 45);
            this.OrderTouchPanel1.Name = "OrderTouchPanel1";
            this.OrderTouchPanel1.Size = new System.Drawing.Size(229, 651);
            this.OrderTouchPanel1.TabIndex = 0;
            // 
            // tabPageOrder
            // 
            this.tabPageOrder.Controls.Add(this.panelItemSelection);
            this.tabPageOrder.Location = new System.Drawing.Point(4, 39);
            this.tabPageOrder.Name = "tabPageOrder";
            this.tabPageOrder.Size = new System.Drawing.Size(1024, 702);
            this.tabPageOrder.TabIndex = 1;
            this.tabPageOrder.Text = "Order";
            this.tabPageOrder.UseVisualStyleBackColor = true;
            // 
            // panelItemSelection
            // 
            this.panelItemSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelItemSelection.BackColor = System.Drawing.SystemColors.Info;
            this.panelItemSelection.Controls.Add(this.groupBox4);
            this.panelItemSelection.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.panelItemSelection.Location = new System.Drawing.Point(8, 8);
            this.panelItemSelection.Name = "panelItemSelection";
            this.panelItemSelection.Size = new System.Drawing.Size(1153, 694);
            this.panelItemSelection.TabIndex = 5;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.pictureBoxPhone);
            this.groupBox4.Controls.Add(this.radioOrderDinning);
            this.groupBox4.Controls.Add(this.radioOrderTakeout);
            this.groupBox4.Controls.Add(this.radioOrderPickup);
            this.groupBox4.Controls.Add(this.radioOrderDelivery);
            this.groupBox4.Controls.Add(this.LabelOrderType);
            this.groupBox4.Controls.Add(this.checkBoxPrintSendingOrder);
            this.groupBox4.Controls.Add(this.buttonUpdateOrder);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.comboBoxOrderFor);
            this.groupBox4.Controls.Add(this.buttonPrintReceipt);
            this.groupBox4.Controls.Add(this.buttonReset);
            this.groupBox4.Controls.Add(this.buttonPrintOrder);
            this.groupBox4.Controls.Add(this.buttonRemove);
            this.groupBox4.Controls.Add(this.LabelItemID);
            this.groupBox4.Controls.Add(this.LabelCategoryID);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.labelTotalValue);
        }
        #endregion

        // Buttons Touch Order
        #region OrderTouch

        #endregion

        private System.Windows.Forms.Panel panelLeft;

        private System.Windows.Forms.Label labelCheckPrinter;
        private System.Windows.Forms.Label labelLoad;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Button buttonTestPrint;
        private System.Windows.Forms.Button buttonPrinter;
        private System.Windows.Forms.Button buttonSetting;
        private System.Windows.Forms.Button buttonOrder;
        private System.Windows.Forms.Button buttonCustomer;


        private System.Windows.Forms.TextBox textBoxPreLoadNumber;
        private System.Windows.Forms.Button buttonReceiptFromOrder;
    }
}

#pragma warning restore 1591
