/*
 * Handles the touch order list, the customer text boxes and the statistics button on the main tab,
 * and processes mobile and online order files. Touch-list handlers take the selected ListView row
 * and use its index as the index into alOrder, so both must keep the same order. They open a
 * dialog or change a quantity through helpers, then rebind the list from alOrder. The modify and
 * close-ticket flows delete the stored order details, rewrite the current order and print through
 * vJustPrintCurrentOrderReceipt. vProcessMobileOrder fills m_currentMobileOI and alOrderMobile
 * from a file, prints text files built from them, then clears that state and moves or deletes the
 * file; vLoadOnlineOrder instead loads a listed file into the current order.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections;
using System.Management;

namespace EzOrder
{
    public partial class FormMainTab : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens a comment editor for the selected row and writes the result back to both the
        /// ListView and the order through vUpdateOrderCommentEx. The side-order form opens when
        /// bIsOrderUseIngridentPrice is true, which depends only on m_bUseNewCommentFormat.
        /// Otherwise a category or combo form opens when the item has a combo ID list, and the
        /// plain comment form opens for all other items. The order list is rebound at the end even
        /// when the dialog is cancelled.
        /// </summary>
        private void HandleCommentFromTouchList(System.Object sender, System.EventArgs e)
        {
            // Child 1 of the touch panel is cast to the order ListView; the cast throws if that
            // child is any other control type.
            ListView lvOT = (ListView)OrderTouchPanel3.Controls[1];

            if (lvOT.SelectedItems.Count == 0)
            {
                return;
            }
            ListView.SelectedIndexCollection indexes = lvOT.SelectedIndices;
            // Only the first selected row is edited, even when several are selected.
            int rowtoselect = lvOT.SelectedIndices[0];
            // A row whose first column is empty is not edited, so the handler returns before any
            // dialog opens or any rebind runs.
            if (lvOT.Items[rowtoselect].SubItems[0].Text == "")
            {
                return;
            }

            // find item price:
            Order ord = (Order)alOrder[rowtoselect];
            // The catalogue price is passed only to the plain comment form, as its original price.
            float orgPrice = GetItemPriceInHashTbl(ord.ItemID);

            string strItemPrice = lvOT.Items[rowtoselect].SubItems[3].Text;
            string strQty = lvOT.Items[rowtoselect].SubItems[2].Text;

            // Column 3 holds the line amount and column 2 the quantity, so dividing gives a unit
            // price: "12.00" with quantity "3" gives 4. Both parses throw on text that is not
            // numeric.
            float fItemPrice = float.Parse(strItemPrice) / int.Parse(strQty);
            strItemPrice = fItemPrice.ToString();

            // Column 4 holds the current comment, which each dialog is seeded with.
            string strComment = lvOT.Items[rowtoselect].SubItems[4].Text;

            bool bUseIngrident = false;
            int iItemID = -1;

            bool bHasSideOrder = false;
            string strCatID = "";

            // Besides choosing the branch, this call fills bHasSideOrder and iItemID for the row,
            // and the side-order form needs both.
            if (bIsOrderUseIngridentPrice(rowtoselect, ref bHasSideOrder, ref iItemID))
            {
                FormSideOrder dlg = new FormSideOrder();
                dlg.m_iButtonPanelHeight = m_iCommentScreenButtonPanelHeight;
                dlg.m_fFontSize = m_fCommentScreenFontSize;
                dlg.m_strComment = strComment;
                dlg.m_strPrice = strItemPrice;
                dlg.m_iLanguageOption = m_iDisplayLanguageOption;
                dlg.m_ptMainTab = this;
                dlg.m_bHasSideOrder = bHasSideOrder;
                dlg.m_iItemID = iItemID;

                // Only OK copies the dialog's comment and price back; the returned price string is
                // parsed as a float, so it must be numeric text.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    lvOT.Items[rowtoselect].SubItems[4].Text = dlg.m_strComment;
                    vUpdateOrderCommentEx(rowtoselect, dlg.m_strComment, float.Parse(dlg.m_strPrice));
                }
            }
            else if (bIsThisCombItem(rowtoselect, ref iItemID, ref strCatID))
            {
                // strCatID is the first entry of the item's combo ID list. An entry starting with
                // "cat" in any letter case opens the category item form; any other value opens the
                // combo item form.
                if (strCatID.ToLower().StartsWith("cat"))
                {
                    FormCatItem dlg = new FormCatItem();
                    dlg.m_ptMainTab = this;
                    dlg.m_CatId = strCatID;
                    dlg.strComment = strComment;
                    dlg.m_CatItemId = iItemID;
                    dlg.m_fFontSize = m_fCommentScreenFontSize;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        lvOT.Items[rowtoselect].SubItems[4].Text = dlg.strComment;
                        vUpdateOrderCommentEx(rowtoselect, dlg.strComment, float.Parse(dlg.strPrice));
                    }
                }
                else
                {
                    FormCombItem dlg = new FormCombItem();
                    dlg.m_ptMainTab = this;
                    dlg.iItemID = iItemID;
                    dlg.strComment = strComment;
                    dlg.strPrice = strItemPrice;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        lvOT.Items[rowtoselect].SubItems[4].Text = dlg.strComment;
                        vUpdateOrderCommentEx(rowtoselect, dlg.strComment, float.Parse(dlg.strPrice));
                    }
                }
            }
            else
            {
                FormComment dlg = new FormComment();
                dlg.strComment = strComment;
                dlg.strPrice = strItemPrice;
                dlg.strOriginalPrice = orgPrice.ToString();
                dlg.m_ptMainTab = this;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    lvOT.Items[rowtoselect].SubItems[4].Text = dlg.strComment;
                    // Of the four dialog paths, only this one also writes the returned price
                    // straight into column 3 of the row.
                    lvOT.Items[rowtoselect].SubItems[3].Text = dlg.strPrice;
                    vUpdateOrderCommentEx(rowtoselect, dlg.strComment, float.Parse(dlg.strPrice));
                }
                // The dialog is disposed whether or not OK was chosen; the other branches do not
                // dispose their dialogs.
                dlg.Dispose();
            }

            // The rebind runs after every branch, including cancelled dialogs.
            BindOrderData(OrderBindingFlag.BIND_ORDER_LIST);
        }

        /// <summary>
        /// Walks alOrder to the entry at iRowNum and reports its item ID and side-order flag
        /// through the ref parameters. The return value does not depend on the row: it is always
        /// m_bUseNewCommentFormat. If iRowNum is past the end of alOrder, both refs keep the values
        /// the caller passed in.
        /// </summary>
        bool bIsOrderUseIngridentPrice(int iRowNum, ref bool bItemHasSideOrder, ref int iItemID)
        {
            bool retBool = false;
            int iCounter = 0;
            // first find out item ID:
            foreach (Order ord in alOrder)
            {
                Order order = null;
                if (iCounter == iRowNum)
                {
                    int itemID = ord.ItemID;
                    iItemID = itemID;
                    bItemHasSideOrder = GetItemHasSideOrder(itemID);
                    break;
                }
                iCounter++;
            }

            retBool = m_bUseNewCommentFormat;
            return retBool;
        }

        /// <summary>
        /// Returns true when GetItemCombItemIDListInHashTbl gives a non-null list for the item at
        /// iRowNum. In that case iItemID gets the item ID and CatId gets the string form of the
        /// first list entry. An empty but non-null list still returns true and leaves CatId
        /// unchanged. A null list, or a row past the end of alOrder, returns false and leaves both
        /// refs untouched.
        /// </summary>
        bool bIsThisCombItem(int iRowNum, ref int iItemID, ref string CatId)
        {
            bool retBool = false;
            int iCounter = 0;
            // first find out item ID:
            foreach (Order ord in alOrder)
            {
                Order order = null;
                if (iCounter == iRowNum)
                {
                    int itemID = ord.ItemID;
                    ArrayList alItems = new ArrayList();
                    alItems = GetItemCombItemIDListInHashTbl(itemID);
                    if (alItems == null)
                    {
                        break;
                    }
                    retBool = true;
                    iItemID = itemID;

                    foreach (Object catItemID in alItems)
                    {
                        // Only the first entry is read; the loop breaks right after it.
                        CatId = catItemID.ToString();
                        break;
                    }
                    break;
                }
                iCounter++;
            }
            return retBool;
        }
        private void HandlePrintReceiptFromTouchList(System.Object sender, System.EventArgs e)
        {
            vPrintReceipt();
        }
        //
        private void HandleModifyOrderFromTouchList(System.Object sender, System.EventArgs e)
        {
            // m_currentOI must be set, or this line throws; an order ID that is not numeric makes
            // Convert.ToInt32 throw.
            int iOrderID = Convert.ToInt32(m_currentOI.strGetOrderID());

            if (m_bUseItemPrinter)
            {
                vSendCurrentOrder();
            }
            else
            {
                // The rewrite, printing and status change run only when the deletion reports
                // success.
                if (bDeleteOrderDetails(iOrderID))
                {
                    vUpdateCurrentOrder();

                    int iCustID = -1;
                    // Customer details are printed only for order type 0 with a customer ID;
                    // Int32.Parse throws if that ID is not numeric. -1 makes the print routine
                    // leave out the customer block.
                    if (m_currentOI.iGetOrderType() == 0 && !String.IsNullOrEmpty(m_currentOI.strGetCustomerID()))
                    {
                        iCustID = Int32.Parse(m_currentOI.strGetCustomerID());
                    }
                    // The exact "Modify Order" title also makes the print routine build and send a
                    // kitchen re-send copy.
                    vJustPrintCurrentOrderReceipt(iCustID, "Modify Order");

                    // The saved lines become modify items, which the next rewrite inserts again.
                    vChangeOrderItemStatus(0, 4);
                }
            }
            // The tab switch and the optional reset run whether or not the save succeeded.
            tabControl1.SelectedIndex = TAB_ORDER_MGR;

            // When m_iAutoResetAfterSend is 1, the current order object is dropped and the form is
            // reset with argument 1, the same value the close-ticket flow uses.
            if (m_iAutoResetAfterSend == 1)
            {
                m_currentOI = null;
                vResetForNewOrder(1);
            }
        }

        /// <summary>
        /// Closes the current ticket with the same delete-then-rewrite steps as the modify flow.
        /// Here the status change runs before printing, and order type 3 also updates the table
        /// layout price. The "Close Ticket" title prints no kitchen copy. vHandleCashierClick is
        /// then called with -2. The tab switch happens only on success, but the auto-reset check
        /// runs either way.
        /// </summary>
        private void HandleCloseTicketFromTouchList(System.Object sender, System.EventArgs e)
        {
            // Throws if no current order is open or if its ID is not numeric.
            int iOrderID = Convert.ToInt32(m_currentOI.strGetOrderID());

            if (bDeleteOrderDetails(iOrderID))
            {
                vUpdateCurrentOrder();

                vChangeOrderItemStatus(0, 4);

                int iCustID = -1;
                if (m_currentOI.iGetOrderType() == 0)
                {
                    if (!String.IsNullOrEmpty(m_currentOI.strGetCustomerID()))
                    {
                        iCustID = Int32.Parse(m_currentOI.strGetCustomerID());
                    }
                }
                else if (m_currentOI.iGetOrderType() == 3)
                {
                    // For order type 3, the table layout gets the order's total after the rewrite.
                    // Customer details are not printed for this type because iCustID stays -1.
                    vUpdateTableLayoutPrice(m_currentOI.strGetServiceTable(), m_currentOI.strGetOrderID(), m_currentOI.sGetTotal());
                }

                vJustPrintCurrentOrderReceipt(iCustID, "Close Ticket");

                vHandleCashierClick(iOrderID, -2);
                tabControl1.SelectedIndex = TAB_ORDER_MGR;
            }

            if (m_iAutoResetAfterSend == 1)
            {
                m_currentOI = null;
                vResetForNewOrder(1);
            }
        }

        /// <summary>
        /// Builds a receipt from a title line, the print heading, an optional customer block and
        /// the formatted order. It writes this to Receipt.txt, overwriting any earlier file, and
        /// prints it. Only the exact title "Modify Order" also formats a kitchen copy, writes it to
        /// Re-SendOrder.txt and prints it twice, 200 ms apart. Callers must pass that exact text to
        /// get the kitchen copy.
        /// </summary>
        void vJustPrintCurrentOrderReceipt(int CustID,string Title)
        {
            string strText = Title + "\r\n";
            string strOrderFormat = strFormatReceiptString(null, true);

            string CustomerInfo = "";

            // A CustID below 0 skips the customer lookup; the callers pass -1 when no customer
            // should be printed.
            if (CustID >= 0)
            {
                // when close ticket, we still want to print out customer info:
                CustInfo cInfo = GetCustomerInfo(CustID);
                // A missing customer record leaves CustomerInfo empty, so the receipt prints
                // without a customer block.
                if (cInfo != null)
                {
                    CustomerInfo = "Ph  :" + cInfo.GetPhone() + "\r\n" +
                                    "Add1:" + cInfo.GetAddress() + "\r\n" +
                                    "Add2:" + cInfo.GetAptNo() + "\r\n" +
                                    "Zip :" + cInfo.GetCity() + "\r\n" + cInfo.GetZipcode() + "\r\n\r\n";

                }
            }

            string strKichenFormat = "";
            // For any other title strKichenFormat stays empty, and the re-send block further down
            // is skipped.
            if (Title == "Modify Order")
            {
                strKichenFormat = strFormatReceiptStringEx(null, true, 1, true);
            }

            // header:
            string strheader = strText + strGetPrintHeading(false, true, false, false,true);

            // body:
            strOrderFormat = strheader + CustomerInfo + strOrderFormat;

            string strFileName = "";
            // Computer type 0 writes into the debug log folder; any other value writes into the
            // application folder.
            if (m_iComputerType == 0)
            {
                strFileName = Form1.GetDebugLogFolder() + "\\Receipt.txt";
            }
            else
            {
                strFileName = m_AppPath + "\\Receipt.txt";
            }

            // create file stream for writing
            StreamWriter sw = new StreamWriter(strFileName, false);

            // write string to file
            sw.Write(strOrderFormat);

            // close file stream
            sw.Close();


            // A named regular printer (printer type 0) uses the font-size routine only when
            // m_fPrintFontSizeForReceipt is from 10 up to but not including 50. A size of 12 uses
            // it, while 8 or 50 falls back to vPrinting on the same printer. Any other printer
            // setup prints with an empty printer name.
            if (m_iPrinterType == 0 && m_PrinterName != "")
            {
                // print debug text file using font size specified by printer line:
                if (m_fPrintFontSizeForReceipt >= 10.0f && m_fPrintFontSizeForReceipt < 50.0f)
                {
                    vPrintingUseReqularPrinterEx(strFileName, m_PrinterName, m_fPrintFontSizeForReceipt);
                }
                else
                {
                    vPrinting(strFileName, m_PrinterName);
                }
            }
            else
            {
                // print debug text file:
                vPrinting(strFileName, "");
            }

            // now we generate re-send order file, we send it to Kitchen
            if (!String.IsNullOrEmpty(strKichenFormat))
            {
                // The re-send copy reuses the receipt's header and customer block, followed by the
                // kitchen-format body.
                string strReSendFormat = strheader + CustomerInfo + strKichenFormat;
                string strResendOrderFile = "";
                if (m_iComputerType == 0)
                {
                    strResendOrderFile = Form1.GetDebugLogFolder() + "\\Re-SendOrder.txt";
                }
                else
                {
                    strResendOrderFile = m_AppPath + "\\Re-SendOrder.txt";
                }
                // create file stream for writing
                StreamWriter swReOrder = new StreamWriter(strResendOrderFile, false);

                // write string to file
                swReOrder.Write(strReSendFormat);

                // close file stream
                swReOrder.Close();

                if (Title == "Modify Order")
                {
                    // Two passes run, with a 200 ms pause after each. A regular kitchen printer
                    // gets the file on m_BarcodePrinter both times. A network kitchen printer with
                    // mobile support uses m_BarcodePrinter on pass 0, and on pass 1 uses
                    // m_SecondKitchenPrinter when that is set. Without mobile support, both passes
                    // use the routine's default target.
                    for (int i = 0; i < 2; i++)
                    {
                        if (m_iKetchenPrinterType == 0) // Regular Printer;
                        {
                            Form1.vAddLogRecord("vPrinting for re-send order:" + strResendOrderFile);
                            vPrinting(strResendOrderFile, m_BarcodePrinter);
                        }
                        else
                        {
                            string strLogg = String.Format("vPrintingOrderUseBeiYangNetIO for re-send order({0})...",i);
                            Form1.vAddLogRecord(strLogg);
                            if (m_bMobileSupport)
                            {
                                string strKitchenPrinter = m_BarcodePrinter;
                                if (!string.IsNullOrEmpty(m_SecondKitchenPrinter))
                                {
                                    if (i == 1)
                                    {
                                        strKitchenPrinter = m_SecondKitchenPrinter;
                                    }
                                }
                                vPrintingOrderUseBeiYangNetIO(strResendOrderFile,strKitchenPrinter,false);
                            }
                            else
                            {
                                vPrintingOrderUseBeiYangNetIO(strResendOrderFile);
                            }
                        }
                        Thread.Sleep(200);
                    }
                }
            }
        }

        /// <summary>
        /// reset all controls for new order:
        /// </summary>
        private void HandleResetFromTouchList(System.Object sender, System.EventArgs e)
        {
            // Argument 0 marks this manual reset; the resets after modify and close pass 1.
            vResetForNewOrder(0);
        }
        /// <summary>
        /// Asks for a number on the number pad and passes it to vUpdateOrderQty for the first
        /// selected row. It then rebinds all order data and selects the same row index again. If
        /// the pad is cancelled, iQty stays 0 and the update still runs with 0.
        /// </summary>
        private void HandleAddFromTouchList(System.Object sender, System.EventArgs e)
        {
            ListView lvOT = (ListView)OrderTouchPanel3.Controls[1];

            if (lvOT.SelectedItems.Count == 0)
            {
                return;
            }
            if (alOrder.Count == 0)
            {
                return;
            }

            FormNumPad dlg = new FormNumPad();
            dlg.m_strEntry = "";

            string strQty = "1";
            int iQty = 0;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                strQty = String.IsNullOrEmpty(dlg.m_strEntry) ? strQty : dlg.m_strEntry;

                // An OK with an empty entry gives 1, and an entered 0 is raised to 1; text that is
                // not numeric makes Convert.ToInt32 throw.
                iQty = Convert.ToInt32(strQty);
                if (iQty == 0)
                {
                    iQty = 1;
                }
            }


            ListView.SelectedIndexCollection indexes = lvOT.SelectedIndices;
            int rowtoselect = 0;
            // Only the first selected index is updated; the loop breaks after one call.
            foreach (int rowIndex in indexes)
            {
                rowtoselect = rowIndex;
                vUpdateOrderQty(rowIndex, iQty);
                break;
            }

            BindOrderData(OrderBindingFlag.BIND_ALL);

            // HideSelection false keeps the highlight visible when the list is not focused.
            // Selecting by the old index relies on the row keeping its position through the
            // rebind.
            lvOT.HideSelection = false;
            lvOT.Items[rowtoselect].Selected = true;
            lvOT.Items[rowtoselect].Focused = true;
        }
        /// <summary>
        /// Lowers the quantity of the first selected row by one, but only when the matching alOrder
        /// entry has item status 0 or 4. Any other status returns without a change. The row's
        /// original quantity is read before the update, and the selection is restored afterwards
        /// only when that quantity was above 1.
        /// </summary>
        private void HandleSubstractFromTouchList(System.Object sender, System.EventArgs e)
        {
            ListView lvOT = (ListView)OrderTouchPanel3.Controls[1];
            if (lvOT.SelectedItems.Count == 0)
            {
                return;
            }

            if ((alOrder.Count == 0) || (lvOT.SelectedItems.Count == 0))
            {
                return;
            }
            ListView.SelectedIndexCollection indexes = lvOT.SelectedIndices;
            int iOriginalQty = 0;
            string strSelectedRow = "";

            // search for not cash out item before delete:
            int rowtoselect1 = lvOT.SelectedIndices[0];

            int iCnt1 = 0;
            bool bItemStatus = false;
            // The ListView index is matched to the same position in alOrder. A row past the end
            // leaves bItemStatus false, so the handler returns.
            foreach (Order ord in alOrder)
            {
                if (rowtoselect1 == iCnt1)
                {
                    if (ord.iGetItemStatus() == 0 || ord.iGetItemStatus() == 4)
                    {
                        bItemStatus = true;
                        break;
                    }
                }
                iCnt1++;
            }
            // only sent item or item that is canceled but not committed to database need 
			// to merge into when update item
			if (!bItemStatus)
			{
                return;
			}

            strSelectedRow = lvOT.SelectedItems[0].Text;
            // Row text starts with the quantity followed by "x". Substring(0, 1) converts the
            // first character, so "2x Soup" gives 2. If no "x" appears after the first character,
            // iOriginalQty stays 0 and the selection is not restored.
            int iPos = strSelectedRow.IndexOf("x");
            if (iPos > 0)
            {
                iOriginalQty = Convert.ToInt32(strSelectedRow.Substring(0, 1));
            }

            int rowtoselect = 0;
            foreach (int rowIndex in indexes)
            {
                rowtoselect = rowIndex;
                // A delta of -1 is passed for the first selected row only.
                vUpdateOrderQty(rowIndex,- 1);
                break;
            }

            BindOrderData(OrderBindingFlag.BIND_ALL);

            if (iOriginalQty > 1)
            {
                lvOT.HideSelection = false;
                lvOT.Items[rowtoselect].Selected = true;
                lvOT.Items[rowtoselect].Focused = true;
            }
        }


        private void tabPageSetting_Click(object sender, System.EventArgs e)
        {
        }
 
        /// <summary>
        /// Opens the statistics report after an access check. When login mode is 0 with security
        /// level 2, or m_iStatisticSecurity is 1, the PIN entered must equal m_NoLoginSecurityPIN.
        /// Otherwise the user must be logged in under one of four account names. The report form
        /// opens without blocking and gets this form as m_ptMainTab.
        /// </summary>
        private void Statistics_Click(object sender, System.EventArgs e)
        {
            string strUserName = "";
            strUserName = m_ServerID;

            bool bCanCloseShift = false;
            if ((m_iLoginMode == 0 && m_iUserSecurityLevel == 2) || m_iStatisticSecurity == 1)
            {
                // get pin code if it is supervisor
                FormNumPad dlg = new FormNumPad();
                dlg.m_strEntry = "";
                dlg.m_Title = "Enter PIN number";
                // Cancelling the pad is treated the same as a wrong PIN: the same message is shown
                // and the report does not open.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (m_NoLoginSecurityPIN != dlg.m_strEntry)
                    {
                        MessageBox.Show("Invalid PIN Number");
                        return;
                    }
                    bCanCloseShift = true;
                }
                else
                {
                    MessageBox.Show("Invalid PIN Number");
                    return;
                }
            }
            else
            {
                if (!m_bLogin)
                {
                    MessageBox.Show("Please login first.");
                    return;
                }
                // The names are compared upper-cased, so "manager", "Manager" and "MANAGER" all
                // pass.
                if ((strUserName.ToUpper() == "MANAGER") ||
                    (strUserName.ToUpper() == "SYSTEM") ||
                    (strUserName.ToUpper() == "SUPERVISOR") ||
                    (strUserName.ToUpper() == "ADMINISTRATOR"))
                {
                    bCanCloseShift = true;
                }
                else
                {
                    MessageBox.Show("Only available for system administrator.");
                }
            }

            if (bCanCloseShift)
            {
                FormReportStatistic dlg = new FormReportStatistic();
                dlg.m_ptMainTab = this;
                dlg.Show();
            }
        }
        private void comboBoxSearch_DoubleClick(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// This and the double-click handlers below follow one pattern: open a pad seeded with the
        /// box's text and copy the entry back only on OK. The phone and amount-off boxes use the
        /// number pad, and the rest use the key pad.
        /// </summary>
        private void textBoxPhoneNo_DoubleClick(object sender, System.EventArgs e)
        {
            FormNumPad dlg = new FormNumPad();
            dlg.m_strEntry = textBoxPhoneNo.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBoxPhoneNo.Text = dlg.m_strEntry;
            }
        }

        private void textBoxName_DoubleClick(object sender, System.EventArgs e)
        {
            FormKeyPad dlg = new FormKeyPad();
            dlg.m_strEntry = textBoxName.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBoxName.Text = dlg.m_strEntry;
            }
        }

        private void textBoxAddress1_DoubleClick(object sender, System.EventArgs e)
        {
            FormKeyPad dlg = new FormKeyPad();
            dlg.m_strEntry = textBoxAddress1.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The flag is cleared before the Text assignment, so any change handler that reads
                // it during this assignment sees false. Only the Address1 box does this.
                _bFireAddressChangeEvent = false;
                textBoxAddress1.Text = dlg.m_strEntry;
            }
        }

        private void textBoxAddress2_DoubleClick(object sender, System.EventArgs e)
        {
            FormKeyPad dlg = new FormKeyPad();
            dlg.m_strEntry = textBoxAddress2.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBoxAddress2.Text = dlg.m_strEntry;
            }
        }

        private void textBoxCityZip_DoubleClick(object sender, System.EventArgs e)
        {
            FormKeyPad dlg = new FormKeyPad();
            // This handler reads and writes textBoxCity only.
            dlg.m_strEntry = textBoxCity.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBoxCity.Text = dlg.m_strEntry;
            }
        }

        private void textBoxEmail_DoubleClick(object sender, System.EventArgs e)
        {
            FormKeyPad dlg = new FormKeyPad();
            dlg.m_strEntry = textBoxEmail.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBoxEmail.Text = dlg.m_strEntry;
            }
        }
        private void textBoxCreditCard_DoubleClick(object sender, System.EventArgs e)
        {
            FormKeyPad dlg = new FormKeyPad();
            dlg.m_strEntry = textBoxCreditCard.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBoxCreditCard.Text = dlg.m_strEntry;
            }
        }

        private void textBoxComment_DoubleClick(object sender, System.EventArgs e)
        {

            FormKeyPad dlg = new FormKeyPad();
            dlg.m_strEntry = textBoxComment.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBoxComment.Text = dlg.m_strEntry;
            }
        }

        /// <summary>
        /// Detects a double click by timing presses. A left press within the system double-click
        /// time of LastClick sets bFireDblClickEvt. A later press stores a new LastClick and clears
        /// the flag. With a 500 ms system setting, presses 300 ms apart set the flag, while presses
        /// 600 ms apart start a new pair.
        /// </summary>
        private void comboBoxSearch_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                TimeSpan span1 = new TimeSpan();
                span1 = System.DateTime.Now - LastClick;

                TimeSpan span2 = new TimeSpan();
                span2 = System.TimeSpan.FromMilliseconds(SystemInformation.DoubleClickTime);

                if (span1.TotalMilliseconds <= span2.TotalMilliseconds)
                {
                    // LastClick is not updated on the second press, so a third quick press, still
                    // within the window of the first, also sets the flag.
                    bFireDblClickEvt = true;
                }
                else
                {
                    LastClick = System.DateTime.Now;
                    bFireDblClickEvt = false;
                }
            }
        }

        /// <summary>
        /// Releasing the button clears the flag, so it is true only between a qualifying press and
        /// its release.
        /// </summary>
        private void comboBoxSearch_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (bFireDblClickEvt)
            {
                bFireDblClickEvt = false;
            }
        }

        /// <summary>
        /// After an OK entry, this selects match mode index 0 and runs the search at once; cancel
        /// leaves the box as it was and does not search.
        /// </summary>
        private void buttonPhoneNumber_Click(object sender, System.EventArgs e)
        {
            FormNumPad dlg = new FormNumPad();
            dlg.m_strEntry = comboBoxSearch.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                comboBoxSearch.Text = dlg.m_strEntry;
                comboBoxMatch.SelectedIndex = 0;
                vDoSearch();
            }
        }

        private void textBoxOrderComment_DoubleClick(object sender, System.EventArgs e)
        {
            FormKeyPad dlg = new FormKeyPad();
            dlg.m_strEntry = textBoxOrderComment.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBoxOrderComment.Text = dlg.m_strEntry;
            }
        }
        private void textBoxAmountOff_DoubleClick(object sender, System.EventArgs e)
        {
            FormNumPad dlg = new FormNumPad();
            dlg.m_strEntry = textBoxAmountOff.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBoxAmountOff.Text = dlg.m_strEntry;
            }
        }
        /// <summary>
        /// Mobile Order Section:
        /// </summary>

        private void dataGridOnlineOrderList_DoubleClick(object sender, EventArgs e)
        {
            // Loads only when the grid's table has rows; vLoadOnlineOrder picks the file from the
            // grid's current cell.
            int iRowCnt = tblOnlineOrderListGrid.Rows.Count;
            if (iRowCnt > 0)
            {
                vLoadOnlineOrder();
            }
        }
        
        /// <summary>
        /// Processes one order file. mobileSource 0 goes with the online-order settings and file
        /// names, and 1 with the mobile ones. Only source 0 keeps a copy of the processed file. The
        /// mobile order state and alOrderMobile are cleared first, so values from an earlier file
        /// cannot carry over.
        /// </summary>
        public void vProcessMobileOrder(string strFileName, int mobileSource)
        {
            Form1.vAddLogRecord("ProcessMobileOrde now");
            // reset these global variables:
            m_currentMobileOI = null;

            m_currentCustomerMobile = null;
            alOrderMobile.Clear();


            // These starting values are passed by ref, so they are what the rest of the method
            // uses for any field iAddMobileOrder does not assign.
            string szOrderFrom = "System";
            int iOrderType = 3;
            float fDeliveryFee = 0.0f;
            float fTotalTax = 0.0f;
            float fTotalCost = 0.0f;
            string szOrderComment = "";

            int iNoOfItems = 0;
            int CustomerID = 0;

            string szDelInstruction = "";
            string szSignLastDigit = "";
            string szOrderID = "";

            string szPaymentMethod = "";
            string strAddress1 = "";
            string strAddress2 = "";
            string strCityCity = "";
            string strZipcode = "";
            string strPhoneNo = "";

            int iDB_Source = -1;
            int isCash = 0;
            float fTip = 0.0f;
            string szAccount = "";

            // The result picks the branch below: 0 prints a network test page and moves the file,
            // and any other value adds and prints the order.
            int iResult = iAddMobileOrder(strFileName, ref szOrderFrom, ref szOrderComment,
                                            ref iOrderType, ref fDeliveryFee, ref fTotalTax,
                                            ref fTotalCost, ref szDelInstruction, ref CustomerID, 
                                            ref iNoOfItems, ref iDB_Source, ref isCash, 
                                            ref szSignLastDigit, ref szPaymentMethod,
                                            ref szOrderID, ref strAddress1,
                                            ref strAddress2, ref strCityCity, ref strZipcode, ref strPhoneNo, 
                                            ref szAccount, ref fTip);


            string strCustomerInfo = szAccount;

            string strCustAddress = "";
            // A customer address block is built only for order type 0 when Form1.m_iLicenseType is
            // not 0. With an account, the address is looked up. Without one, the block is built
            // from the file's fields, and "+New:" with Address1, Address2 and zip joined by "-" is
            // appended to the delivery instruction.
            if (iOrderType == 0 && Form1.m_iLicenseType != 0)
            {
                if (szAccount != "")
                {
                    strCustAddress = strGetCustomerAddress(szAccount);
                }
                else
                {
                    strCustAddress = "Ph  :" + strPhoneNo + "\r\n" +
                                    "Add1:" + strAddress1 + "\r\n" +
                                    "Add2:" + strAddress2 + "\r\n" +
                                    "City:" + strCityCity + "\r\n" +
                                    "Zip :" + strZipcode + "\r\n\r\n";
                    szDelInstruction = szDelInstruction + "+New:" + strAddress1 + "-" + strAddress2 + "-" + strZipcode;
                }
            }


            if (iResult == 0)
            {
                // The test page is written to TestMobileOrder.txt and goes to the kitchen side.
                // Without item printers, a regular kitchen printer gets it on m_BarcodePrinter. A
                // network kitchen printer gets it on the default target, and again on
                // m_SecondKitchenPrinter when that is set.
                string testfilename = m_AppPath + "\\TestMobileOrder.txt";
                StreamWriter testSw = new StreamWriter(testfilename, false);
                testSw.Write("EzOrderApp Testing Page\n" +
                                "If you see this page,\r\n" +
                                "Your network is configured correctly.\r\n\r\n\r\n\r\n");
                testSw.Close();
				
                Form1.vAddLogRecord("Print out:" + testfilename);
                if (!m_bUseItemPrinter)
                {
                    if (m_iKetchenPrinterType == 0)
                    {
                        Form1.vAddLogRecord("vPrinting :" + testfilename);
                        vPrinting(testfilename, m_BarcodePrinter);
                    }
                    else
                    {
                        Form1.vAddLogRecord("vPrintingOrderUseBeiYangNetIO:" + testfilename);
                        vPrintingOrderUseBeiYangNetIO(testfilename);
                        string strKitchenPrinter = m_BarcodePrinter;
                        if (!string.IsNullOrEmpty(m_SecondKitchenPrinter))
                        {
                            strKitchenPrinter = m_SecondKitchenPrinter;
                            vPrintingOrderUseBeiYangNetIO(testfilename, strKitchenPrinter, false);
                        }
                    }
                }
                else
                {
                    // Each entry of alItemPrinterSettingList must be a string array with at least
                    // six fields, and m_iTotalItemPrinter must not exceed the list's count. Only
                    // entries whose field 0 is "1" get the test page, on the printer named in
                    // field 1.
                    for (int i = 0; i < m_iTotalItemPrinter; i++)
                    {
                        string[] vals = new string[3];
                        vals = (string[])alItemPrinterSettingList[i];
                        string strItem = vals[0];
                        string strKitchenPrinter = vals[1];
                        string strCatString = vals[2];
                        string strFontSizeLine = vals[3];
                        string strAddressPrinterSetting = vals[4];
                        string strPrintResult = vals[5];

                        if (strItem == "1")
                        {
                            vPrintingOrderUseBeiYangNetIO(testfilename, strKitchenPrinter, false);
                        }
                    }
                }
                // The name after the last backslash or slash is appended to m_strProcessedFolder,
                // with "/" added when the folder does not end in a backslash. "C:\in\a.txt" with
                // folder "C:\done" gives "C:\done/a.txt". The copy overwrites an existing file
                // before the source is deleted.
                string dstPath;
                int iPos = strFileName.LastIndexOfAny(new char[] { '\\', '/' });
                dstPath = "";
                if (m_strProcessedFolder.EndsWith("\\"))
                {
                    dstPath = m_strProcessedFolder + strFileName.Substring(iPos + 1);
                }
                else
                {
                    dstPath = m_strProcessedFolder + "/" + strFileName.Substring(iPos + 1);
                }
                File.Copy(strFileName, dstPath, true);
                File.Delete(strFileName);
            }
            else
            {
                // iType starts at 4 and becomes 0 when a signature digit string is present, or
                // when iDB_Source is 1 with isCash 1; it is passed on to bAddMobileOrderRecord.
                int iType = 4;

                if (szSignLastDigit != "")
                {
                    iType = 0;
                }
                if (iDB_Source == 1 && isCash == 1)
                {
                    iType = 0;
                }
                bool bAutoPrintThirdCopy = false;
                // A cash order (isCash 1) asks for an automatic third copy, and any other value
                // does not.
                if (isCash == 1)
                {
                    bAutoPrintThirdCopy = true;
                }
                else
                {
                    bAutoPrintThirdCopy = false;
                }

                // A delivery fee item is added for an order of type 0 when m_iAutoAddDeliveryFee
                // is 1. It is also added for a source-0 order of type 0 when
                // m_iOnlineAlwaysAddDeliveryFee is 1.
                if ((iOrderType == 0 && m_iAutoAddDeliveryFee == 1) || (mobileSource == 0 && iOrderType == 0 && m_iOnlineAlwaysAddDeliveryFee == 1))
                {
                    vAutoAddDeliveryChargeForOnlineOrder(m_iDeliveryFeeItemID);
                }
                if (iOrderType == 0 )
                {
                    szOrderComment = "Delivery:" + szOrderComment;
                }
                // Printing and file cleanup run only when the record is added; on failure the
                // order file is neither moved nor deleted. On success, m_currentMobileOI must be
                // set, since it is dereferenced next.
                if (bAddMobileOrderRecord(szAccount, szOrderFrom, iOrderType, 
                            szOrderComment, fDeliveryFee, fTotalTax, 
                            fTotalCost, 0.0f, bAutoPrintThirdCopy, iType, szDelInstruction, CustomerID, mobileSource, szSignLastDigit, szPaymentMethod))
                {
                    if (m_currentMobileOI.iGetOrderType() == 3)
                    {
                        vUpdateTableLayoutPrice(m_currentMobileOI.strGetServiceTable(), m_currentMobileOI.strGetOrderID(), m_currentMobileOI.sGetTotal());
                    }

                    string orderReceipt = "";
                    string currentFileName = "";
                    // The maker name is compared in lower case. When it matches, up to three text
                    // files are written and printed; otherwise a single receipt goes to the
                    // receipt printer.
                    if (m_strPrinterMaker != null && m_strPrinterMaker.ToLower() == "beiyang")
                    {
                        // Item printers are used only for mobileSource 1; each printer gets its
                        // own formatted text, together with the customer address block.
                        if (m_bUseItemPrinter && mobileSource == 1) // for now on mobile order only:
                        {
                            vFormatOrderStringForDifferentItemPrinterEx(null, true, true);
                            vRunItemPrinters(true, strCustAddress, CustomerID, iNoOfItems);							
                        }
                        else
                        {
                            // Pass 0 writes a kitchen copy (format 2), pass 1 a receipt (format 0)
                            // and pass 2 a second kitchen copy (format 1). Pass 0 is skipped for
                            // source 1 when m_bMobileOrderThirdCopy is off, and pass 1 is skipped
                            // for source 0 when m_bOnlineOrderThirdCopy is off. A skipped pass
                            // writes no file and does not wait.
                            for (int i = 0; i < 3; i++)
                            {
                                if (i == 0) // formatting kitchen order
                                {
                                    orderReceipt = strFormatMobileOrderReceiptString(m_currentMobileOI, 2, CustomerID, iNoOfItems, mobileSource, szSignLastDigit, szPaymentMethod,fTip,fTotalCost);
                                    if (mobileSource == 1 && !m_bMobileOrderThirdCopy)
                                    {
                                        continue;
                                    }
                                    // With the online third-copy flag on and source 0, the files
                                    // are OnlineOrder1, 3 and 2. Otherwise they are MobileOrder
                                    // names: m_iOnlyPrintForeignForKitchen 1 picks MobileOrder1
                                    // and MobileOrder2 for the kitchen passes, and any other value
                                    // picks MobileOrder11 and MobileOrder22.
                                    if (m_bOnlineOrderThirdCopy && mobileSource == 0)
                                    {
                                        currentFileName = m_AppPath + "\\OnlineOrder1.txt";
                                    }
                                    else
                                    {
                                        if (m_iOnlyPrintForeignForKitchen == 1)
                                        {
                                            currentFileName = m_AppPath + "\\MobileOrder1.txt";
                                        }
                                        else
                                        {
                                            currentFileName = m_AppPath + "\\MobileOrder11.txt";
                                        }
                                    }
                                }
                                else if (i == 1) // format receipt 
                                {
                                    if (mobileSource == 0 && !m_bOnlineOrderThirdCopy)
                                    {
                                        continue;
                                    }
                                    orderReceipt = strFormatMobileOrderReceiptString(m_currentMobileOI, 0, CustomerID, iNoOfItems, mobileSource, szSignLastDigit, szPaymentMethod,fTip,fTotalCost);

                                    if (m_bOnlineOrderThirdCopy && mobileSource == 0)
                                    {
                                        currentFileName = m_AppPath + "\\OnlineOrder3.txt";
                                    }
                                    else
                                    {
                                        currentFileName = m_AppPath + "\\MobileOrder3.txt";
                                    }
                                }
                                else if (i == 2) // format kitchen order2
                                {
                                    // Only the last four characters of the signature digit string
                                    // are kept for this copy, so "123456" becomes "3456".
                                    if (szSignLastDigit.Length > 4)
                                    {
                                        szSignLastDigit = szSignLastDigit.Substring(szSignLastDigit.Length - 4);
                                    }
                                    orderReceipt = strFormatMobileOrderReceiptString(m_currentMobileOI, 1, CustomerID, iNoOfItems, mobileSource, szSignLastDigit, szPaymentMethod,fTip,fTotalCost);							
                                    if (m_bOnlineOrderThirdCopy && mobileSource == 0)
                                    {
                                        currentFileName = m_AppPath + "\\OnlineOrder2.txt";
                                    }
                                    else
                                    {
                                        if (m_iOnlyPrintForeignForKitchen == 1)
                                        {
                                            currentFileName = m_AppPath + "\\MobileOrder2.txt";
                                        }
                                        else
                                        {
                                            currentFileName = m_AppPath + "\\MobileOrder22.txt";
                                        }
                                    }
                                }
                                StreamWriter sw = new StreamWriter(currentFileName, false);
                                sw.Write(orderReceipt);
                                sw.Close();
                                Form1.vAddLogRecord("Print out:" + currentFileName);
                                // Source 0 sends every pass to the receipt routine. For source 1,
                                // a regular kitchen printer gets every pass on m_BarcodePrinter. A
                                // network kitchen printer sends pass 1 to the receipt routine and
                                // pass 0 to the default kitchen target. Pass 2 goes to
                                // m_SecondKitchenPrinter when that is set, or else to
                                // m_BarcodePrinter.
                                if (mobileSource == 0)
                                {// for online order the receipt is 0
                                    Form1.vAddLogRecord("vPrintingReceiptUseBeiYangIO :" + currentFileName);
                                    vPrintingReceiptUseBeiYangIO(currentFileName);
                                }
                                else
                                {// for mobile order the kitchen is 0
                                    if (m_iKetchenPrinterType == 0) // Regular Printer;
                                    {
                                        Form1.vAddLogRecord("vPrinting :" + currentFileName);
                                        vPrinting(currentFileName, m_BarcodePrinter);
                                    }
                                    else
                                    {
                                        Form1.vAddLogRecord("vPrintingOrderUseBeiYangNetIO:" + currentFileName);
                                        if (i == 1)
                                        {
                                            vPrintingReceiptUseBeiYangIO(currentFileName);
                                        }
                                        else if (i == 0)
                                        {
                                            vPrintingOrderUseBeiYangNetIO(currentFileName);
                                        }
                                        else
                                        {
                                            string strKitchenPrinter = m_BarcodePrinter;
                                            if (!string.IsNullOrEmpty(m_SecondKitchenPrinter))
                                            {
                                                strKitchenPrinter = m_SecondKitchenPrinter;
                                            }
                                            vPrintingOrderUseBeiYangNetIO(currentFileName, strKitchenPrinter, false);
                                        }
                                    }
                                }
								
                                // A 500 ms pause follows each printed pass.
                                Thread.Sleep(500);

                            }
                        }
                    }
                    else
                    {
                        // When the maker does not match, one receipt (format 0) is written to
                        // MobileOrder.txt. It prints on the named regular printer with the receipt
                        // font size, or through vPrinting with an empty name when no regular
                        // printer is named.
                        orderReceipt = strFormatMobileOrderReceiptString(m_currentMobileOI, 0, CustomerID, iNoOfItems, mobileSource, szSignLastDigit, szPaymentMethod,fTip,fTotalCost);
                        currentFileName = m_AppPath + "\\MobileOrder.txt";
                        StreamWriter sw = new StreamWriter(currentFileName, false);
                        sw.Write(orderReceipt);
                        sw.Close();
                        if (m_iPrinterType == 0 && m_PrinterName != "")
                        {
                            vPrintingUseReqularPrinterEx(currentFileName, m_PrinterName,m_fPrintFontSizeForReceipt);
                        }
                        else
                        {
                            vPrinting(currentFileName,"");
                        }
                    }

                    // The mobile order state is cleared after a successful add, ready for the next
                    // file.
                    m_currentMobileOI = null;
                    m_currentCustomerMobile = null;
                    alOrderMobile.Clear();

                    //move it to other folder
                    int iPos;
                    string dstPath;
                    iPos = strFileName.LastIndexOfAny(new char[] { '\\', '/' });
                    dstPath = "";
                    if (m_strProcessedFolder.EndsWith("\\"))
                    {
                        dstPath = m_strProcessedFolder + strFileName.Substring(iPos + 1);
                    }
                    else
                    {
                        dstPath = m_strProcessedFolder + "/" + strFileName.Substring(iPos + 1);
                    }
                    // Only source 0 keeps a copy in the processed folder; source 1 files are
                    // deleted outright.
                    if (mobileSource == 0)
                    {
                        File.Copy(strFileName, dstPath, true);
                    }
                    File.Delete(strFileName);
                }
            }
        }

        /// <summary>
        /// Loads the order file for the grid's current row into the current order, then sets the
        /// order type from column 6. It removes that row and moves the file to the processed
        /// folder. Loading is refused with a message when the processed view is selected or when
        /// alOrder still holds items. The ring-bell thread is stopped before the pending-order
        /// check, so it stays stopped even when that check refuses the load.
        /// </summary>
        public void vLoadOnlineOrder()
        {
            if (radioButtonProcessed.Checked)
            {
                FormMessageBox dlg = new FormMessageBox();
                dlg.m_bNoButton = true;
                dlg.m_strMsg = "Can't load processed order.";
                dlg.ShowDialog();
                return;
            }

            vKillRingBellThread();
            if (alOrder.Count > 0)
            {
                FormMessageBox dlg = new FormMessageBox();
                dlg.m_bNoButton = true;
                dlg.m_strMsg = "Can't load online order because pending order is not finished.";
                dlg.ShowDialog();
                return;
            }

            // Only the row of the current cell decides which file is loaded.
            int rowIndex = dataGridOnlineOrderList.CurrentCell.RowNumber;
            int cellIndex = dataGridOnlineOrderList.CurrentCell.ColumnNumber;

            string strFileName = "";
            // Column 0 of the row holds the file name, joined to m_strLookupFolder with "/" when
            // the folder does not end in a backslash.
            if (m_strLookupFolder.EndsWith("\\"))
            {
                strFileName = m_strLookupFolder + dataGridOnlineOrderList[rowIndex, 0].ToString();
            }
            else
            {
                strFileName = m_strLookupFolder + "/" + dataGridOnlineOrderList[rowIndex, 0].ToString();
            }

            // The tooltip text is read from the file and shown before vAddOnlineOrder loads it.
            string strOnlineOrderTT = strGetOnlineOrderTooltip(strFileName);
            textBoxOnlineOrder.Text = strOnlineOrderTT;

            vAddOnlineOrder(strFileName);

            // find order type:
            string strType = dataGridOnlineOrderList[rowIndex, 6].ToString(); // column 6 is OrderType

            // Column 6 holds the order type text, which iGetOrderType turns into the number passed
            // to vSetOrderType.
            int iOrderType = iGetOrderType(strType);
            vSetOrderType(iOrderType);

            // move file to processed folder:
            string dstPath = "";
            if (m_strProcessedFolder.EndsWith("\\"))
            {
                dstPath = m_strProcessedFolder + dataGridOnlineOrderList[rowIndex, 0].ToString();
            }
            else
            {
                dstPath = m_strProcessedFolder + "/" + dataGridOnlineOrderList[rowIndex, 0].ToString();
            }

            // The row is removed and the grid rebound before the file is moved; if the copy or
            // delete throws, the row is already gone from the grid.
            tblOnlineOrderListGrid.Rows.RemoveAt(rowIndex);
            dataGridOnlineOrderList.DataSource = tblOnlineOrderListGrid;
            dataGridOnlineOrderList.Update();

            // The copy overwrites any file of the same name in the processed folder before the
            // source is deleted.
            File.Copy(strFileName, dstPath, true);
            File.Delete(strFileName);
        }


        /// <summary>
        /// Sends one left click by passing the down and up flags together in a single mouse_event
        /// call. Without the move flag, Windows does not use the X and Y values, so the click lands
        /// wherever the cursor already is.
        /// </summary>
        public void DoMouseClick()
        {
            const uint mouse_eventf_leftdown = 0x02;
            const uint mouse_eventf_leftup = 0x04;

            //Call the imported function with the cursor's current position
            uint X = (uint)Cursor.Position.X;
            uint Y = (uint)Cursor.Position.Y;
            mouse_event(mouse_eventf_leftdown | mouse_eventf_leftup, X, Y, 0, 0);
        }
    }
}
