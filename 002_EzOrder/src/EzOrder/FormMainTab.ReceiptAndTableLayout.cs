/*
 * Prints the current order's receipt and runs the main form's tab switching and restaurant table
 * layout. vPrintReceipt works out the order type and discount from the current customer or order.
 * It then saves or updates the order, builds a text of heading, customer details, items and notes,
 * writes it to Receipt.txt and sends that file to a printer. The tab handler gates tabs by login,
 * security level and PIN, and keeps the order-for text in m_strTempOrderFor while the user leaves
 * the order tabs. The table tab reads the LayoutSetting section of TABLE_LAYOUT_FILE_PATH:
 * vCheckToSeeNeedInitTableLayout runs before bLoadLayoutSetting so a new day's reset is loaded,
 * while picture mode builds section buttons that each load an image.
 */
namespace EzOrder
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class FormMainTab : Form
    {
        /// <summary>
        /// Runs the whole print sequence: check the total, settle order type and discount, save or
        /// update the order, build the receipt text, mark items printed, write the file, print,
        /// then lock the buttons. Any exception is only logged. Steps already done, such as saving
        /// the order or writing the file, are not rolled back.
        /// </summary>
        private void vPrintReceipt()
        {
            try
            {
                // Card data is cleared at the start and again after the receipt text is built, so
                // it does not carry over between receipts.
                m_creditCardInfo = null;
                int iOrderType = 0;
                float totalAmount = 0f;
                if (Form1.m_iLicenseType != 0)
                {
                    string s = "";
                    if (this.m_iShowOrderTab == 1)
                    {
                        s = this.labelTotalValue.Text;
                    }
                    else
                    {
                        s = this.labelTouchListTotal.Text;
                    }
                    // The label text starts with one leading symbol that is removed before
                    // parsing. For example "$12.50" becomes "12.50", which gives 12.5f. A label
                    // that does not parse throws, and the outer catch logs it.
                    s = s.Remove(0, 1);
                    totalAmount = Convert.ToSingle(s);
                    // A zero or negative total stops the print before any order record is written.
                    if (totalAmount <= 0f)
                    {
                        MessageBox.Show("Order amount can't be zero", "Order Management");
                        return;
                    }
                    iOrderType = this.iGetOrderType();
                }
                float discount = 0f;
                float amountoff = 0f;
                bool paid = false;
                int payBy = 4;
                string tip = "";
                bool aheadOrder = false;
                // The branch is chosen by iGetCustomerFrom: value 1 forces order type 3, value 2
                // is the online-customer path, and value 0 forces type 0. When there is no
                // customer, the order info or a customer dialog decides.
                if ((m_currentCustomer != null) && (m_currentCustomer.iGetCustomerFrom() == 1))
                {
                    iOrderType = 3;
                }
                else if ((m_currentCustomer != null) && (m_currentCustomer.iGetCustomerFrom() == 2))
                {
                    aheadOrder = true;
                    // For online customers the checkbox is set here, not by the user.
                    // Express-checkout logins leave it unchecked, so the receipt later takes the
                    // pickup-info branch with the pickup time.
                    if (!m_currentCustomer.GetCustomerLoginType().ToLower().Contains("expresscheckout"))
                    {
                        checkBoxAddCustinfo.Checked = true;
                    }
                    else
                    {
                        checkBoxAddCustinfo.Checked = false;
                    }
                    // The delivery-fee item is added only when the order type is 0 and either
                    // auto-add setting equals 1.
                    if (((iOrderType == 0) && (m_iAutoAddDeliveryFee == 1)) || ((iOrderType == 0) && (m_iOnlineAlwaysAddDeliveryFee == 1)))
                    {
                        vAutoAddDeliveryChargeItem(m_iDeliveryFeeItemID);
                    }
                    discount = m_currentCustomer.sGetOrderDiscount();
                }
                else if ((m_currentCustomer != null) && (m_currentCustomer.iGetCustomerFrom() == 0))
                {
                    if (m_iAutoAddDeliveryFee == 1)
                    {
                        vAutoAddDeliveryChargeItem(m_iDeliveryFeeItemID);
                    }
                    iOrderType = 0;
                }
                else
                {
                    if (m_currentOI == null)
                    {
                        // When there is no current order info, the dialog fills every ref value. A
                        // false result aborts before anything is saved or printed.
                        if (!bCheckAddCustomerInfo(ref iOrderType, ref discount, ref amountoff, ref paid, ref payBy, ref tip))
                        {
                            return;
                        }
                    }
                    else
                    {
                        iOrderType = m_currentOI.iGetOrderType();
                        discount = m_currentOI.sGetDiscount();
                        amountoff = m_currentOI.sGetAmountOff();
                        paid = m_currentOI.bGetPaid();
                        payBy = m_currentOI.iGetPayBy();
                    }
                    // Type 4 adds the delivery fee when auto-add is on, then is stored as type 0
                    // for the rest of the method.
                    if (iOrderType == 4)
                    {
                        if (m_iAutoAddDeliveryFee == 1)
                        {
                            vAutoAddDeliveryChargeItem(m_iDeliveryFeeItemID);
                        }
                        iOrderType = 0;
                    }
                }
                bool addNewOrder = false;
                // A new order is inserted with the gathered discount, amount off, paid flag, pay
                // method and tip. An existing order is updated instead, and those values are not
                // passed on.
                if (bIsOrderStatusNew())
                {
                    addNewOrder = bAddOrderRecord(discount, amountoff, paid, payBy, tip);
                    Form1.vAddLogRecord("bAddOrderRecord: " + addNewOrder.ToString());
                }
                else
                {
                    vUpdateCurrentOrder();
                }

                // Only a newly added type-3 order pushes its total to its service table in the
                // layout. Updates to existing orders do not change the table price here.
                if (addNewOrder && (m_currentOI.iGetOrderType() == 3))
                {
                    vUpdateTableLayoutPrice(m_currentOI.strGetServiceTable(), m_currentOI.strGetOrderID(), m_currentOI.sGetTotal());
                }
                // The item body is built first, and the heading and customer block are put in
                // front of it below. The final order is heading, then customer info, then items.
                string dataString = strFormatReceiptString(null, true);
                string str = strFormatReceiptStringEx(null, true, 1, true);
                string str3 = strGetPrintHeading(false, true, false, false, false);
                string strClientInfo = "";
                if (checkBoxAddCustinfo.Checked)
                {
                    int iCustomerID = 0;
                    // An empty customer ID skips the last-order update. A non-numeric ID makes
                    // int.Parse throw, which ends up in the catch.
                    if (m_currentOI.strGetCustomerID() != "")
                    {
                        iCustomerID = int.Parse(m_currentOI.strGetCustomerID());
                        Form1.vAddLogRecord("bUpdateCustomerLastOrderID:CustID=" + iCustomerID.ToString() + "orderID=" + m_currentOI.strGetOrderID().ToString());
                        bUpdateCustomerLastOrderID(iCustomerID, m_currentOI.strGetOrderID(), false);
                        // Customer history is only changed for new orders when promotions are on,
                        // so reprinting an existing order does not count it twice.
                        if (m_bPromptionOn && bIsOrderStatusNew())
                        {
                            vModifyCustomerHistoryOrder(1, iCustomerID, m_currentOI.sGetTotal());
                        }
                    }

                    // Online customers get a block built from the fields of the online order. A
                    // delivery order writes full address lines and sets type 0; any other order
                    // type writes the phone only and sets type 1.
                    if ((m_currentCustomer != null) && (m_currentCustomer.iGetCustomerFrom() == 2))
                    {
                        if (m_currentCustomer.strGetOrderType().ToLower() == "delivery")
                        {
                            strClientInfo = "Online Delivery Cusomer Info:" + "\r\n" + "Ph  :" + m_currentCustomer.GetPhone() + "\r\nAdd1:" + m_currentCustomer.GetAddress1() + "\r\nAdd2:" + m_currentCustomer.GetAddress2() + "\r\nZip :" + m_currentCustomer.GetCity() + "," + m_currentCustomer.GetZipCode() + "\r\n" + "\r\n";
                            iOrderType = 0;
                        }
                        else
                        {
                            strClientInfo = "Online Pickup Cusomer Info:" + "\r\n" + "Ph  :" + m_currentCustomer.GetPhone() + "\r\n";
                            iOrderType = 1;
                        }
                    }
                    else if (m_currentOI == null)
                    {
                        // With no order info loaded, the customer block is taken straight from the
                        // customer text boxes on the form.
                        strClientInfo = "Ph  :" + this.textBoxPhoneNo.Text + "\r\nAdd1:" + this.textBoxAddress1.Text + "\r\nAdd2:" + this.textBoxAddress2.Text + "\r\nZip :" + this.textBoxCity.Text + "\r\n" + this.textBoxPostalCode.Text + "\r\n" + "\r\n";
                    }
                    else
                    {
                        string custID = m_currentOI.strGetCustomerID();
                        if (!string.IsNullOrEmpty(custID))
                        {
                            strClientInfo = strGetCustomerAddress(custID);
                        }
                    }
                    dataString = str3 + strClientInfo + dataString;
                }
                else
                {
                    // Without the checkbox, online customers still get a pickup block with the
                    // pickup time. A current order of type 0 or 4 that has a customer ID replaces
                    // that block with the stored address.
                    if ((m_currentCustomer != null) && (m_currentCustomer.iGetCustomerFrom() == 2))
                    {
                        strClientInfo = "Online Pickup Cusomer Info:" + "\r\n" + "Phone  :" + m_currentCustomer.GetPhone() + "\r\nPick Up Time:" + m_currentCustomer.strGetOrderPickupTime() + "\r\n";
                    }
                    if (m_currentOI != null)
                    {
                        if ((m_currentOI.iGetOrderType() == 4) || (m_currentOI.iGetOrderType() == 0))
                        {
                            string str5 = m_currentOI.strGetCustomerID();
                            if (!string.IsNullOrEmpty(str5))
                            {
                                strClientInfo = strGetCustomerAddress(str5);
                            }
                        }
                    }
                    dataString = str3 + strClientInfo + dataString;
                }
                if (m_creditCardInfo != null)
                {
                    m_creditCardInfo = null;
                }
                // Items with status 0 are switched to status 1 only after the receipt text is
                // built. The printed text therefore shows them in their state before printing.
                this.vChangeOrderItemStatus(0, 1);
                dataString = dataString + "\r\n" + this.strGetOrderNoteFromOrderTochList() + "\r\n";
                // A non-empty online comment is added; only its first 20 characters are printed.
                if (((m_currentCustomer != null) && (m_currentCustomer.iGetCustomerFrom() == 2)) && (m_currentCustomer.strGetOrderComment() != ""))
                {
                    dataString = dataString + m_currentCustomer.strGetOrderComment().Substring(0, Math.Min(20, m_currentCustomer.strGetOrderComment().Length));
                }
                string path = "";
                // The receipt file goes to the debug log folder when m_iComputerType is 0, and to
                // the application folder otherwise. Either way the file is overwritten on each
                // print.
                if (this.m_iComputerType == 0)
                {
                    path = Form1.GetDebugLogFolder() + @"\Receipt.txt";
                }
                else
                {
                    path = m_AppPath + @"\Receipt.txt";
                }

                StreamWriter writer = new StreamWriter(path, false);
                writer.Write(dataString);
                writer.Close();
                // A named printer of type 0 with a receipt font size from 10 up to but not
                // including 50 uses the regular-printer routine with that size. For example, size
                // 12 takes the sized path and size 8 falls back to vPrinting. Other printer setups
                // call vPrinting with an empty printer name.
                if (m_iPrinterType == 0 && m_PrinterName != "")
                {
                    if (m_fPrintFontSizeForReceipt >= 10f && m_fPrintFontSizeForReceipt < 50f)
                    {
                        vPrintingUseReqularPrinterEx(path, m_PrinterName, m_fPrintFontSizeForReceipt);
                    }
                    else
                    {
                        this.vPrinting(path, m_PrinterName);
                    }
                }
                else
                {
                    this.vPrinting(path, "");
                }
                if (Form1.m_iLicenseType != 0)
                {
                    // The buttons disabled depend on whether receipt and order printing are
                    // combined: one mode disables the order button and touch-panel controls 2 and
                    // 3, the other disables the receipt button and controls 3 and 4.
                    if (this.m_iPrintReceiptSendOrderTogether == 1)
                    {
                        this.buttonPrintOrder.Enabled = false;
                        if (this.OrderTouchPanel3.Controls[2] != null)
                        {
                            this.OrderTouchPanel3.Controls[2].Enabled = false;
                        }
                        if (this.OrderTouchPanel3.Controls[3] != null)
                        {
                            this.OrderTouchPanel3.Controls[3].Enabled = false;
                        }
                    }
                    else
                    {
                        this.buttonPrintReceipt.Enabled = false;
                        if (this.OrderTouchPanel3.Controls[3] != null)
                        {
                            this.OrderTouchPanel3.Controls[3].Enabled = false;
                        }
                        if (this.OrderTouchPanel3.Controls[4] != null)
                        {
                            this.OrderTouchPanel3.Controls[4].Enabled = false;
                        }
                    }


                    // The form resets for a new order only on licensed installs with auto-reset
                    // set to 1. Otherwise the printed order stays on screen.
                    if (m_iAutoResetAfterSend == 1)
                    {
                        this.vResetForNewOrder(1);
                    }
                }
            }
            catch (Exception exception1)
            {
                Form1.vAddLogRecord(exception1.ToString());
            }
        }

        /// <summary>
        /// Builds a four-line phone and address block for a stored customer, or returns an empty
        /// string when GetCustomerInfo finds nothing. The ID must be numeric, or int.Parse throws.
        /// </summary>
        private string strGetCustomerAddress(string strCustID)
        {
            string str = "";
            int iCustomerID = int.Parse(strCustID);
            CustInfo info = this.GetCustomerInfo(iCustomerID);
            if (info != null)
            {
                str = "Ph  :" + info.GetPhone() + "\r\nAdd1:" + info.GetAddress() + "\r\nAdd2:" + info.GetAptNo() + "\r\nZip :" + info.GetCity() + "-" + info.GetZipcode() + "\r\n";
            }
            return str;
        }

        /// <summary>
        /// Rebuilds alOrder in place, keeping its order. Items whose status equals OldStatus are
        /// swapped for new Order copies carrying NewStatus, and all other items keep the same
        /// object. For example, [A status 0, B status 1] called with (0,1) becomes [A' status 1,
        /// B]. alOrderTemp serves as the scratch list, and its old contents are discarded.
        /// </summary>
        private void vChangeOrderItemStatus(int OldStatus, int NewStatus)
        {
            int num = 0;
            if (this.alOrderTemp.Count > 0)
            {
                this.alOrderTemp.Clear();
            }
            int num2 = 0;
            foreach (Order order in alOrder)
            {
                if (order.iGetItemStatus() == OldStatus)
                {
                    // A new Order is built because the status is passed only through the
                    // constructor here. The ordering number is looked up again from the hash table
                    // by item ID.
                    Order order2 = new Order(order.iGetItemID(), order.strGetItemName(), order.sGetItemPrice(), order.sGetItemQty(), order.strGetItemComment(), order.iGetItemCategoryID(), NewStatus, order.strGetItemShortName(), GetItemOrderingNumInHashTbl(order.iGetItemID()));
                    this.alOrderTemp.Insert(num2, order2);
                    num2++;
                }
                else
                {
                    this.alOrderTemp.Insert(num2, order);
                    num2++;
                }
                num++;
            }
            // alOrder is cleared and refilled from the scratch list, not replaced, so any other
            // holder of the same list object sees the change.
            if (alOrder.Count > 0)
            {
                alOrder.Clear();
            }
            num = 0;
            foreach (Order order2 in this.alOrderTemp)
            {
                alOrder.Insert(num, order2);
                num++;
            }
        }

        /// <summary>
        /// Copies the double-clicked row into the entry controls: column 0 to the name, column 1 to
        /// the price and column 2 to the item ID. It then adds the item and resets the quantity to
        /// 1 for the next pick.
        /// </summary>
        private void dataGridItem_DoubleClick(object sender, EventArgs e)
        {
            int currentRowIndex = this.dataGridItem.CurrentCell.RowNumber;
            int num2 = this.dataGridItem.CurrentRowIndex + 1;
            string str = this.dataGridItem[currentRowIndex, 2].ToString();
            string str2 = this.dataGridItem[currentRowIndex, 1].ToString();
            string str3 = this.dataGridItem[currentRowIndex, 0].ToString();
            this.labelItemName.Text = str3;
            this.textBoxPrice.Text = str2;
            this.LabelItemID.Text = str;
            this.vAddSelectedItem(0);
            this.comboBoxQty.SelectedIndex = 0;
            this.comboBoxQty.Text = "1";
        }

        /// <summary>
        /// Runs on every tab change. Setting SelectedIndex inside this handler raises the event
        /// again, which is how denied or unauthenticated switches bounce back to the earlier tab or
        /// the login tab.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With license type 0 only the settings and order-manager tabs do any work, and none
            // of the login, security or PIN checks below apply.
            if (Form1.m_iLicenseType == 0)
            {
                if (tabControl1.SelectedIndex == TAB_SETTING)
                {
                    m_iCurrentTabID = TAB_SETTING;
                    vDisplaySystemSetting();
                }

                else if (tabControl1.SelectedIndex == TAB_ORDER_MGR)
                {
                    DateTime nowTime = DateTime.Now;
                    FormMainTab.m_strOrderDate = nowTime.ToShortDateString();
                    m_iCurrentTabID = TAB_ORDER_MGR;
                    vBuildOrderListFromDB("");
                }
                return;
            }
            else
            {
                // Leaving any tab stops the barcode cursor watcher and scale weighing when those
                // features are on. The scale tab branch below restarts weighing.
                tabPageBarcode.SuspendLayout();
                tabPageMenuCategory.SuspendLayout();
                tabPageMenuCategory.Hide();
                tabPageMenuItem.SuspendLayout();
                tabPageMenuItem.Hide();
                if (m_iUseBarcodeScanner == 1)
                {
                    stopWatchCursor();
                }
                if (m_iShowElectronicScale == 1)
                {
                    stopWeighting();
                }

                // Until a login has happened every selection is sent back to the login tab, and
                // the tab-specific code below never runs.
                if (!m_bLogin)
                {
                    tabControl1.SelectedIndex = TAB_LOGIN;
                    return;
                }

                if (tabControl1.SelectedIndex == TAB_LOGIN)
                {
                }

                else if (tabControl1.SelectedIndex == TAB_CUSTOMER) // customers info
                {
                    m_iCurrentTabID = TAB_CUSTOMER;
                    panelCustomerViewer.Visible = true;
                    comboBoxMatch.DataSource = arrCustSearchOption;
                    // Whenever the order has items, the order-for text is saved when leaving for
                    // another tab. It is restored only when returning to an order tab from the
                    // customer tab.
                    if (alOrder.Count > 0)
                    {
                        m_strTempOrderFor = comboBoxOrderFor.Text;
                    }
                }
                else if ((tabControl1.SelectedIndex == TAB_ORDER) || (tabControl1.SelectedIndex == TAB_ORDER_TOUCH))
                {
                    // Coming back from the customer tab with a loaded customer and phone number
                    // fills order-for. An empty order takes the phone number, and an order with
                    // items gets the saved text back.
                    if (((m_iCurrentTabID == TAB_CUSTOMER) && (labelIDvalue.Text != "")) && (textBoxPhoneNo.Text != ""))
                    {
                        if (alOrder.Count == 0)
                        {
                            comboBoxOrderFor.Text = textBoxPhoneNo.Text;
                        }
                        else
                        {
                            comboBoxOrderFor.Text = m_strTempOrderFor;
                        }
                    }
                    // Both the keyboard and touch order tabs record TAB_ORDER as the current tab.
                    // That is the tab a denied settings request falls back to.
                    m_iCurrentTabID = TAB_ORDER;
                }
                else if (tabControl1.SelectedIndex == TAB_ORDER_MGR)
                {
                    Form1.vAddLogRecord("Enter TAB_ORDER_MGR");
                    m_iCurrentTabID = TAB_ORDER_MGR;
                    panelOrderManage.Visible = true;
                    vClearOrderListData();
                    System.DateTime dtNow = System.DateTime.Now;
                    m_strOrderDate = dtNow.ToShortDateString();
                    string strOrderID = labelOrderID.Text;
                    // The order label is used as a search ID only when it is not empty and does
                    // not start with "order" in any case. For example "1234" filters the list,
                    // while any text starting with "ORDER" loads the unfiltered list.
                    if (!string.IsNullOrEmpty(strOrderID) && (strOrderID.ToLower().StartsWith("order") == false))
                        vBuildOrderListFromDB(strOrderID);
                    else
                        vBuildOrderListFromDB("");

                    if (alOrder.Count > 0)
                    {
                        m_strTempOrderFor = comboBoxOrderFor.Text;
                    }
                    // Security level 0 disables the order-manager action buttons, and any other
                    // level enables them. The run-mode check at the end can still disable some of
                    // them.
                    if (m_iUserSecurityLevel == 0)
                    {
                        buttonPrintOldOrder.Enabled = false;
                        buttonPrintOldOrderReceipt.Enabled = false;
                        buttonModifyTicket.Enabled = false;
                        buttonDailyStatistic.Enabled = false;
                        buttonCashier.Enabled = false;
                        buttonSplitAmount.Enabled = false;
                        buttonVoidItem.Enabled = false;
                        buttonSetFrequentOrder.Enabled = false;
                        buttonUpdateOldOrder.Enabled = false;
                    }
                    else
                    {
                        buttonPrintOldOrder.Enabled = true;
                        buttonPrintOldOrderReceipt.Enabled = true;
                        buttonModifyTicket.Enabled = true;
                        buttonDailyStatistic.Enabled = true;
                        buttonCashier.Enabled = true;
                        buttonSplitAmount.Enabled = true;
                        buttonVoidItem.Enabled = true;
                        buttonSetFrequentOrder.Enabled = true;
                        buttonUpdateOldOrder.Enabled = true;
                    }
                    vRestorePanelOrderMgr2();
                    Form1.vAddLogRecord("Leave TAB_ORDER_MGR");
                }
                else if ((tabControl1.SelectedIndex == TAB_SETTING) && (m_iShowSettingTab == 1))
                {
                    // Settings access: level 0 is always refused. Login mode 0 with level 2 needs
                    // a PIN equal to m_NoLoginSecurityPIN. Every other case opens the settings
                    // directly.
                    if (m_iUserSecurityLevel == 0)
                    {
                        tabControl1.SelectedIndex = m_iCurrentTabID;
                        MessageBox.Show("Access denied.");
                        return;
                    }
                    else if (m_iLoginMode == 0 && m_iUserSecurityLevel == 2)
                    {
                        FormNumPad pad = new FormNumPad();
                        pad.m_strEntry = "";
                        pad.m_Title = "Enter PIN number";
                        if (pad.ShowDialog() == DialogResult.OK)
                        {
                            // A wrong PIN or a cancelled pad shows a message and restores the
                            // earlier tab, so settings are never displayed without a match.
                            if (this.m_NoLoginSecurityPIN == pad.m_strEntry)
                            {
                                m_iCurrentTabID = TAB_SETTING;
                                vDisplaySystemSetting();
                                if (alOrder.Count > 0)
                                {
                                    m_strTempOrderFor = comboBoxOrderFor.Text;
                                }

                            }
                            else
                            {
                                MessageBox.Show("Invalid PIN Number");
                                tabControl1.SelectedIndex = m_iCurrentTabID;
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Access denied.");
                            tabControl1.SelectedIndex = m_iCurrentTabID;
                            return;
                        }
                    }
                    else
                    {
                        m_iCurrentTabID = TAB_SETTING;
                        vDisplaySystemSetting();
                        if (alOrder.Count > 0)
                        {
                            m_strTempOrderFor = comboBoxOrderFor.Text;
                        }
                    }
                }
                else
                {
                    if (tabControl1.SelectedIndex == TAB_CALL_ID)
                    {
                        vDataGridCallIDDispalyLastRow();
                        if (alOrder.Count > 0)
                        {
                            m_strTempOrderFor = comboBoxOrderFor.Text;
                        }
                    }
                    else if ((tabControl1.SelectedIndex == TAB_SCALE) && (m_iShowElectronicScale == 1))
                    {
                        vBuildSaleItemByWeightFromDB(m_iSaleByWeightCategryID.ToString());
                        startWeighting();
                    }
                    else if (tabControl1.SelectedIndex == TAB_TABLE)
                    {
                        // Layout mode 1 draws tables from the layout file, first resetting the
                        // day's table state when needed. Mode 2 shows section pictures instead.
                        if (m_iBuildTableLayout == 1)
                        {
                            pictureBoxTable.Visible = false;
                            textBoxTable.ReadOnly = true;
                            vCheckToSeeNeedInitTableLayout();
                            vBuildTableLayout();
                        }
                        else if (m_iBuildTableLayout == 2)
                        {
                            vLoadTablePicture();
                        }
                    }
                }
                // Run mode 1 disables these order-manager buttons after every tab change that gets
                // this far, overriding the enabling done by the security-level check above.
                if (m_iRunMode == 1)
                {
                    this.buttonPrintOldOrder.Enabled = false;
                    this.buttonModifyTicket.Enabled = false;
                    this.buttonDailyStatistic.Enabled = false;
                    this.buttonSplitAmount.Enabled = false;
                    this.buttonUpdateOldOrder.Enabled = false;
                    this.buttonOrderManagerSearch.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Paints the prepared table bitmap at the panel origin without scaling, and only in layout
        /// mode 1 with a bitmap present. Nothing is drawn otherwise.
        /// </summary>
        private void panelTable_Paint(object sender, PaintEventArgs e)
        {
            if ((this.m_iBuildTableLayout == 1) && (this.bitmap != null))
            {
                e.Graphics.DrawImageUnscaled(this.bitmap, System.Drawing.Point.Empty);
            }
        }

        /// <summary>
        /// Keeps table state per day. The "Today Date" key holds the date of the last reset. When
        /// it is missing, today's date is only recorded. When its day of the month differs from
        /// today's, every table's state keys are cleared.
        /// </summary>
        private void vCheckToSeeNeedInitTableLayout()
        {
            string sectionName = "";
            // string.Format with no arguments returns the text unchanged, so the key is just
            // "Today Date".
            sectionName = string.Format("Today Date", new object[0]);
            string str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
            if (!string.IsNullOrEmpty(str2))
            {
                System.DateTime d2 = System.DateTime.Parse(str2);
                System.DateTime now = System.DateTime.Now;
                if (d2.Day != now.Day)
                {
                    // The new date is written before the tables are reset, so a failure partway
                    // through is not retried on the next visit the same day.
                    WIN32Wrapper.WriteINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName, System.DateTime.Now.ToShortDateString());
                    int num = 0;
                    sectionName = string.Format("Total Table", new object[0]);
                    str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
                    if (!string.IsNullOrEmpty(str2))
                    {
                        int num2 = int.Parse(str2);
                        if (num2 > 0)
                        {
                            // The reset values suit bLoadLayoutSetting: "True" marks the table
                            // free, empty Adults, Kids and Drinks load as 0f, and the Total of "0"
                            // is non-empty, so it loads as "0" rather than the "$0.0" default.
                            for (num = 0; num < num2; num++)
                            {
                                sectionName = string.Format("Label[{0}]", num);
                                str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
                                sectionName = string.Format("Is Free[{0}]", num);
                                WIN32Wrapper.WriteINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName, "True");
                                sectionName = string.Format("Total[{0}]", num);
                                WIN32Wrapper.WriteINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName, "0");
                                sectionName = string.Format("Order Number[{0}]", num);
                                WIN32Wrapper.WriteINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName, "0");
                                sectionName = string.Format("Has Drink[{0}]", num);
                                WIN32Wrapper.WriteINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName, System.Boolean.FalseString);
                                sectionName = string.Format("Has Food[{0}]", num);
                                WIN32Wrapper.WriteINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName, System.Boolean.FalseString);
                                sectionName = string.Format("Has People[{0}]", num);
                                WIN32Wrapper.WriteINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName, System.Boolean.FalseString);
                                sectionName = string.Format("Comment[{0}]", num);
                                WIN32Wrapper.WriteINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName, "");
                                sectionName = string.Format("Time[{0}]", num);
                                WIN32Wrapper.WriteINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName, "");
                                sectionName = string.Format("Adults[{0}]", num);
                                WIN32Wrapper.WriteINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName, "");
                                sectionName = string.Format("Kids[{0}]", num);
                                WIN32Wrapper.WriteINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName, "");
                                sectionName = string.Format("Drinks[{0}]", num);
                                WIN32Wrapper.WriteINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName, "");
                            }
                        }
                    }
                }
            }
            else
            {
                WIN32Wrapper.WriteINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName, System.DateTime.Now.ToShortDateString());
            }
        }

        /// <summary>
        /// Builds one button per entry in m_alSectionList, but only when "Total Section" parses to
        /// a positive count. A missing or invalid value leaves result at 0 and does nothing.
        /// </summary>
        private void vLoadTablePicture()
        {
            string sectionName = "";
            sectionName = "Total Section";
            string str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
            int result = 0;
            int.TryParse(str2, out result);
            if (result > 0)
            {
                if (this.m_bUseSectionList)
                {
                    int x = 0;
                    int y = 0;
                    // Each button is a tenth of the panel width and is placed left to right. For
                    // example, an 800-pixel panel gives 80-pixel buttons at x = 0, 80, 160 and so
                    // on.
                    int width = this.panelTableSection.Width / 10;
                    int height = this.panelTableSection.Height - 5;
                    int num6 = 0;
                    foreach (string str3 in this.m_alSectionList)
                    {
                        Button button = new Button();
                        button.Bounds = new Rectangle(new System.Drawing.Point(x, y), new System.Drawing.Size(width, height));
                        button.Name = "Section";
                        button.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, 0);
                        button.TextAlign = ContentAlignment.BottomCenter;
                        button.Click += new System.EventHandler(this.vLoadSectionPicture);
                        // Button text is upper-cased. vLoadSectionPicture builds its file key from
                        // this text, and the key is upper-cased too.
                        button.Text = str3.ToUpper().ToString();
                        this.panelTableSection.Controls.Add(button);
                        num6++;
                        x += width;
                    }
                }
                else
                {
                    this.panelTableSection.Visible = false;
                }
            }
        }

        /// <summary>
        /// Section button click: all section buttons are set to standard style, the clicked one is
        /// set flat to mark it as selected, and that section's picture is loaded. The first
        /// m_alSectionList.Count controls of the panel must be these buttons, or the cast gives
        /// null.
        /// </summary>
        private void vLoadSectionPicture(object sender, EventArgs e)
        {
            for (int i = 0; i < this.m_alSectionList.Count; i++)
            {
                Button button = this.panelTableSection.Controls[i] as Button;
                button.FlatStyle = FlatStyle.Standard;
            }
            Button button2 = sender as Button;
            button2.FlatStyle = FlatStyle.Flat;
            string s = button2.Text;
            // For a section labelled PATIO the key is "SECTION[PATIO]PICTUREURL". The image is
            // shown only when the stored path exists on disk.
            string sectionName = string.Format("Section[{0}]PictureURL", s);
            string str3 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName.ToUpper());
            if (System.IO.File.Exists(str3))
            {
                Image image = Image.FromFile(str3);
                if (image != null)
                {
                    this.pictureBoxTable.Image = image;
                }
            }
        }

        /// <summary>
        /// The layout is redrawn and the form invalidated only when loading the settings succeeds.
        /// When it fails, the old drawing stays.
        /// </summary>
        private void vBuildTableLayout()
        {
            if (this.bLoadLayoutSetting())
            {
                this.RedrawTableLayout();
                base.Invalidate();
            }
        }

        /// <summary>
        /// Fills m_tableList from the layout file, one TablePosition per index up to "Total Table".
        /// It returns false in a mode other than 1, when the count is missing, or when the count is
        /// 0. The list is cleared even when loading then fails.
        /// </summary>
        private bool bLoadLayoutSetting()
        {
            if (this.m_iBuildTableLayout != 1)
            {
                return false;
            }
            bool flag = true;
            if (this.m_tableList.Count > 0)
            {
                this.m_tableList.Clear();
            }
            string sectionName = "";
            sectionName = string.Format("Total Table", new object[0]);
            string str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
            if (!string.IsNullOrEmpty(str2))
            {
                int num = int.Parse(str2);
                if (num == 0)
                {
                    flag = false;
                }
                for (int i = 0; i < num; i++)
                {
                    // X, Y, W and H are required integers. A missing or non-numeric value makes
                    // int.Parse throw and stops the whole load.
                    TablePosition item = new TablePosition();
                    item.isFree = true;
                    sectionName = string.Format("X[{0}]", i);
                    str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
                    item.x = int.Parse(str2);
                    sectionName = string.Format("Y[{0}]", i);
                    str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
                    item.y = int.Parse(str2);
                    sectionName = string.Format("W[{0}]", i);
                    str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
                    item.w = int.Parse(str2);
                    sectionName = string.Format("H[{0}]", i);
                    str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
                    item.h = int.Parse(str2);
                    sectionName = string.Format("Shape[{0}]", i);
                    str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
                    if (string.IsNullOrEmpty(str2))
                    {
                        item.s = "Rectangle";
                    }
                    else
                    {
                        item.s = str2;
                    }
                    sectionName = string.Format("Label[{0}]", i);
                    str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
                    if (string.IsNullOrEmpty(str2))
                    {
                        item.label = "";
                    }
                    else
                    {
                        // The table name is the label text before the first dash, and the label
                        // keeps the full text. For example "T5-Window" gives TableName "T5". A
                        // label with no dash, or one that starts with a dash, uses the whole text
                        // as the name.
                        int index = str2.IndexOf("-");
                        if (index > 0)
                        {
                            item.TableName = str2.Substring(0, index);
                        }
                        else
                        {
                            item.TableName = str2;
                        }
                        item.label = str2;
                    }
                    sectionName = string.Format("Time[{0}]", i);
                    str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
                    if (string.IsNullOrEmpty(str2))
                    {
                        item.time = "";
                    }
                    else
                    {
                        item.time = str2;
                    }
                    sectionName = string.Format("Comment[{0}]", i);
                    str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
                    if (string.IsNullOrEmpty(str2))
                    {
                        item.comment = "";
                    }
                    else
                    {
                        item.comment = str2;
                    }
                    sectionName = string.Format("Is Free[{0}]", i);
                    str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
                    // The flag keys count as true for "true" in any case or for "1", and anything
                    // else is false. For example "False", "0" and "yes" all load as false.
                    if ((str2.ToLower() == System.Boolean.TrueString.ToLower()) || (str2.ToLower() == "1"))
                    {
                        item.isFree = true;
                    }
                    else
                    {
                        item.isFree = false;
                    }
                    sectionName = string.Format("Has Drink[{0}]", i);
                    str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
                    if ((str2.ToLower() == System.Boolean.TrueString.ToLower()) || (str2.ToLower() == "1"))
                    {
                        item.hasDrink = true;
                    }
                    else
                    {
                        item.hasDrink = false;
                    }
                    sectionName = string.Format("Has Food[{0}]", i);
                    str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
                    if ((str2.ToLower() == System.Boolean.TrueString.ToLower()) || (str2.ToLower() == "1"))
                    {
                        item.hasFood = true;
                    }
                    else
                    {
                        item.hasFood = false;
                    }
                    sectionName = string.Format("Has People[{0}]", i);
                    str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
                    if ((str2.ToLower() == System.Boolean.TrueString.ToLower()) || (str2.ToLower() == "1"))
                    {
                        item.hasPeople = true;
                    }
                    else
                    {
                        item.hasPeople = false;
                    }
                    sectionName = string.Format("Comment[{0}]", i);
                    str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
                    if (!string.IsNullOrEmpty(str2))
                    {
                        item.comment = str2;
                    }
                    else
                    {
                        item.comment = "";
                    }
                    sectionName = string.Format("Adults[{0}]", i);
                    str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
                    // Adults, Kids and Drinks parse as floats and default to 0f when empty. A
                    // non-numeric value throws.
                    if (!string.IsNullOrEmpty(str2))
                    {
                        item.Adult = float.Parse(str2);
                    }
                    else
                    {
                        item.Adult = 0f;
                    }
                    sectionName = string.Format("Kids[{0}]", i);
                    str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
                    if (!string.IsNullOrEmpty(str2))
                    {
                        item.Kid = float.Parse(str2);
                    }
                    else
                    {
                        item.Kid = 0f;
                    }
                    sectionName = string.Format("Drinks[{0}]", i);
                    str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
                    if (!string.IsNullOrEmpty(str2))
                    {
                        item.Drink = float.Parse(str2);
                    }
                    else
                    {
                        item.Drink = 0f;
                    }
                    // The total is kept as the stored text, not parsed, and falls back to "$0.0"
                    // only when the key is empty.
                    sectionName = string.Format("Total[{0}]", i);
                    str2 = WIN32Wrapper.GetINIValue(this.TABLE_LAYOUT_FILE_PATH, "LayoutSetting", sectionName);
                    if (!string.IsNullOrEmpty(str2))
                    {
                        item.sTotal = str2;
                    }
                    else
                    {
                        item.sTotal = "$0.0";
                    }
                    this.m_tableList.Add(item);
                }
            }
            else
            {
                flag = false;
            }
            return flag;
        }
    }
}
