#pragma warning disable 1591

namespace EzOrder
{
    partial class FormMainTab
    {
        /// <summary>
        /// Order tab (the rest of groupBox4) and the Order Manager tab; the controls are created in InitializeComponent.
        /// </summary>
        private void InitializeComponentPart3()
        {
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.labelTax);
            this.groupBox4.Controls.Add(this.labelTaxValue);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.labelSubtotalValue);
            this.groupBox4.Controls.Add(this.textBoxPrice);
            this.groupBox4.Controls.Add(this.dataGridCurrentOrder);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.comboBoxQty);
            this.groupBox4.Controls.Add(this.labelItemPrice);
            this.groupBox4.Controls.Add(this.labelItemName);
            this.groupBox4.Controls.Add(this.dataGridItem);
            this.groupBox4.Controls.Add(this.dataGridCategory);
            this.groupBox4.Controls.Add(this.buttonAddITem);
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(1000, 686);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Order";
            this.groupBox4.Enter += new System.EventHandler(this.groupBox4_Enter);
            // 
            // LabelOrderType
            // 
            this.LabelOrderType.Location = new System.Drawing.Point(8, 26);
            this.LabelOrderType.Name = "LabelOrderType";
            this.LabelOrderType.Size = new System.Drawing.Size(105, 23);
            this.LabelOrderType.TabIndex = 0;
            this.LabelOrderType.Text = "Order Type:";
            // 
            // radioOrderDelivery
            // 
            this.radioOrderDelivery.Location = new System.Drawing.Point(115, 24);
            this.radioOrderDelivery.Name = "radioOrderDelivery";
            this.radioOrderDelivery.Size = new System.Drawing.Size(100, 26);
            this.radioOrderDelivery.TabIndex = 1;
            this.radioOrderDelivery.Text = "Delivery";
            this.radioOrderDelivery.UseVisualStyleBackColor = true;
            // 
            // radioOrderPickup
            // 
            this.radioOrderPickup.Location = new System.Drawing.Point(217, 24);
            this.radioOrderPickup.Name = "radioOrderPickup";
            this.radioOrderPickup.Size = new System.Drawing.Size(85, 26);
            this.radioOrderPickup.TabIndex = 2;
            this.radioOrderPickup.Text = "Pickup";
            this.radioOrderPickup.UseVisualStyleBackColor = true;
            // 
            // radioOrderTakeout
            // 
            this.radioOrderTakeout.Location = new System.Drawing.Point(304, 24);
            this.radioOrderTakeout.Name = "radioOrderTakeout";
            this.radioOrderTakeout.Size = new System.Drawing.Size(95, 26);
            this.radioOrderTakeout.TabIndex = 3;
            this.radioOrderTakeout.Text = "Takeout";
            this.radioOrderTakeout.UseVisualStyleBackColor = true;
            // 
            // radioOrderDinning
            // 
            this.radioOrderDinning.Location = new System.Drawing.Point(401, 24);
            this.radioOrderDinning.Name = "radioOrderDinning";
            this.radioOrderDinning.Size = new System.Drawing.Size(90, 26);
            this.radioOrderDinning.TabIndex = 4;
            this.radioOrderDinning.Text = "Dine In";
            this.radioOrderDinning.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(500, 26);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(95, 23);
            this.label13.TabIndex = 5;
            this.label13.Text = "Order For:";
            // 
            // comboBoxOrderFor
            // 
            this.comboBoxOrderFor.Location = new System.Drawing.Point(597, 22);
            this.comboBoxOrderFor.Name = "comboBoxOrderFor";
            this.comboBoxOrderFor.Size = new System.Drawing.Size(220, 28);
            this.comboBoxOrderFor.TabIndex = 6;
            this.comboBoxOrderFor.Click += new System.EventHandler(this.comboBoxOrderFor_Click);
            this.comboBoxOrderFor.TextChanged += new System.EventHandler(this.comboBoxOrderFor_TextChanged);
            // 
            // pictureBoxPhone
            // 
            this.pictureBoxPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPhone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxPhone.Location = new System.Drawing.Point(823, 20);
            this.pictureBoxPhone.Name = "pictureBoxPhone";
            this.pictureBoxPhone.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxPhone.TabIndex = 7;
            this.pictureBoxPhone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxPhone.TabStop = false;
            this.pictureBoxPhone.Click += new System.EventHandler(this.pictureBoxPhone_Click);
            // 
            // dataGridCategory
            // 
            this.dataGridCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.dataGridCategory.CaptionText = "Category";
            this.dataGridCategory.DataMember = "";
            this.dataGridCategory.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridCategory.Location = new System.Drawing.Point(8, 60);
            this.dataGridCategory.Name = "dataGridCategory";
            this.dataGridCategory.Size = new System.Drawing.Size(240, 430);
            this.dataGridCategory.TabIndex = 8;
            this.dataGridCategory.ReadOnly = true;
            this.dataGridCategory.Click += new System.EventHandler(this.dataGridCategory_Click);
            this.dataGridCategory.MouseHover += new System.EventHandler(this.dataGridCategory_MouseHover);
            this.dataGridCategory.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridCategory_MouseUp);
            // 
            // dataGridItem
            // 
            this.dataGridItem.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.dataGridItem.CaptionText = "Item";
            this.dataGridItem.DataMember = "";
            this.dataGridItem.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridItem.Location = new System.Drawing.Point(252, 60);
            this.dataGridItem.Name = "dataGridItem";
            this.dataGridItem.Size = new System.Drawing.Size(340, 430);
            this.dataGridItem.TabIndex = 9;
            this.dataGridItem.ReadOnly = true;
            this.dataGridItem.Click += new System.EventHandler(this.dataGridItem_Click);
            this.dataGridItem.DoubleClick += new System.EventHandler(this.dataGridItem_DoubleClick);
            this.dataGridItem.MouseHover += new System.EventHandler(this.dataGridItem_MouseHover);
            this.dataGridItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridItem_MouseUp);
            // 
            // dataGridCurrentOrder
            // 
            this.dataGridCurrentOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dataGridCurrentOrder.CaptionText = "Current Order";
            this.dataGridCurrentOrder.DataMember = "";
            this.dataGridCurrentOrder.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridCurrentOrder.Location = new System.Drawing.Point(600, 60);
            this.dataGridCurrentOrder.Name = "dataGridCurrentOrder";
            this.dataGridCurrentOrder.Size = new System.Drawing.Size(392, 430);
            this.dataGridCurrentOrder.TabIndex = 10;
            this.dataGridCurrentOrder.DoubleClick += new System.EventHandler(this.dataGridCurrentOrder_DoubleClick);
            this.dataGridCurrentOrder.MouseHover += new System.EventHandler(this.dataGridCurrentOrder_MouseHover);
            this.dataGridCurrentOrder.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridCurrentOrder_MouseMove);
            this.dataGridCurrentOrder.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridCurrentOrder_MouseUp);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.label4.Location = new System.Drawing.Point(8, 502);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 23);
            this.label4.TabIndex = 11;
            this.label4.Text = "Item:";
            // 
            // labelItemName
            // 
            this.labelItemName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.labelItemName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelItemName.Location = new System.Drawing.Point(65, 498);
            this.labelItemName.Name = "labelItemName";
            this.labelItemName.Size = new System.Drawing.Size(330, 28);
            this.labelItemName.TabIndex = 12;
            this.labelItemName.Text = "";
            // 
            // LabelItemID
            // 
            this.LabelItemID.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.LabelItemID.Visible = false;
            this.LabelItemID.Location = new System.Drawing.Point(400, 502);
            this.LabelItemID.Name = "LabelItemID";
            this.LabelItemID.Size = new System.Drawing.Size(60, 23);
            this.LabelItemID.TabIndex = 13;
            this.LabelItemID.Text = "";
            // 
            // LabelCategoryID
            // 
            this.LabelCategoryID.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.LabelCategoryID.Visible = false;
            this.LabelCategoryID.Location = new System.Drawing.Point(465, 502);
            this.LabelCategoryID.Name = "LabelCategoryID";
            this.LabelCategoryID.Size = new System.Drawing.Size(60, 23);
            this.LabelCategoryID.TabIndex = 14;
            this.LabelCategoryID.Text = "";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.label3.Location = new System.Drawing.Point(8, 542);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 23);
            this.label3.TabIndex = 15;
            this.label3.Text = "Qty:";
            // 
            // comboBoxQty
            // 
            this.comboBoxQty.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.comboBoxQty.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.comboBoxQty.Location = new System.Drawing.Point(65, 538);
            this.comboBoxQty.Name = "comboBoxQty";
            this.comboBoxQty.Size = new System.Drawing.Size(70, 28);
            this.comboBoxQty.TabIndex = 16;
            this.comboBoxQty.Text = "1";
            // 
            // labelItemPrice
            // 
            this.labelItemPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.labelItemPrice.Location = new System.Drawing.Point(145, 542);
            this.labelItemPrice.Name = "labelItemPrice";
            this.labelItemPrice.Size = new System.Drawing.Size(65, 23);
            this.labelItemPrice.TabIndex = 17;
            this.labelItemPrice.Text = "Price:";
            // 
            // textBoxPrice
            // 
            this.textBoxPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.textBoxPrice.Location = new System.Drawing.Point(212, 538);
            this.textBoxPrice.Name = "textBoxPrice";
            this.textBoxPrice.Size = new System.Drawing.Size(90, 26);
            this.textBoxPrice.TabIndex = 18;
            this.textBoxPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxPrice_KeyUp);
            // 
            // buttonAddITem
            // 
            this.buttonAddITem.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.buttonAddITem.Location = new System.Drawing.Point(315, 532);
            this.buttonAddITem.Name = "buttonAddITem";
            this.buttonAddITem.Size = new System.Drawing.Size(140, 40);
            this.buttonAddITem.TabIndex = 19;
            this.buttonAddITem.Text = "Add Item";
            this.buttonAddITem.UseVisualStyleBackColor = true;
            this.buttonAddITem.Click += new System.EventHandler(this.buttonAddITem_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Location = new System.Drawing.Point(760, 500);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 23);
            this.label5.TabIndex = 20;
            this.label5.Text = "Subtotal:";
            // 
            // labelSubtotalValue
            // 
            this.labelSubtotalValue.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.labelSubtotalValue.Location = new System.Drawing.Point(872, 500);
            this.labelSubtotalValue.Name = "labelSubtotalValue";
            this.labelSubtotalValue.Size = new System.Drawing.Size(120, 23);
            this.labelSubtotalValue.TabIndex = 21;
            this.labelSubtotalValue.Text = "$0.00";
            // 
            // labelTax
            // 
            this.labelTax.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.labelTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelTax.Location = new System.Drawing.Point(760, 526);
            this.labelTax.Name = "labelTax";
            this.labelTax.Size = new System.Drawing.Size(110, 23);
            this.labelTax.TabIndex = 22;
            this.labelTax.Text = "Tax:";
            // 
            // labelTaxValue
            // 
            this.labelTaxValue.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.labelTaxValue.Location = new System.Drawing.Point(872, 526);
            this.labelTaxValue.Name = "labelTaxValue";
            this.labelTaxValue.Size = new System.Drawing.Size(120, 23);
            this.labelTaxValue.TabIndex = 23;
            this.labelTaxValue.Text = "$0.00";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.Location = new System.Drawing.Point(760, 552);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 23);
            this.label6.TabIndex = 24;
            this.label6.Text = "Total:";
            // 
            // labelTotalValue
            // 
            this.labelTotalValue.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.labelTotalValue.ForeColor = System.Drawing.Color.Red;
            this.labelTotalValue.Location = new System.Drawing.Point(872, 552);
            this.labelTotalValue.Name = "labelTotalValue";
            this.labelTotalValue.Size = new System.Drawing.Size(120, 23);
            this.labelTotalValue.TabIndex = 25;
            this.labelTotalValue.Text = "$0.00";
            // 
            // buttonRemove
            // 
            this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.buttonRemove.Location = new System.Drawing.Point(8, 592);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(110, 50);
            this.buttonRemove.TabIndex = 26;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonReset
            // 
            this.buttonReset.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.buttonReset.Location = new System.Drawing.Point(122, 592);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(110, 50);
            this.buttonReset.TabIndex = 27;
            this.buttonReset.Text = "Reset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonUpdateOrder
            // 
            this.buttonUpdateOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.buttonUpdateOrder.Location = new System.Drawing.Point(236, 592);
            this.buttonUpdateOrder.Name = "buttonUpdateOrder";
            this.buttonUpdateOrder.Size = new System.Drawing.Size(140, 50);
            this.buttonUpdateOrder.TabIndex = 28;
            this.buttonUpdateOrder.Text = "Update Order";
            this.buttonUpdateOrder.UseVisualStyleBackColor = true;
            this.buttonUpdateOrder.Click += new System.EventHandler(this.buttonUpdateOrder_Click);
            // 
            // buttonPrintOrder
            // 
            this.buttonPrintOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.buttonPrintOrder.Location = new System.Drawing.Point(380, 592);
            this.buttonPrintOrder.Name = "buttonPrintOrder";
            this.buttonPrintOrder.Size = new System.Drawing.Size(140, 50);
            this.buttonPrintOrder.TabIndex = 29;
            this.buttonPrintOrder.Text = "Print Order";
            this.buttonPrintOrder.UseVisualStyleBackColor = true;
            this.buttonPrintOrder.Click += new System.EventHandler(this.buttonPrintOrder_Click);
            // 
            // buttonPrintReceipt
            // 
            this.buttonPrintReceipt.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.buttonPrintReceipt.Location = new System.Drawing.Point(524, 592);
            this.buttonPrintReceipt.Name = "buttonPrintReceipt";
            this.buttonPrintReceipt.Size = new System.Drawing.Size(150, 50);
            this.buttonPrintReceipt.TabIndex = 30;
            this.buttonPrintReceipt.Text = "Print Receipt";
            this.buttonPrintReceipt.UseVisualStyleBackColor = true;
            this.buttonPrintReceipt.Click += new System.EventHandler(this.buttonPrintReceipt_Click);
            // 
            // checkBoxPrintSendingOrder
            // 
            this.checkBoxPrintSendingOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.checkBoxPrintSendingOrder.Location = new System.Drawing.Point(690, 604);
            this.checkBoxPrintSendingOrder.Name = "checkBoxPrintSendingOrder";
            this.checkBoxPrintSendingOrder.Size = new System.Drawing.Size(220, 26);
            this.checkBoxPrintSendingOrder.TabIndex = 31;
            this.checkBoxPrintSendingOrder.Text = "Print Sending Order";
            this.checkBoxPrintSendingOrder.UseVisualStyleBackColor = true;
            // 
            // tabPageOrderMgr
            // 
            this.tabPageOrderMgr.Controls.Add(this.panelOrderManage);
            this.tabPageOrderMgr.Location = new System.Drawing.Point(4, 39);
            this.tabPageOrderMgr.Name = "tabPageOrderMgr";
            this.tabPageOrderMgr.Size = new System.Drawing.Size(1024, 702);
            this.tabPageOrderMgr.TabIndex = 3;
            this.tabPageOrderMgr.Text = "Order Manager";
            this.tabPageOrderMgr.UseVisualStyleBackColor = true;
            // 
            // panelOrderManage
            // 
            this.panelOrderManage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOrderManage.Controls.Add(this.groupBoxOrderMgr);
            this.panelOrderManage.Location = new System.Drawing.Point(0, 0);
            this.panelOrderManage.Name = "panelOrderManage";
            this.panelOrderManage.Size = new System.Drawing.Size(1024, 702);
            this.panelOrderManage.TabIndex = 0;
            // 
            // groupBoxOrderMgr
            // 
            this.groupBoxOrderMgr.Controls.Add(this.panelOrderMgr2);
            this.groupBoxOrderMgr.Controls.Add(this.panelOrderMgr1);
            this.groupBoxOrderMgr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxOrderMgr.Location = new System.Drawing.Point(0, 0);
            this.groupBoxOrderMgr.Name = "groupBoxOrderMgr";
            this.groupBoxOrderMgr.Size = new System.Drawing.Size(1024, 702);
            this.groupBoxOrderMgr.TabIndex = 0;
            this.groupBoxOrderMgr.TabStop = false;
            // 
            // panelOrderMgr1
            // 
            this.panelOrderMgr1.Controls.Add(this.groupBoxOrderMgrButtons);
            this.panelOrderMgr1.Controls.Add(this.dataGridView1);
            this.panelOrderMgr1.Controls.Add(this.buttonOrderManagerViewMore);
            this.panelOrderMgr1.Controls.Add(this.labelGrandTipValue);
            this.panelOrderMgr1.Controls.Add(this.labelGrandTip);
            this.panelOrderMgr1.Controls.Add(this.buttonOrderManagerSearch);
            this.panelOrderMgr1.Controls.Add(this.labelGrandTotal);
            this.panelOrderMgr1.Controls.Add(this.labelGrandTotalValue);
            this.panelOrderMgr1.Controls.Add(this.dateTimePickerOrderDate);
            this.panelOrderMgr1.Controls.Add(this.dataGridOrderList);
            this.panelOrderMgr1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOrderMgr1.Location = new System.Drawing.Point(3, 22);
            this.panelOrderMgr1.Name = "panelOrderMgr1";
            this.panelOrderMgr1.Size = new System.Drawing.Size(1018, 330);
            this.panelOrderMgr1.TabIndex = 0;
            this.panelOrderMgr1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelOrderMgr1_Paint);
            // 
            // dateTimePickerOrderDate
            // 
            this.dateTimePickerOrderDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerOrderDate.Location = new System.Drawing.Point(4, 6);
            this.dateTimePickerOrderDate.Name = "dateTimePickerOrderDate";
            this.dateTimePickerOrderDate.Size = new System.Drawing.Size(140, 26);
            this.dateTimePickerOrderDate.TabIndex = 0;
            this.dateTimePickerOrderDate.ValueChanged += new System.EventHandler(this.dateTimePickerOrderDate_ValueChanged);
            // 
            // buttonOrderManagerSearch
            // 
            this.buttonOrderManagerSearch.Location = new System.Drawing.Point(150, 4);
            this.buttonOrderManagerSearch.Name = "buttonOrderManagerSearch";
            this.buttonOrderManagerSearch.Size = new System.Drawing.Size(90, 30);
            this.buttonOrderManagerSearch.TabIndex = 1;
            this.buttonOrderManagerSearch.Text = "Search";
            this.buttonOrderManagerSearch.UseVisualStyleBackColor = true;
            // 
            // labelGrandTotal
            // 
            this.labelGrandTotal.Location = new System.Drawing.Point(250, 8);
            this.labelGrandTotal.Name = "labelGrandTotal";
            this.labelGrandTotal.Size = new System.Drawing.Size(115, 23);
            this.labelGrandTotal.TabIndex = 2;
            this.labelGrandTotal.Text = "Grand Total:";
            // 
            // labelGrandTotalValue
            // 
            this.labelGrandTotalValue.Location = new System.Drawing.Point(365, 8);
            this.labelGrandTotalValue.Name = "labelGrandTotalValue";
            this.labelGrandTotalValue.Size = new System.Drawing.Size(110, 23);
            this.labelGrandTotalValue.TabIndex = 3;
            this.labelGrandTotalValue.Text = "$0.00";
            // 
            // labelGrandTip
            // 
            this.labelGrandTip.Location = new System.Drawing.Point(480, 8);
            this.labelGrandTip.Name = "labelGrandTip";
            this.labelGrandTip.Size = new System.Drawing.Size(95, 23);
            this.labelGrandTip.TabIndex = 4;
            this.labelGrandTip.Text = "Grand Tip:";
            // 
            // labelGrandTipValue
            // 
            this.labelGrandTipValue.Location = new System.Drawing.Point(575, 8);
            this.labelGrandTipValue.Name = "labelGrandTipValue";
            this.labelGrandTipValue.Size = new System.Drawing.Size(100, 23);
            this.labelGrandTipValue.TabIndex = 5;
            this.labelGrandTipValue.Text = "$0.00";
            // 
            // buttonOrderManagerViewMore
            // 
            this.buttonOrderManagerViewMore.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonOrderManagerViewMore.Location = new System.Drawing.Point(712, 4);
            this.buttonOrderManagerViewMore.Name = "buttonOrderManagerViewMore";
            this.buttonOrderManagerViewMore.Size = new System.Drawing.Size(40, 30);
            this.buttonOrderManagerViewMore.TabIndex = 6;
            this.buttonOrderManagerViewMore.Text = "+";
            this.buttonOrderManagerViewMore.UseVisualStyleBackColor = true;
            this.buttonOrderManagerViewMore.Click += new System.EventHandler(this.buttonOrderManagerViewMore_Click);
            // 
            // dataGridOrderList
            // 
            this.dataGridOrderList.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dataGridOrderList.CaptionText = "Order List";
            this.dataGridOrderList.DataMember = "";
            this.dataGridOrderList.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridOrderList.Location = new System.Drawing.Point(4, 40);
            this.dataGridOrderList.Name = "dataGridOrderList";
            this.dataGridOrderList.Size = new System.Drawing.Size(748, 286);
            this.dataGridOrderList.TabIndex = 7;
            this.dataGridOrderList.ContextMenu = this.contextMenuOrderMgrPrintAll;
            this.dataGridOrderList.Click += new System.EventHandler(this.dataGridOrderList_Click);
            this.dataGridOrderList.CurrentCellChanged += new System.EventHandler(this.dataGridOrderList_CurrentCellChanged);
            this.dataGridOrderList.DoubleClick += new System.EventHandler(this.dataGridOrderList_DoubleClick);
            this.dataGridOrderList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridOrderList_MouseDown);
            this.dataGridOrderList.MouseLeave += new System.EventHandler(this.dataGridOrderList_MouseLeave);
            this.dataGridOrderList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridOrderList_MouseMove);
            this.dataGridOrderList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridOrderList_MouseUp);
            // 
            // contextMenuOrderMgrPrintAll
            // 
            this.contextMenuOrderMgrPrintAll.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemOrderMgrPrintAll});
            // 
            // menuItemOrderMgrPrintAll
            // 
            this.menuItemOrderMgrPrintAll.Index = 0;
            this.menuItemOrderMgrPrintAll.Text = "Print All";
            this.menuItemOrderMgrPrintAll.Click += new System.EventHandler(this.menuItemOrderMgrPrintAll_Click);
            // 
            // dataGridView1
            // 
            // The hidden copy of the order list has no new row: under Mono, rows added to the list it
            // was bound to while empty make its new row add blank orders when the current row moves.
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(4, 40);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(748, 286);
            this.dataGridView1.TabIndex = 8;
            this.dataGridView1.Visible = false;
            // 
            // groupBoxOrderMgrButtons
            // 
            this.groupBoxOrderMgrButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.groupBoxOrderMgrButtons.Controls.Add(this.buttonDisplayOrder);
            this.groupBoxOrderMgrButtons.Controls.Add(this.buttonReloadOldOrder);
            this.groupBoxOrderMgrButtons.Controls.Add(this.buttonModifyTicket);
            this.groupBoxOrderMgrButtons.Controls.Add(this.buttonUpdateOldOrder);
            this.groupBoxOrderMgrButtons.Controls.Add(this.buttonPrintOldOrder);
            this.groupBoxOrderMgrButtons.Controls.Add(this.buttonPrintOldOrderReceipt);
            this.groupBoxOrderMgrButtons.Controls.Add(this.buttonCashier);
            this.groupBoxOrderMgrButtons.Controls.Add(this.buttonCashDrawer);
            this.groupBoxOrderMgrButtons.Controls.Add(this.buttonSplitOrder);
            this.groupBoxOrderMgrButtons.Controls.Add(this.buttonSplitAmount);
            this.groupBoxOrderMgrButtons.Controls.Add(this.buttonDailyStatistic);
            this.groupBoxOrderMgrButtons.Controls.Add(this.buttonOrderDetailsViewMore);
            this.groupBoxOrderMgrButtons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxOrderMgrButtons.Location = new System.Drawing.Point(758, 0);
            this.groupBoxOrderMgrButtons.Name = "groupBoxOrderMgrButtons";
            this.groupBoxOrderMgrButtons.Size = new System.Drawing.Size(256, 318);
            this.groupBoxOrderMgrButtons.TabIndex = 9;
            this.groupBoxOrderMgrButtons.TabStop = false;
            // 
            // buttonDisplayOrder
            // 
            this.buttonDisplayOrder.Location = new System.Drawing.Point(6, 18);
            this.buttonDisplayOrder.Name = "buttonDisplayOrder";
            this.buttonDisplayOrder.Size = new System.Drawing.Size(120, 46);
            this.buttonDisplayOrder.TabIndex = 0;
            this.buttonDisplayOrder.Text = "Display Order";
            this.buttonDisplayOrder.UseVisualStyleBackColor = true;
            this.buttonDisplayOrder.Click += new System.EventHandler(this.buttonDisplayOrder_Click);
            // 
            // buttonReloadOldOrder
            // 
            this.buttonReloadOldOrder.Location = new System.Drawing.Point(6, 67);
            this.buttonReloadOldOrder.Name = "buttonReloadOldOrder";
            this.buttonReloadOldOrder.Size = new System.Drawing.Size(120, 46);
            this.buttonReloadOldOrder.TabIndex = 1;
            this.buttonReloadOldOrder.Text = "Reload Order";
            this.buttonReloadOldOrder.UseVisualStyleBackColor = true;
            this.buttonReloadOldOrder.Click += new System.EventHandler(this.buttonReloadOldOrder_Click);
            // 
            // buttonModifyTicket
            // 
            this.buttonModifyTicket.Location = new System.Drawing.Point(6, 116);
            this.buttonModifyTicket.Name = "buttonModifyTicket";
            this.buttonModifyTicket.Size = new System.Drawing.Size(120, 46);
            this.buttonModifyTicket.TabIndex = 2;
            this.buttonModifyTicket.Text = "Modify Ticket";
            this.buttonModifyTicket.UseVisualStyleBackColor = true;
            this.buttonModifyTicket.Click += new System.EventHandler(this.buttonModifyTicket_Click);
            // 
            // buttonUpdateOldOrder
            // 
            this.buttonUpdateOldOrder.Location = new System.Drawing.Point(6, 165);
            this.buttonUpdateOldOrder.Name = "buttonUpdateOldOrder";
            this.buttonUpdateOldOrder.Size = new System.Drawing.Size(120, 46);
            this.buttonUpdateOldOrder.TabIndex = 3;
            this.buttonUpdateOldOrder.Text = "Update Order";
            this.buttonUpdateOldOrder.UseVisualStyleBackColor = true;
            this.buttonUpdateOldOrder.Click += new System.EventHandler(this.buttonUpdateOldOrder_Click);
            // 
            // buttonPrintOldOrder
            // 
            this.buttonPrintOldOrder.Location = new System.Drawing.Point(6, 214);
            this.buttonPrintOldOrder.Name = "buttonPrintOldOrder";
            this.buttonPrintOldOrder.Size = new System.Drawing.Size(120, 46);
            this.buttonPrintOldOrder.TabIndex = 4;
            this.buttonPrintOldOrder.Text = "Print Order";
            this.buttonPrintOldOrder.UseVisualStyleBackColor = true;
            this.buttonPrintOldOrder.Click += new System.EventHandler(this.buttonPrintOldOrder_Click);
            // 
            // buttonPrintOldOrderReceipt
            // 
            this.buttonPrintOldOrderReceipt.Location = new System.Drawing.Point(6, 263);
            this.buttonPrintOldOrderReceipt.Name = "buttonPrintOldOrderReceipt";
            this.buttonPrintOldOrderReceipt.Size = new System.Drawing.Size(120, 46);
            this.buttonPrintOldOrderReceipt.TabIndex = 5;
            this.buttonPrintOldOrderReceipt.Text = "Print Receipt";
            this.buttonPrintOldOrderReceipt.UseVisualStyleBackColor = true;
            this.buttonPrintOldOrderReceipt.Click += new System.EventHandler(this.buttonPrintOldOrderReceipt_Click);
            // 
            // buttonCashier
            // 
            this.buttonCashier.Location = new System.Drawing.Point(130, 18);
            this.buttonCashier.Name = "buttonCashier";
            this.buttonCashier.Size = new System.Drawing.Size(120, 46);
            this.buttonCashier.TabIndex = 6;
            this.buttonCashier.Text = "Cashier";
            this.buttonCashier.UseVisualStyleBackColor = true;
            this.buttonCashier.Click += new System.EventHandler(this.buttonCashier_Click);
            // 
            // buttonCashDrawer
            // 
            this.buttonCashDrawer.Location = new System.Drawing.Point(130, 67);
            this.buttonCashDrawer.Name = "buttonCashDrawer";
            this.buttonCashDrawer.Size = new System.Drawing.Size(120, 46);
            this.buttonCashDrawer.TabIndex = 7;
            this.buttonCashDrawer.Text = "Cash Drawer";
            this.buttonCashDrawer.UseVisualStyleBackColor = true;
            this.buttonCashDrawer.Click += new System.EventHandler(this.buttonCashDrawer_Click);
            // 
            // buttonSplitOrder
            // 
            this.buttonSplitOrder.Location = new System.Drawing.Point(130, 116);
            this.buttonSplitOrder.Name = "buttonSplitOrder";
            this.buttonSplitOrder.Size = new System.Drawing.Size(120, 46);
            this.buttonSplitOrder.TabIndex = 8;
            this.buttonSplitOrder.Text = "Split Order";
            this.buttonSplitOrder.UseVisualStyleBackColor = true;
            this.buttonSplitOrder.Click += new System.EventHandler(this.buttonSplitOrder_Click);
            // 
            // buttonSplitAmount
            // 
            this.buttonSplitAmount.Location = new System.Drawing.Point(130, 165);
            this.buttonSplitAmount.Name = "buttonSplitAmount";
            this.buttonSplitAmount.Size = new System.Drawing.Size(120, 46);
            this.buttonSplitAmount.TabIndex = 9;
            this.buttonSplitAmount.Text = "Split Amount";
            this.buttonSplitAmount.UseVisualStyleBackColor = true;
            this.buttonSplitAmount.Click += new System.EventHandler(this.buttonSplitAmount_Click);
            // 
            // buttonDailyStatistic
            // 
            this.buttonDailyStatistic.Location = new System.Drawing.Point(130, 214);
            this.buttonDailyStatistic.Name = "buttonDailyStatistic";
            this.buttonDailyStatistic.Size = new System.Drawing.Size(120, 46);
            this.buttonDailyStatistic.TabIndex = 10;
            this.buttonDailyStatistic.Text = "Daily Statistic";
            this.buttonDailyStatistic.UseVisualStyleBackColor = true;
            this.buttonDailyStatistic.Click += new System.EventHandler(this.buttonDailyStatistic_Click);
            // 
            // buttonOrderDetailsViewMore
            // 
            this.buttonOrderDetailsViewMore.Location = new System.Drawing.Point(130, 263);
            this.buttonOrderDetailsViewMore.Name = "buttonOrderDetailsViewMore";
            this.buttonOrderDetailsViewMore.Size = new System.Drawing.Size(120, 46);
            this.buttonOrderDetailsViewMore.TabIndex = 11;
            this.buttonOrderDetailsViewMore.Text = "View More";
            this.buttonOrderDetailsViewMore.UseVisualStyleBackColor = true;
            this.buttonOrderDetailsViewMore.Click += new System.EventHandler(this.buttonOrderManagerViewMore_Click);
            // 
            // panelOrderMgr2
            // 
            this.panelOrderMgr2.Controls.Add(this.groupBox15);
            this.panelOrderMgr2.Controls.Add(this.groupBoxTip);
            this.panelOrderMgr2.Controls.Add(this.dataGridOrderDetail);
            this.panelOrderMgr2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOrderMgr2.Location = new System.Drawing.Point(3, 352);
            this.panelOrderMgr2.Name = "panelOrderMgr2";
            this.panelOrderMgr2.Size = new System.Drawing.Size(1018, 347);
            this.panelOrderMgr2.TabIndex = 1;
            // 
            // groupBox15
            // 
            this.groupBox15.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox15.Controls.Add(this.labelOrderID);
            this.groupBox15.Controls.Add(this.labelOrderDateTime);
            this.groupBox15.Controls.Add(this.label14);
            this.groupBox15.Controls.Add(this.comboBoxOldOrderFor);
            this.groupBox15.Controls.Add(this.checkBoxPaid);
            this.groupBox15.Controls.Add(this.labelOrderListRow);
            this.groupBox15.Controls.Add(this.label21);
            this.groupBox15.Controls.Add(this.labelOldOrderSubtotal);
            this.groupBox15.Controls.Add(this.label34);
            this.groupBox15.Controls.Add(this.labelOldOrderTax);
            this.groupBox15.Controls.Add(this.label17);
            this.groupBox15.Controls.Add(this.labelOldOrderTotal);
            this.groupBox15.Controls.Add(this.label48);
            this.groupBox15.Controls.Add(this.labelGrandTotalWithTip);
            this.groupBox15.Controls.Add(this.comboBoxDiscount);
            this.groupBox15.Controls.Add(this.label37);
            this.groupBox15.Controls.Add(this.label38);
            this.groupBox15.Controls.Add(this.textBoxAmountOff);
            this.groupBox15.Controls.Add(this.label35);
            this.groupBox15.Controls.Add(this.labelTotalWithDiscount);
            this.groupBox15.Controls.Add(this.label19);
            this.groupBox15.Controls.Add(this.textBoxOrderComment);
            this.groupBox15.Controls.Add(this.buttonVoidItem);
            this.groupBox15.Controls.Add(this.buttonSetFrequentOrder);
            this.groupBox15.Controls.Add(this.buttonDeliveryRoute);
            this.groupBox15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox15.Location = new System.Drawing.Point(0, 0);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(804, 160);
            this.groupBox15.TabIndex = 0;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Order Information";
            // 
            // labelOrderID
            // 
            this.labelOrderID.Location = new System.Drawing.Point(8, 22);
            this.labelOrderID.Name = "labelOrderID";
            this.labelOrderID.Size = new System.Drawing.Size(110, 23);
            this.labelOrderID.TabIndex = 0;
            this.labelOrderID.Text = "Order #";
            // 
            // labelOrderDateTime
            // 
            this.labelOrderDateTime.Location = new System.Drawing.Point(120, 22);
            this.labelOrderDateTime.Name = "labelOrderDateTime";
            this.labelOrderDateTime.Size = new System.Drawing.Size(190, 23);
            this.labelOrderDateTime.TabIndex = 1;
            this.labelOrderDateTime.Text = "";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(315, 22);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 23);
            this.label14.TabIndex = 2;
            this.label14.Text = "Order For:";
            // 
            // comboBoxOldOrderFor
            // 
            this.comboBoxOldOrderFor.Location = new System.Drawing.Point(395, 18);
            this.comboBoxOldOrderFor.Name = "comboBoxOldOrderFor";
            this.comboBoxOldOrderFor.Size = new System.Drawing.Size(170, 24);
            this.comboBoxOldOrderFor.TabIndex = 3;
            // 
            // checkBoxPaid
            // 
            this.checkBoxPaid.Location = new System.Drawing.Point(575, 20);
            this.checkBoxPaid.Name = "checkBoxPaid";
            this.checkBoxPaid.Size = new System.Drawing.Size(70, 24);
            this.checkBoxPaid.TabIndex = 4;
            this.checkBoxPaid.Text = "Paid";
            this.checkBoxPaid.UseVisualStyleBackColor = true;
            // 
            // labelOrderListRow
            // 
            this.labelOrderListRow.Visible = false;
            this.labelOrderListRow.Location = new System.Drawing.Point(590, 50);
            this.labelOrderListRow.Name = "labelOrderListRow";
            this.labelOrderListRow.Size = new System.Drawing.Size(40, 23);
            this.labelOrderListRow.TabIndex = 5;
            this.labelOrderListRow.Text = "";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 54);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(72, 23);
            this.label21.TabIndex = 6;
            this.label21.Text = "Subtotal:";
            // 
            // labelOldOrderSubtotal
            // 
            this.labelOldOrderSubtotal.Location = new System.Drawing.Point(80, 54);
            this.labelOldOrderSubtotal.Name = "labelOldOrderSubtotal";
            this.labelOldOrderSubtotal.Size = new System.Drawing.Size(80, 23);
            this.labelOldOrderSubtotal.TabIndex = 7;
            this.labelOldOrderSubtotal.Text = "$0.00";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(165, 54);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(38, 23);
            this.label34.TabIndex = 8;
            this.label34.Text = "Tax:";
            // 
            // labelOldOrderTax
            // 
            this.labelOldOrderTax.Location = new System.Drawing.Point(203, 54);
            this.labelOldOrderTax.Name = "labelOldOrderTax";
            this.labelOldOrderTax.Size = new System.Drawing.Size(75, 23);
            this.labelOldOrderTax.TabIndex = 9;
            this.labelOldOrderTax.Text = "$0.00";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(283, 54);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(48, 23);
            this.label17.TabIndex = 10;
            this.label17.Text = "Total:";
            // 
            // labelOldOrderTotal
            // 
            this.labelOldOrderTotal.Location = new System.Drawing.Point(331, 54);
            this.labelOldOrderTotal.Name = "labelOldOrderTotal";
            this.labelOldOrderTotal.Size = new System.Drawing.Size(80, 23);
            this.labelOldOrderTotal.TabIndex = 11;
            this.labelOldOrderTotal.Text = "$0.00";
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(416, 54);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(120, 23);
            this.label48.TabIndex = 12;
            this.label48.Text = "Total with Tip:";
            // 
            // labelGrandTotalWithTip
            // 
            this.labelGrandTotalWithTip.Location = new System.Drawing.Point(536, 54);
            this.labelGrandTotalWithTip.Name = "labelGrandTotalWithTip";
            this.labelGrandTotalWithTip.Size = new System.Drawing.Size(95, 23);
            this.labelGrandTotalWithTip.TabIndex = 13;
            this.labelGrandTotalWithTip.Text = "$0.00";
            // 
            // comboBoxDiscount
            // 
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
            this.comboBoxDiscount.Location = new System.Drawing.Point(8, 84);
            this.comboBoxDiscount.Name = "comboBoxDiscount";
            this.comboBoxDiscount.Size = new System.Drawing.Size(60, 24);
            this.comboBoxDiscount.TabIndex = 14;
            this.comboBoxDiscount.Text = "0";
            this.comboBoxDiscount.SelectedIndexChanged += new System.EventHandler(this.comboBoxDiscount_SelectedIndexChanged);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(70, 88);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(50, 23);
            this.label37.TabIndex = 15;
            this.label37.Text = "% Off";
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(125, 88);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(115, 23);
            this.label38.TabIndex = 16;
            this.label38.Text = "Amount Off($):";
            // 
            // textBoxAmountOff
            // 
            this.textBoxAmountOff.Location = new System.Drawing.Point(240, 85);
            this.textBoxAmountOff.Name = "textBoxAmountOff";
            this.textBoxAmountOff.Size = new System.Drawing.Size(70, 22);
            this.textBoxAmountOff.TabIndex = 17;
            this.textBoxAmountOff.Text = "0";
            this.textBoxAmountOff.DoubleClick += new System.EventHandler(this.textBoxAmountOff_DoubleClick);
            this.textBoxAmountOff.TextChanged += new System.EventHandler(this.textBoxAmountOff_TextChanged);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(320, 88);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(160, 23);
            this.label35.TabIndex = 18;
            this.label35.Text = "Total with Discount:";
            // 
            // labelTotalWithDiscount
            // 
            this.labelTotalWithDiscount.ForeColor = System.Drawing.Color.Red;
            this.labelTotalWithDiscount.Location = new System.Drawing.Point(480, 88);
            this.labelTotalWithDiscount.Name = "labelTotalWithDiscount";
            this.labelTotalWithDiscount.Size = new System.Drawing.Size(90, 23);
            this.labelTotalWithDiscount.TabIndex = 19;
            this.labelTotalWithDiscount.Text = "$0.00";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(8, 122);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(75, 23);
            this.label19.TabIndex = 20;
            this.label19.Text = "Comment:";
            // 
            // textBoxOrderComment
            // 
            this.textBoxOrderComment.Location = new System.Drawing.Point(85, 119);
            this.textBoxOrderComment.Name = "textBoxOrderComment";
            this.textBoxOrderComment.Size = new System.Drawing.Size(480, 22);
            this.textBoxOrderComment.TabIndex = 21;
            this.textBoxOrderComment.DoubleClick += new System.EventHandler(this.textBoxOrderComment_DoubleClick);
            // 
            // buttonVoidItem
            // 
            this.buttonVoidItem.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonVoidItem.Location = new System.Drawing.Point(638, 16);
            this.buttonVoidItem.Name = "buttonVoidItem";
            this.buttonVoidItem.Size = new System.Drawing.Size(158, 34);
            this.buttonVoidItem.TabIndex = 22;
            this.buttonVoidItem.Text = "Void Item";
            this.buttonVoidItem.UseVisualStyleBackColor = true;
            this.buttonVoidItem.Click += new System.EventHandler(this.buttonVoidItem_Click);
            // 
            // buttonSetFrequentOrder
            // 
            this.buttonSetFrequentOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonSetFrequentOrder.Location = new System.Drawing.Point(638, 54);
            this.buttonSetFrequentOrder.Name = "buttonSetFrequentOrder";
            this.buttonSetFrequentOrder.Size = new System.Drawing.Size(158, 34);
            this.buttonSetFrequentOrder.TabIndex = 23;
            this.buttonSetFrequentOrder.Text = "Set Frequent Order";
            this.buttonSetFrequentOrder.UseVisualStyleBackColor = true;
            this.buttonSetFrequentOrder.Click += new System.EventHandler(this.buttonSetFrequentOrder_Click);
            // 
            // buttonDeliveryRoute
            // 
            this.buttonDeliveryRoute.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonDeliveryRoute.Location = new System.Drawing.Point(638, 92);
            this.buttonDeliveryRoute.Name = "buttonDeliveryRoute";
            this.buttonDeliveryRoute.Size = new System.Drawing.Size(158, 34);
            this.buttonDeliveryRoute.TabIndex = 24;
            this.buttonDeliveryRoute.Text = "Delivery Route";
            this.buttonDeliveryRoute.UseVisualStyleBackColor = true;
            this.buttonDeliveryRoute.Click += new System.EventHandler(this.buttonDeliveryRoute_Click);
            // 
            // groupBoxTip
            // 
            this.groupBoxTip.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.groupBoxTip.Controls.Add(this.label16);
            this.groupBoxTip.Controls.Add(this.comboBoxTip1Digit);
            this.groupBoxTip.Controls.Add(this.comboBoxTip2Digit);
            this.groupBoxTip.Controls.Add(this.label54);
            this.groupBoxTip.Controls.Add(this.comboBoxTip3Digit);
            this.groupBoxTip.Controls.Add(this.comboBoxTip4Digit);
            this.groupBoxTip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxTip.Location = new System.Drawing.Point(810, 0);
            this.groupBoxTip.Name = "groupBoxTip";
            this.groupBoxTip.Size = new System.Drawing.Size(206, 64);
            this.groupBoxTip.TabIndex = 1;
            this.groupBoxTip.TabStop = false;
            this.groupBoxTip.Text = "Tip";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 28);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(16, 23);
            this.label16.TabIndex = 0;
            this.label16.Text = "$";
            // 
            // comboBoxTip1Digit
            // 
            this.comboBoxTip1Digit.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.comboBoxTip1Digit.Location = new System.Drawing.Point(26, 24);
            this.comboBoxTip1Digit.Name = "comboBoxTip1Digit";
            this.comboBoxTip1Digit.Size = new System.Drawing.Size(38, 24);
            this.comboBoxTip1Digit.TabIndex = 1;
            this.comboBoxTip1Digit.Text = "0";
            // 
            // comboBoxTip2Digit
            // 
            this.comboBoxTip2Digit.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.comboBoxTip2Digit.Location = new System.Drawing.Point(66, 24);
            this.comboBoxTip2Digit.Name = "comboBoxTip2Digit";
            this.comboBoxTip2Digit.Size = new System.Drawing.Size(38, 24);
            this.comboBoxTip2Digit.TabIndex = 2;
            this.comboBoxTip2Digit.Text = "0";
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(106, 28);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(12, 23);
            this.label54.TabIndex = 3;
            this.label54.Text = ".";
            // 
            // comboBoxTip3Digit
            // 
            this.comboBoxTip3Digit.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.comboBoxTip3Digit.Location = new System.Drawing.Point(120, 24);
            this.comboBoxTip3Digit.Name = "comboBoxTip3Digit";
            this.comboBoxTip3Digit.Size = new System.Drawing.Size(38, 24);
            this.comboBoxTip3Digit.TabIndex = 4;
            this.comboBoxTip3Digit.Text = "0";
            // 
            // comboBoxTip4Digit
            // 
            this.comboBoxTip4Digit.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.comboBoxTip4Digit.Location = new System.Drawing.Point(160, 24);
            this.comboBoxTip4Digit.Name = "comboBoxTip4Digit";
            this.comboBoxTip4Digit.Size = new System.Drawing.Size(38, 24);
            this.comboBoxTip4Digit.TabIndex = 5;
            this.comboBoxTip4Digit.Text = "0";
            // 
            // dataGridOrderDetail
            // 
            this.dataGridOrderDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dataGridOrderDetail.CaptionText = "Order Details";
            this.dataGridOrderDetail.DataMember = "";
            this.dataGridOrderDetail.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridOrderDetail.Location = new System.Drawing.Point(0, 164);
            this.dataGridOrderDetail.Name = "dataGridOrderDetail";
            this.dataGridOrderDetail.Size = new System.Drawing.Size(1018, 183);
            this.dataGridOrderDetail.TabIndex = 2;
        }
    }
}
