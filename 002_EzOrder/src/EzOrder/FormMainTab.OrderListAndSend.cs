/*
 * Shows the current and old orders, removes items from the current order, builds print headings
 * and sends the current order to its printers. BindOrderData and BindOldOrderData copy alOrder or
 * alOldOrder into grid tables and work out the taxable subtotal, tax and grand total. The two
 * remove methods rebuild alOrder through alOrderTemp, copy removed status-4 items into
 * alCancelOrder with status 3, and then rebind. vSendCurrentOrder settles the order type, saves or
 * rewrites the order record, writes order and receipt text files and routes them to a printer
 * path. It then changes item statuses and, when set to, clears the form through vResetForNewOrder.
 * All of these share the form's order lists, m_currentOI and the item-printing lists.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Linq;
using System.IO;
using System.Threading;
using System.Data;


using Microsoft.Win32;
using System.Xml.Serialization;
using Microsoft.Win32.SafeHandles;
using HidLibrary;
using System.Diagnostics.Eventing.Reader;
using System.Drawing.Drawing2D;

using System.Security.Cryptography;

using System.Diagnostics.Eventing;
using Microsoft.SqlServer.Server;
using System.IO.Ports;

using SWKeyLockLib;
using System.Management;

using Newtonsoft.Json;

namespace EzOrder
{
    public partial class FormMainTab : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens the keypad dialog with the clicked text box's text and writes the entry back only
        /// when the dialog returns OK, so a cancel leaves the text unchanged. The sender must be a
        /// TextBox; any other sender gives a null t and the first read of its text throws.
        /// </summary>
        private void HandleOrderNoteClickFromTouchList(object sender, EventArgs e)
        {         
            TextBox t = sender as TextBox;
            FormKeyPad entryKeyPad = new FormKeyPad();
            entryKeyPad.m_strEntry = t.Text;
            if (entryKeyPad.ShowDialog() == DialogResult.OK)
            {
                t.Text = entryKeyPad.m_strEntry;
            }
        }

        /// <summary>
        /// Saves a touch-list column's new width into one of five fields, matched by the header
        /// text in lower case, so "Qty" and "QTY" both land in m_iOrderTouchListCol3. A header with
        /// any other text is ignored and no width is kept.
        /// </summary>
        private void lv_ColumnHeaderChanged(object sender, ColumnHeaderChangedEventArgs e)
        {
            string strColumnV = e.ColumnHeader.Text;
            strColumnV = strColumnV.ToLower();
            if (strColumnV == "#")
            {
                m_iOrderTouchListCol1 = e.ColumnHeader.Width;
                return;
            }
            else if (strColumnV == "name")
            {
                m_iOrderTouchListCol2 = e.ColumnHeader.Width;
                return;
            }
            else if (strColumnV == "qty")
            {
                m_iOrderTouchListCol3 = e.ColumnHeader.Width;
                return;
            }
            else if (strColumnV == "price")
            {
                m_iOrderTouchListCol4 = e.ColumnHeader.Width;
                return;
            }
            else if (strColumnV == "comment")
            {
                m_iOrderTouchListCol5 = e.ColumnHeader.Width;
                return;
            }
        }
        /// <summary>
        /// An iOption of 0 binds alOldOrder, sorted first; any other value binds alOrder in its
        /// stored order. Each order becomes one grid row and one touch-list item, and its line
        /// price goes either to sNonTaxTotal or to subTotal. For example, taxable lines of 10.00, a
        /// non-taxable line of 2.00 and an sTaxRate of 0.05 give a tax of 0.50 and a grand total of
        /// 12.50.
        /// </summary>
        private void BindOrderData(int iOption)
        {
            vClearCurrentOrderListData();
            // Both image lists point to imageListOrder, so the small-icon and large-icon views of
            // listViewOrder use the same images.
            listViewOrder.SmallImageList = imageListOrder;
            listViewOrder.LargeImageList = imageListOrder;

            float subTotal = 0.0f;
            float sTaxVal = 0.0f;
            float grandTotal = 0.0f;
            float sNonTaxTotal = 0.0f;
            // idx holds the position of the last comma in the current item name and picks the
            // display name below; i numbers the grid rows from 1; iListIndex drives the
            // alternating touch-list colors.
            int idx = 0;
            int iListViewItemID = 0;
            int i = 0;
            string strItemName = "";
            string strItemOrderName = "";
            string strItemShortName = "";
            string symbolComma = ",";
            int iListIndex = 0;
            if (iOption == 0)
            {
                // Sorting is skipped for zero or one item. The sort reorders alOldOrder in place,
                // so every later reader of the list, BindOldOrderData included, sees the sorted
                // order.
                if (alOldOrder.Count > 1)
                {
                    alOldOrder.Sort(new OrderComparer());
                }

                foreach (Order o in alOldOrder)
                {
                    iListViewItemID = o.ItemID;
                    DataRow dr = tblCurrentOrderGrid.NewRow();
                    // Select starts unchecked on every bind. vRemoveItemsFromCurrentOrderGrid
                    // reads column 0 of each grid row to find the items the user has checked.
                    dr["Select"] = false;
                    dr["No"] = (i + 1);
                    dr["Item"] = o.strGetItemName();
                    dr["Qty"] = o.sGetItemQty();
                    // The Price column holds the line total and not the unit price: a unit price
                    // of 3.50 at quantity 2 shows 7.00.
                    dr["Price"] = o.sGetItemPrice() * o.sGetItemQty();
                    dr["Comment"] = o.strGetItemComment();

                    tblCurrentOrderGrid.Rows.Add(dr);
                    i++;
                    // Non-taxable items are kept out of the tax base. Only subTotal is multiplied
                    // by the tax rate after the loop, and sNonTaxTotal is added to the grand total
                    // untaxed.
                    if (GetItemNonTaxableInHashTbl(o.ItemID) == true)
                    {
                        sNonTaxTotal += o.sGetItemPrice() * o.sGetItemQty();
                    }
                    else
                    {
                        subTotal += o.sGetItemPrice() * o.sGetItemQty();
                    }


                    string strImageFilename = GetItemImageInHashTbl(iListViewItemID);
                    if (strImageFilename == null || strImageFilename == "")
                    {
                        strImageFilename = m_AppPath + NO_ITEM_IMAGE;

                    }
                    strItemName = o.strGetItemName();
                    // The part before the last comma is used as the order name; if there is no
                    // comma past position 0, strItemOrderName is left empty and option 1 shows the
                    // whole name. For "Soup,Tom" the order name is "Soup".
                    strItemOrderName = "";
                    idx = strItemName.LastIndexOf(symbolComma);
                    if (idx > 0)
                    {
                        strItemOrderName = strItemName.Substring(0, idx);
                    }
                    else
                    {
                        strItemShortName = strItemName.Substring(idx + 1);
                    }
                    strItemShortName = GetItemShortNameInHashTbl(iListViewItemID);
                    // m_iDisplayLanguageOption 0 shows only the short name looked up by item ID.
                    // Option 1 shows the part before the last comma, or the whole name when there
                    // is no comma past position 0. Any other value joins the order name and the
                    // short name. For "Soup,Tom" with short name "ST", the three options show
                    // "ST", "Soup" and "SoupST".
                    if ((m_iDisplayLanguageOption == 0))
                    {
                        strItemName = strItemShortName;
                    }
                    else if (m_iDisplayLanguageOption == 1)
                    {
                        strItemName = (idx > 0) ? strItemOrderName : strItemName;
                    }
                    else
                    {
                        strItemName = strItemOrderName + strItemShortName;
                    }

                    ListViewItem newItem = new ListViewItem();
                    // The touch-list text is the quantity, an "x", the display name, a colon and
                    // the comment. Two of "Soup" with the comment "hot" reads "2xSoup:hot", and an
                    // empty comment still leaves the trailing colon.
                    newItem.Text = o.sGetItemQty().ToString() + "x" + strItemName + ":" + o.strGetItemComment();
                    iListIndex++;
                    // The counter goes up before the test, so the first item (1) is blue, the
                    // second black, and the colors alternate from there.
                    if (iListIndex % 2 == 0)
                    {
                        newItem.ForeColor = Color.Black;

                    }
                    else
                    {
                        newItem.ForeColor = System.Drawing.Color.Blue;
                    }

                    listViewOrder.Items.Add(newItem);

                }

            }
            else
            {
                // Follows the same steps as the old-order branch, but over alOrder and without
                // sorting, so rows keep their insertion order. The row order here is what the
                // grid-based remove relies on to pair rows with alOrder items, and the two
                // branches need to stay matched.
                foreach (Order o in alOrder)
                {
                    iListViewItemID = o.ItemID;
                    DataRow dr = tblCurrentOrderGrid.NewRow();
                    dr["Select"] = false;
                    dr["No"] = (i + 1);
                    dr["Item"] = o.strGetItemName();
                    dr["Qty"] = o.sGetItemQty();
                    dr["Price"] = o.sGetItemPrice() * o.sGetItemQty();
                    dr["Comment"] = o.strGetItemComment();

                    tblCurrentOrderGrid.Rows.Add(dr);
                    i++;

                    if (GetItemNonTaxableInHashTbl(o.ItemID) == true)
                    {
                        sNonTaxTotal += o.sGetItemPrice() * o.sGetItemQty();
                    }
                    else
                    {
                        subTotal += o.sGetItemPrice() * o.sGetItemQty();
                    }

                    string strImageFilename = GetItemImageInHashTbl(iListViewItemID);
                    if (strImageFilename == null || strImageFilename == "")
                    {
                        strImageFilename = m_AppPath + NO_ITEM_IMAGE;

                    }
                    strItemName = o.strGetItemName();
                    strItemOrderName = "";
                    idx = strItemName.LastIndexOf(symbolComma);
                    if (idx > 0)
                    {
                        strItemOrderName = strItemName.Substring(0, idx);
                    }
                    else
                    {
                        strItemShortName = strItemName.Substring(idx + 1);
                    }
                    strItemShortName = GetItemShortNameInHashTbl(iListViewItemID);
                    if ((m_iDisplayLanguageOption == 0))
                    {
                        strItemName = strItemShortName;
                    }
                    else if (m_iDisplayLanguageOption == 1)
                    {
                        strItemName = (idx > 0) ? strItemOrderName : strItemName;
                    }
                    else
                    {
                        strItemName = strItemOrderName + strItemShortName;
                    }

                    ListViewItem newItem = new ListViewItem();
                    newItem.Text = o.sGetItemQty().ToString() + "x" + strItemName + ":" + o.strGetItemComment();
                    iListIndex++;
                    if (iListIndex % 2 == 0)
                    {
                        newItem.ForeColor = Color.Black;

                    }
                    else
                    {
                        newItem.ForeColor = System.Drawing.Color.Blue;
                    }

                    listViewOrder.Items.Add(newItem);

                }

            }

            // Tax is charged only on the taxable subtotal, with sTaxRate used as a fraction: 0.08
            // on 20.00 gives 1.60. The non-taxable total is then added untaxed to the grand total.
            sTaxVal = subTotal * sTaxRate;


            grandTotal = (sNonTaxTotal + subTotal + sTaxVal);

            // The order grid and its three labels are updated only when m_iShowOrderTab is 1. The
            // touch-list total and tax labels are updated on every bind. "{0:c}" formats with the
            // current culture's currency style.
            if (m_iShowOrderTab == 1)
            {
                dataGridCurrentOrder.DataSource = tblCurrentOrderGrid;
                labelSubtotalValue.Text = string.Format("{0:c}", subTotal);
                labelTaxValue.Text = string.Format("{0:c}", sTaxVal);
                labelTotalValue.Text = string.Format("{0:c}", grandTotal);
            }
            labelTouchListTotal.Text = string.Format("{0:c}", grandTotal);
            labelTouchListTax.Text = string.Format("{0:c}", sTaxVal);

            //we need refresh order touch list
            if (m_currentOI != null)
            {
                vAddToOrderTouchList(m_currentOI.iGetOrderOriginal());
            }
            else
            {
                vAddToOrderTouchList(iOption); //add to order touch list
            }

        }

        /// <summary>
        /// Rebuilds the order-detail grid from alOldOrder. Items with status 3 are shown as void
        /// and left out of every total. The discount display runs only when both discount inputs
        /// parse as numbers.
        /// </summary>
        public void BindOldOrderData(int iOption)
        {
            // Unbound first, or Mono's DataGrid writes its stale Void check state into the new row 0.
            dataGridOrderDetail.DataSource = null;
            vClearOrderDetailData();

            float subTotal = 0.0f;
            float sTaxVal = 0.0f;
            float grandTotal = 0.0f;
            float sNonTaxTotal = 0.0f;

            // Uses the same in-place sort of the shared alOldOrder as BindOrderData, so both views
            // list the old order's items in the same order.
            if (alOldOrder.Count > 1)
            {
                alOldOrder.Sort(new OrderComparer());
            }

            int i = 0;

            foreach (Order o in alOldOrder)
            {

                DataRow dr = tblOrderDetailGrid.NewRow();

                bool ItemStatusVoid = false;

                // Status 3 counts as void here. This matches the status given to the cancel copies
                // that the remove methods put into alCancelOrder.
                if (o.iGetItemStatus() == 3)
                {
                    ItemStatusVoid = true;
                }

                dr["Void"] = ItemStatusVoid;
                dr["No"] = (i + 1);
                dr["Item"] = o.strGetItemName();
                dr["Qty"] = o.sGetItemQty();
                dr["Price"] = o.sGetItemPrice() * o.sGetItemQty();
                dr["Comment"] = o.strGetItemComment();

                tblOrderDetailGrid.Rows.Add(dr);
                i++;

                // Voided rows still appear, with Void checked and their line price shown, but they
                // add nothing to the subtotal, the non-taxable total or the tax.
                if (ItemStatusVoid == false)
                {
                    if (GetItemNonTaxableInHashTbl(o.ItemID) == true)
                    {
                        sNonTaxTotal += o.sGetItemPrice() * o.sGetItemQty();
                    }
                    else
                    {
                        subTotal += o.sGetItemPrice() * o.sGetItemQty();
                    }
                }

            }

            // The table is bound again only after every row is in place, after being unbound at
            // the start of the method.
            dataGridOrderDetail.DataSource = tblOrderDetailGrid;

            sTaxVal = subTotal * sTaxRate;

            grandTotal = sNonTaxTotal + subTotal + sTaxVal;

            labelOldOrderSubtotal.Text = string.Format("{0:c}", subTotal);
            labelOldOrderTax.Text = string.Format("{0:c}", sTaxVal);
            labelOldOrderTotal.Text = string.Format("{0:c}", grandTotal);

            float sDiscount = 0.0f;
            float sAmountOff = 0.0f;

            // If the discount or amount-off text is not a number, the discount is not displayed.
            if (float.TryParse(comboBoxDiscount.Text, out sDiscount) &&
                float.TryParse(textBoxAmountOff.Text, out sAmountOff))
            {
                // Receives the grand total before any discount, together with the parsed discount
                // and amount-off values.
                vDisplayOrderDiscount(grandTotal, sDiscount, sAmountOff);
            }

        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            vRemoveItemsFromCurrentOrderGrid();
        }
        /// <summary>
        /// Row i of dataGridCurrentOrder is paired with item i of alOrder. The pairing holds
        /// because BindOrderData(1) adds rows in alOrder order. A checked item with status 0 is
        /// dropped. A checked item with status 4 is dropped, and a copy of it with status 3 goes
        /// into alCancelOrder. Checked items with any other status, and all unchecked items, are
        /// kept in alOrderTemp.
        /// </summary>
        private void vRemoveItemsFromCurrentOrderGrid()
        {
            string s = "false";

            int i = 0;
            if (alOrderTemp.Count > 0)
            {
                alOrderTemp.Clear();
            }
            int j = 0;
            foreach (Order o in alOrder)
            {
                // The DataGrid indexer takes the row first and the column second, and column 0 is
                // the bool Select column. Its text "True" or "False" is upper-cased so the compare
                // does not depend on case.
                s = dataGridCurrentOrder[i, 0].ToString();
                i++;
                s = s.ToUpper();
                if (s == "TRUE")
                {
                    // Only statuses 0 and 4 can be removed; items in any other status stay in the
                    // order even when checked.
                    if (o.iGetItemStatus() == 0 || o.iGetItemStatus() == 4)
                    {
                        Order order = null;
                        if (o.iGetItemStatus() == 4)
                        {
                            // The cancel copy keeps the item's ID, name, price, quantity, comment,
                            // category and short name, takes status 3, and gets its ordering
                            // number from the hash table. Inserting at Count appends it to the end
                            // of alCancelOrder.
                            order = new Order(o.iGetItemID(), o.strGetItemName(), o.sGetItemPrice(), o.sGetItemQty(),
                                                                           o.strGetItemComment(), o.iGetItemCategoryID(), 3, o.strGetItemShortName(), GetItemOrderingNumInHashTbl(o.iGetItemID()));
                            int iNum = alCancelOrder.Count;
                            alCancelOrder.Insert(iNum, order);
                        }

                        // continue skips the insert into alOrderTemp, which is what drops the item
                        // from the rebuilt order.
                        continue;
                    }
                }

                alOrderTemp.Insert(j, o);
                j++;
            }
            // alOrder is cleared and refilled rather than replaced, so any other holder of the
            // same list object also sees the result.
            if (alOrder.Count > 0)
            {
                alOrder.Clear();
            }
            i = 0;
            foreach (Order o in alOrderTemp)
            {
                alOrder.Insert(i, o);
                i++;

            }
            // Rebinding with 1 shows the reduced alOrder and numbers its grid rows again from 1.
            BindOrderData(1);
        }

        /// <summary>
        /// Works like the grid version, but picks the item by its zero-based position iID in
        /// alOrder, so at most one item is removed. For example, an iID of 2 targets the third
        /// item. An iID outside the list removes nothing, but the list is still rebuilt and
        /// rebound.
        /// </summary>
        private void vRemoveItemsFromCurrentOrderList(int iID)
        {          
            int i = 0;
            if (alOrderTemp.Count > 0)
            {
                alOrderTemp.Clear();
            }
            int j = 0;            
            foreach (Order o in alOrder)
            {           
                bool bIsSelected = (iID == i);
                i++;
                if (bIsSelected)
                {
                    if (o.iGetItemStatus() == 0 || o.iGetItemStatus() == 4)
                    {
                        Order order = null;
                        if (o.iGetItemStatus() == 4)
                        {
                            order = new Order(o.iGetItemID(), o.strGetItemName(), o.sGetItemPrice(), o.sGetItemQty(),
                                                                           o.strGetItemComment(), o.iGetItemCategoryID(), 3, o.strGetItemShortName(), GetItemOrderingNumInHashTbl(o.iGetItemID()));
                            int iNum = alCancelOrder.Count;
                            alCancelOrder.Insert(iNum, order);
                        }

                        continue;
                    }
                }

                alOrderTemp.Insert(j, o);
                j++;
               
            }
            if (alOrder.Count > 0)
            {
                alOrder.Clear();
            }
            i = 0;
            foreach (Order o in alOrderTemp)
            {
                alOrder.Insert(i, o);
                i++;

            }
            BindOrderData(1);
        }

        /// <summary>
        /// Builds a five-line company block joined with CRLF, with "Tel:" and "Web:" prefixes.
        /// vRunItemPrinters puts it above mobile-order receipts.
        /// </summary>
        public string strGetCompanyHeading()
        {
            string HeadStr = "";

            HeadStr = m_companyName + "\r\n" + m_companyAddress + "\r\n" + m_companyCity + " " + m_companyZipCode + "\r\n" +
            "Tel:" + m_companyPhone + "\r\n" + "Web:" + m_companyWebSite + "\r\n";
            return HeadStr;
        }

        //bUseClockTime: use current time other than order creating time
        private string strGetPrintHeading(bool bTimeOnly, bool isCurrentOrder/*printing current order or old order*/,
            bool bUseClockTime, bool bIsMobileOrder, bool bIsModifyModer/*printing modify order*/)
        {

            string HeadStr = "";

            // With bTimeOnly true the company block is left out, so the heading starts with the
            // time. The send path uses this for order slips and passes false for receipts.
            if (bTimeOnly == false)
            {
                HeadStr = m_companyName + "\r\n" + m_companyAddress + "\r\n" + m_companyCity + " " + m_companyZipCode + "\r\n" +
                "Tel:" + m_companyPhone + "\r\n" + "Web:" + m_companyWebSite + "\r\n";
            }


            // The single | on two bools gives the same result as ||. Current orders, or callers
            // that force clock time, get the present time. Otherwise the old order's stored time
            // string is used when m_OldOI is set, and when it is not, the time line is left empty
            // but still ends with a line break.
            if (bUseClockTime | isCurrentOrder)
            {
                HeadStr += "Date/Time:" + System.DateTime.Now.ToString();

            }
            else if (null != m_OldOI)
            {
                HeadStr += m_OldOI.strGetOrderDateTime();
            }
            HeadStr += "\r\n";


            // When m_iLicenseType is 0, only a blank line follows the time. Any other license type
            // adds an "Order For" line.
            if (Form1.m_iLicenseType != 0)
            {
                // A modify print with m_ModifyOrderOI set takes priority over every other case and
                // marks the line "-RE-SEND".
                if (bIsModifyModer && null != m_ModifyOrderOI)
                {
                    string strtable = "";
                    strtable = m_ModifyOrderOI.strGetServiceTable();
                    HeadStr += "Order For:>>>" + strtable + "-RE-SEND";
                    HeadStr += "\r\n";
                }
                else
                {
                    // iType starts from iGetOrderType and is then taken from one order object: the
                    // reloaded order when the order is not a mobile one, the mobile order, the old
                    // order when the order is not current, or else m_currentOI. m_currentOI and
                    // m_currentMobileOI are read here without a null check, so whichever one the
                    // chosen branch uses must be set.
                    int iType = iGetOrderType();

                    if ((bIsOrderStatusReload() && bIsMobileOrder == false))
                    {
                        iType = m_currentOI.iGetOrderType();
                    }
                    else if (bIsMobileOrder)
                    {
                        iType = m_currentMobileOI.iGetOrderType();
                    }
                    else if (isCurrentOrder == false && null != m_OldOI)
                    {
                        iType = m_OldOI.iGetOrderType();
                    }
                    else
                    {
                        iType = m_currentOI.iGetOrderType();

                    }


                    // Current orders of type 0, 1 or 2 get a delivery, pickup or takeout label,
                    // then the service table on its own line. Types above 2 go on to the dine-in
                    // style branches below.
                    if (isCurrentOrder && iType <= 2)
                    {


                        HeadStr += "\r\n";

                        if (iType == 0)
                        {

                            HeadStr += "Order For:>>Delivery" + m_OrderForDevliveyLabel;

                        }
                        else if (iType == 1)
                        {
                            HeadStr += "Order For:>>Pickup" + m_OrderForToGoLabel;

                        }
                        else if (iType == 2)
                        {
                            HeadStr += "Order For:>>Takeout" + m_OrderForToGoLabel;

                        }
                        HeadStr += "\r\n";
                        if (bIsMobileOrder)
                        {
                            HeadStr += m_currentMobileOI.strGetServiceTable();
                        }
                        else
                        {
                            HeadStr += m_currentOI.strGetServiceTable();
                        }
                        HeadStr += "\r\n";
                    }

                    else if (bIsMobileOrder)
                    {
                        // A mobile order of type 3 or higher gets a table line only when item
                        // printers are in use; otherwise nothing is added beyond the final line
                        // break.
                        if (m_bUseItemPrinter == true)
                        {
                            HeadStr += "Order For:>>" + m_currentMobileOI.strGetServiceTable() + ":" + m_OrderForDineInLabel;
                            HeadStr += "\r\n";
                        }



                    }
                    else if (isCurrentOrder && null != m_currentOI)
                    {
                        // A reloaded current order reaching this branch is marked "-RE-SEND", with
                        // its type label standing in for the service table when the table is
                        // empty. m_ModifyOrderOI is dereferenced here, so it must be set whenever
                        // a reload reaches this point.
                        if (bIsOrderStatusReload() == true)
                        {
                            string strModifyStr = "";
                            string strtable = m_ModifyOrderOI.strGetServiceTable();
                            if (m_currentOI.strGetServiceTable() == "")
                            {
                                if (iType == 0)
                                {
                                    strModifyStr = "Order For:>>Delivery" + m_OrderForDevliveyLabel;

                                }
                                else if (iType == 1)
                                {
                                    strModifyStr = "Order For:>>Pickup" + m_OrderForToGoLabel;

                                }
                                else if (iType == 2)
                                {
                                    strModifyStr = "Order For:>>Takeout" + m_OrderForToGoLabel;

                                }
                            }
                            else
                            {
                                strModifyStr = m_currentOI.strGetServiceTable();
                            }
                            HeadStr += "Order For:>>" + strModifyStr + "-RE-SEND";

                        }
                        else
                        {
                            HeadStr += "Order For:>>" + m_currentOI.strGetServiceTable() + ":" + m_OrderForDineInLabel;

                        }


                    }
                    else if (isCurrentOrder == false && null != m_OldOI)
                    {
                        HeadStr += "Order For:>>" + m_OldOI.strGetServiceTable();
                    }
                    else
                    {
                        // The "?" marks a heading for which no order object matches.
                        HeadStr += "Order For:>>?";
                    }
                    HeadStr += "\r\n";
                }

            }
            else
            {
                HeadStr += "\r\n";
            }


            return HeadStr;
        }

        /// <summary>
        /// Settles the order type and the payment fields, saves a new order or rewrites a reloaded
        /// order's details, and updates the table layout and the customer's last order. It then
        /// prints when asked, changes item statuses, disables the send controls and, with auto
        /// reset on, clears the form. Only a false return from bCheckAddCustomerInfo leaves the
        /// method early.
        /// </summary>
        private void vSendCurrentOrder()
        {
            Form1.vAddLogRecord("vSendCurrentOrder");

            float sDiscount = 0.0f;
            float sAmountOff = 0.0f;
            bool bPaid = false;

            // These defaults stay in place whenever the branches below do not supply values: no
            // discount, no amount off, unpaid, iPayBy 4 and an empty table number. All three
            // customer-source branches keep them.
            int iPayBy = 4;
            int iType = this.iGetOrderType();

            string strTableNum = "";

            bool bIsDeli = false;

            bool bCheckInfoDone = false;

            /************************FromWeb,ignore Order Dialog****************************/
            if (null != m_currentCustomer && m_currentCustomer.iGetCustomerFrom() == 1)
            {
                iType = 3;

            }
            else if (null != m_currentCustomer && m_currentCustomer.iGetCustomerFrom() == 2)
            {
                bCheckInfoDone = true;

                if (iType == 0)
                {
                    bIsDeli = true;
                }
                if ((iType == 0 && m_iAutoAddDeliveryFee == 1) || (iType == 0 && m_iOnlineAlwaysAddDeliveryFee == 1))
                {
                    vAutoAddDeliveryChargeItem(m_iDeliveryFeeItemID);

                }
                // The customer-info checkbox is ticked for online customers unless their login
                // type contains "expresscheckout" in any letter case. The checkbox later decides
                // whether the customer's last order is updated and whether customer info is
                // printed.
                if (m_currentCustomer.GetCustomerLoginType().ToLower().Contains("expresscheckout") == false)
                {
                    checkBoxAddCustinfo.Checked = true;
                }
                else
                {
                    checkBoxAddCustinfo.Checked = false;
                }

            }
            else if (null != m_currentCustomer && m_currentCustomer.iGetCustomerFrom() == 0)
            {
                if (m_iAutoAddDeliveryFee == 1)
                {
                    vAutoAddDeliveryChargeItem(m_iDeliveryFeeItemID);

                }
                iType = 0;
            }
            else
            {
                if (null == m_currentOI)
                {

                    // bCheckAddCustomerInfo fills in the type, discount, amount off, paid flag,
                    // pay-by and table number through ref. A false return aborts the send before
                    // anything is saved or printed.
                    if (bCheckAddCustomerInfo(ref iType, ref sDiscount, ref sAmountOff, ref bPaid, ref iPayBy, ref strTableNum) == false)
                    {
                        return;
                    }
                }
                else
                {
                    iType = m_currentOI.iGetOrderType();
                    sDiscount = m_currentOI.sGetDiscount();
                    sAmountOff = m_currentOI.sGetAmountOff();
                    bPaid = m_currentOI.bGetPaid();
                    iPayBy = m_currentOI.iGetPayBy();
                }
                // Type 4 is turned into type 0 after the optional delivery fee item is added, so
                // later steps on this path never see type 4.
                if (iType == 4)
                {
                    if (m_iAutoAddDeliveryFee == 1)
                    {
                        vAutoAddDeliveryChargeItem(m_iDeliveryFeeItemID);

                    }
                    iType = 0;
                }
            }


            #region"Define"
            bool bDone = false;

            string strOrderFilePath = "";
            string strReceiptFilePath = "";

            string strDineInCustomerInfo = "";
            #endregion

            #region //Save Order record
            // A new order is inserted with the settled values. A reloaded order has its old detail
            // rows deleted, and vUpdateCurrentOrder runs only when that delete succeeds, but bDone
            // is set true either way. Any other status skips saving and carries on as done.
            if (bIsOrderStatusNew())
            {
                bDone = bAddOrderRecord(sDiscount, sAmountOff, bPaid, iPayBy, strTableNum);
            }
            else if (bIsOrderStatusReload())
            {
                int iAddOrderID = System.Convert.ToInt32(m_currentOI.strGetOrderID());


                if (bDeleteOrderDetails(iAddOrderID))
                {
                    vUpdateCurrentOrder();
                }
                bDone = true;
            }
            else
            {
                bDone = true;
            }

            // m_currentOI is read here, so it must be set once saving is done. Type-3 orders push
            // the order ID and total to the table layout for their service table.
            if (bDone && m_currentOI.iGetOrderType() == 3)
            {
                //Table Layout
                vUpdateTableLayoutPrice(m_currentOI.strGetServiceTable(), m_currentOI.strGetOrderID(), m_currentOI.sGetTotal());

            }
            #endregion

            //Add Customer Info
            if (bDone)
            {
                if (checkBoxAddCustinfo.Checked == true)
                {
                    int iCustomerID = 0;
                    // The stored customer ID must be numeric text, since int.Parse throws on
                    // anything else. An empty ID skips the whole customer update.
                    if (m_currentOI.strGetCustomerID() != "")
                    {
                        iCustomerID = int.Parse(m_currentOI.strGetCustomerID());
                        Form1.vAddLogRecord("bUpdateCustomerLastOrderID:CustID=" + iCustomerID.ToString() + "orderID=" + m_currentOI.strGetOrderID().ToString());
                        bUpdateCustomerLastOrderID(iCustomerID, m_currentOI.strGetOrderID(), false);
                        // Promotion history is changed only for a new order, so sending a reloaded
                        // order again does not count it twice.
                        if (m_bPromptionOn && bIsOrderStatusNew())
                        {
                            vModifyCustomerHistoryOrder(1, iCustomerID, m_currentOI.sGetTotal());//Modify Customer History Order for promotion
                        }

                        // The last phone number is remembered from the phone box for delivery
                        // orders. For pickup orders it comes from the order-for box only when that
                        // text is exactly ten characters long.
                        if (iType < 2)
                        {
                            if (iType == 0)
                            {
                                m_strLastOrderPhoneNum = textBoxPhoneNo.Text;
                            }
                            else if (comboBoxOrderFor.Text.Length == 10)
                            {
                                m_strLastOrderPhoneNum = comboBoxOrderFor.Text;
                            }
                        }
                    }
                }
            }

            // The print prompt appears only for types 0 to 2 when printing is unticked. Answering
            // Yes ticks the checkbox, which the print step reads right after.
            if (bDone && iType <= 2 && this.checkBoxPrintSendingOrder.Checked == false)
            {

                FormMessageBox dlgMsgBox = new FormMessageBox();
                dlgMsgBox.m_bNoButton = false;
                dlgMsgBox.m_bShowEditBox = false;
                dlgMsgBox.m_strMsg = "Dou you want to print out this order?";

                if (dlgMsgBox.ShowDialog() == DialogResult.Yes)
                {
                    checkBoxPrintSendingOrder.Checked = true;
                }
            }

            #region "Print Order"

            strOrderFilePath = "";
            strReceiptFilePath = "";
            strDineInCustomerInfo = "";

            if (bDone && this.checkBoxPrintSendingOrder.Checked == true)
            {

                // The order slip heading has no company block and the receipt heading has it. Both
                // headings use the current time.
                string OrderHeadStr = strGetPrintHeading(true, true, false, false, false); //order and new time have been set when bAddCustomerInfo
                string ReceiptHeadStr = strGetPrintHeading(false, true, false, false, false);
                string PrintOrderStr = "";
                string ReceiptStr = "";

                // m_iOrderPrintingFormatType 0 uses the order layout for the kitchen slip. Any
                // other value uses the receipt-style formatter with arguments 1 and false.
                if (m_iOrderPrintingFormatType == 0)
                {
                    PrintOrderStr = strFormatOrderString(null, true);
                }
                else
                {
                    PrintOrderStr = strFormatReceiptStringEx(null, true, 1, false);
                }
                ReceiptStr = strFormatReceiptString(null, true);

                // Online customers (source 2) get their info from the customer object, titled as
                // delivery or pickup. With no loaded order the info comes from the form's text
                // boxes. A loaded order uses the stored customer's address when it has a customer
                // ID, and otherwise no info.
                if (null != m_currentCustomer && m_currentCustomer.iGetCustomerFrom() == 2)
                {
                    string strInfoTitle = "";
                    if (bIsDeli)
                    {
                        strInfoTitle = "Online Delivery Customer Info:";
                    }
                    else
                    {
                        strInfoTitle = "Online Pickup Customer Info:";
                    }


                    strDineInCustomerInfo = strInfoTitle + "\r\nPh  :" + m_currentCustomer.GetPhone() + "\r\nAdd1:" +
                    m_currentCustomer.GetAddress1() + "\r\nAdd2:" + m_currentCustomer.GetAddress2() +
                   "\r\nZip :" + m_currentCustomer.GetCity() + "," + m_currentCustomer.GetZipCode() + "\r\n\r\n";

                }
                else if (null == m_currentOI)
                {
                    strDineInCustomerInfo = "Ph  :" + textBoxPhoneNo.Text + "\r\nAdd1:" +
                    textBoxAddress1.Text + "\r\nAdd2:" + textBoxAddress2.Text +
                     "\r\nZip :" + textBoxCity.Text + "\r\n" + textBoxPostalCode.Text + "\r\n\r\n";
                }
                else
                {
                    string strCust = m_currentOI.strGetCustomerID();
                    if (string.IsNullOrEmpty(strCust) == false)
                    {
                        strDineInCustomerInfo = strGetCustomerAddress(strCust);

                    }
                }
                // A single printer gets two files, an order slip and a receipt. With item printers
                // in use, the order is split by vFormatOrderStringForDifferentItemPrinter and
                // printed by vRunItemPrinters instead.
                if (m_bUseItemPrinter == false)
                {

                    // Customer info goes into both texts only when the checkbox is ticked; the
                    // heading is always added.
                    if (checkBoxAddCustinfo.Checked == true)
                    {
                        PrintOrderStr = OrderHeadStr + strDineInCustomerInfo + PrintOrderStr;
                        ReceiptStr = ReceiptHeadStr + strDineInCustomerInfo + ReceiptStr;
                    }
                    else
                    {
                        PrintOrderStr = OrderHeadStr + PrintOrderStr;
                        ReceiptStr = ReceiptHeadStr + ReceiptStr;
                    }
                    // A non-empty order note from the touch list is added to both texts, framed by
                    // line breaks.
                    if (strGetOrderNoteFromOrderTochList() != "")
                    {
                        PrintOrderStr = PrintOrderStr + "\r\n" + strGetOrderNoteFromOrderTochList() + "\r\n";
                    }
                    if (strGetOrderNoteFromOrderTochList() != "")
                    {
                        ReceiptStr = ReceiptStr + "\r\n" + strGetOrderNoteFromOrderTochList() + "\r\n";
                    }


                    // An online customer's order comment is cut to its first 20 characters and
                    // added with no line break. A 25-character comment prints only its first 20.
                    if (null != m_currentCustomer && m_currentCustomer.iGetCustomerFrom() == 2 &&
                        m_currentCustomer.strGetOrderComment() != "")
                    {
                        string strLable = "";
                        if (m_currentCustomer.strGetOrderComment().Length > 20)
                        {
                            PrintOrderStr += m_currentCustomer.strGetOrderComment().Substring(0, 20);
                            ReceiptStr += m_currentCustomer.strGetOrderComment().Substring(0, 20);

                        }
                        else
                        {
                            PrintOrderStr += m_currentCustomer.strGetOrderComment();
                            ReceiptStr += m_currentCustomer.strGetOrderComment();
                        }


                    }

                    // m_iComputerType 0 writes into the debug log folder and any other value
                    // writes under the app path. The second argument of StreamWriter is false, so
                    // each send overwrites the previous file.
                    if (m_iComputerType == 0)
                    {
                        strOrderFilePath = Form1.GetDebugLogFolder() + "\\Order.txt";
                    }
                    else
                    {
                        strOrderFilePath = m_AppPath + "\\Order.txt";
                    }
                    StreamWriter sw_Order = new StreamWriter(strOrderFilePath, false);
                    sw_Order.Write(PrintOrderStr);
                    sw_Order.Close();

                    if (m_iComputerType == 0)
                    {
                        strReceiptFilePath = Form1.GetDebugLogFolder() + "\\Receipt.txt";
                    }
                    else
                    {
                        strReceiptFilePath = m_AppPath + "\\Receipt.txt";
                    }

                    StreamWriter sw_Receipt = new StreamWriter(strReceiptFilePath, false);
                    sw_Receipt.Write(ReceiptStr);
                    sw_Receipt.Close();
                    // With send-together on and the printer maker setting matched, the order file
                    // goes to the receipt printing routine. A kitchen printer type of 0 uses the
                    // color or the regular printer. Any other type uses the network printer, after
                    // first printing the receipt file when mobile support is on.
                    if (m_iPrintReceiptSendOrderTogether == 1 && string.IsNullOrEmpty(m_strPrinterMaker) == false &&
                        m_strPrinterMaker.ToLower() == "beiyang")
                    {
                        vPrintingReceiptUseBeiYangIO(strOrderFilePath);

                    }

                    else if (m_iKetchenPrinterType == 0)
                    {
                        
                        if (m_iColorPrintOption == 1)
                        {
                            vPrintingOrderUseStarIO(strOrderFilePath);
                        }
                        else
                        {
                            vPrintingUseReqularPrinterEx(strOrderFilePath, m_BarcodePrinter, m_fPrintFontSize);
                        }
                    }
                    else
                    {
                        Form1.vAddLogRecord("Send Order Using network printer:" + strOrderFilePath);
                        if (m_bMobileSupport)
                        {
                            vPrintingReceiptUseBeiYangIO(strReceiptFilePath);

                        }
                        //support two copies kitchen print
                        int iPrinterNum = 1;
                        // Two kitchen copies are printed only when both mobile support and the
                        // third-copy option are on; otherwise one copy is printed.
                        if (m_bMobileSupport && m_bMobileOrderThirdCopy)
                        {
                            iPrinterNum = 2;
                        }
                        else
                        {
                            iPrinterNum = 1;
                        }
                        for (int i = 0; i < iPrinterNum; i++)
                        {
                            vPrintingOrderUseBeiYangNetIO(strOrderFilePath);
                        }



                    }

                }
                else
                {
                    vFormatOrderStringForDifferentItemPrinter(null, true);
                    vRunItemPrinters(false, strDineInCustomerInfo, 0, 0);

                }


            }
            #endregion

            // Items in status 0 and 4 are passed to vChangeOrderItemStatus with 1. These calls run
            // whether or not saving or printing happened above.
            vChangeOrderItemStatus(0, 1);
            vChangeOrderItemStatus(4, 1);
            buttonPrintOrder.Enabled = false;
            // The touch panel's children are addressed by position, so changing the panel's child
            // order changes which buttons are disabled here and re-enabled in vResetForNewOrder.
            if (this.OrderTouchPanel3.Controls[2] != null)
            {
                this.OrderTouchPanel3.Controls[2].Enabled = false;
            }
            if (this.OrderTouchPanel3.Controls[3] != null)
            {
                this.OrderTouchPanel3.Controls[3].Enabled = false;
            }

            // With auto reset on, the order file is printed again through vPrinting only when
            // orders and receipts are not sent together, a file was written and mobile support is
            // off. The form is then reset in mode 1, without a prompt.
            if (m_iAutoResetAfterSend == 1)
            {
                if (m_iPrintReceiptSendOrderTogether == 0 && strOrderFilePath != "" && m_bMobileSupport==false)
                {
                    vPrinting(strOrderFilePath,"");
                }
                vResetForNewOrder(1); //Clear Order from GUI if required
            }

        }

        /// <summary>
        /// Each entry of alItemPrintingList is a string array holding a file name, a printer index,
        /// the text and a print status; entries with status 0 are skipped. The printer index
        /// selects an entry of alItemPrinterSettingList: type, address, a receipt flag, copies, COM
        /// number and serial settings. The two arrays must hold at least four and six elements. The
        /// list is cleared at the end, so each run prints a batch only once.
        /// </summary>
        private void vRunItemPrinters(bool bMoileOrder, string strCustInfo, int Adult, int Kid)
        {
            Form1.vAddLogRecord("vRunItemPrinters now...");
            int iCount = alItemPrintingList.Count;

            for (int i = 0; i < iCount; i++)
            {
                string[] tmpSPrinterInfo = new string[3];
                tmpSPrinterInfo = (string[])alItemPrintingList[i];
                string tmpfileName = tmpSPrinterInfo[0];
                string tmpPrinterID = tmpSPrinterInfo[1];
                string tmpOrderInfo = tmpSPrinterInfo[2];
                string tmpPrintStatus = tmpSPrinterInfo[3];
                if (int.Parse(tmpPrintStatus) != 0)
                {
                    string[] tmpSPrinterSetting = new string[3];
                    int sindex = int.Parse(tmpPrinterID);
                    tmpSPrinterSetting = (string[])alItemPrinterSettingList[sindex];
                    string tmpPrinterType = tmpSPrinterSetting[0];
                    string tmpAddress = tmpSPrinterSetting[1];
                    string tmpAdduckey = tmpSPrinterSetting[2];
                    string tmpCopies = tmpSPrinterSetting[3];
                    string tmpComName = tmpSPrinterSetting[4];
                    string tmpBaudRate = tmpSPrinterSetting[5];

                    string tmpPrintHeader = "";
                    string tmpPrintOrder = "";

                    bool bIsReceipt = false;
                    int iCopies = 1;

                    // Copies default to 1 when the setting is empty; a non-empty value must parse
                    // as an integer.
                    if (string.IsNullOrEmpty(tmpCopies) == false)
                    {
                        iCopies = int.Parse(tmpCopies);
                    }
                    // A receipt flag of "1" replaces the entry's text with a full receipt: a
                    // company block plus the mobile receipt for mobile orders, or a heading, the
                    // customer info and the receipt for other orders.
                    if (tmpAdduckey == "1")
                    {
                        if (bMoileOrder)
                        {
                            tmpPrintOrder = strFormatMobileOrderReceiptString(m_currentMobileOI, 0,
                            Adult, Kid, 1, "", "", 0f, 0f);
                            tmpOrderInfo = strGetCompanyHeading() + tmpPrintOrder;
                        }
                        else
                        {
                            tmpPrintHeader = strGetPrintHeading(false, true, false, bMoileOrder, false);
                            tmpPrintOrder = strFormatReceiptString(null, true);
                            tmpOrderInfo = tmpPrintHeader + strCustInfo + tmpPrintOrder;
                        }
                        bIsReceipt = true;
                    }
                    // The text is written under the app path with the entry's file name and
                    // overwrites any earlier file of that name.
                    string filePath = m_AppPath + "\\" + tmpfileName;

                    StreamWriter sw1 = new StreamWriter(filePath, false);
                    sw1.Write(tmpOrderInfo);
                    sw1.Close();


                    // Printer type "0" opens a driver port by address and type "2" opens a serial
                    // port. Any other type prints each copy over the network to the address.
                    if (tmpPrinterType == "0")
                    {
                        if (BeiYangPOS.bOpenWindowDriverPort(tmpAddress))
                        {
                            for (int j = 0; j < iCopies; j++)
                            {
                                BeiYangPOS.PrintReceiptInStandardMode80(filePath, bIsReceipt);
                            }
                        }

                        // The port is closed whenever it is open, whether or not printing took
                        // place, so the next printer in the loop can open its own port.
                        if (BeiYangPOS.bIsPortOpen())
                        {
                            BeiYangPOS.bCloseComPort();
                        }
                    }
                    else if (tmpPrinterType == "2")
                    {
                        //we should open printer first
                        string strComName = "COM" + tmpComName.ToString();
                        BeiYangPOS.vSetComPort(strComName);
                        // The serial setting must hold at least five comma-separated integers,
                        // which are passed to bOpenComPortEx in order; fewer fields or non-numeric
                        // text throws.
                        string[] strTemp = tmpBaudRate.Split(',');

                        if (BeiYangPOS.bOpenComPortEx(int.Parse(strTemp[0]), int.Parse(strTemp[1]), int.Parse(strTemp[2]), int.Parse(strTemp[3]), int.Parse(strTemp[4])))
                        {
                            for (int j = 0; j < iCopies; j++)
                            {
                                BeiYangPOS.PrintReceiptInStandardMode80(filePath, bIsReceipt);
                            }
                        }

                        if (BeiYangPOS.bIsPortOpen())
                        {
                            BeiYangPOS.bCloseComPort();
                        }
                    }
                    else
                    {
                        for (int j = 0; j < iCopies; j++)
                        {
                            vPrintingOrderUseBeiYangNetIO(filePath, tmpAddress, bIsReceipt);
                        }

                    }
                    // A 100 ms pause separates one printer from the next.
                    Thread.Sleep(100);
                }
            }
            alItemPrintingList.Clear();

        }
        private void buttonPrintOrder_Click(object sender, EventArgs e)
        {
            vSendCurrentOrder();
        }

        /// <summary>
        /// Mode 0 asks for confirmation when alOrder holds new items and returns on No with nothing
        /// changed. Any other mode clears without asking. After that the cancel list, the customer,
        /// the inputs and m_currentOI are cleared, the print checkbox follows m_iPrintOrderOnReset,
        /// and the send controls are enabled again.
        /// </summary>
        private void vResetForNewOrder(int iResetMode)
        {
            DateTime timeNow;
            if (iResetMode == 0)
            {
                if (alOrder.Count > 0)
                {
                    if (bOrderHasNewItem())
                    {
                        DialogResult rtn = MessageBox.Show("Are you sure to reset un-sending order?", "Order Placement",
                               MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                        if (rtn == DialogResult.No)
                        {
                            return;
                        }

                    }
                    
                    alOrder.Clear();
                }
            }
            else
            {
                alOrder.Clear();
            }

            if (alCancelOrder.Count > 0)
            {
                alCancelOrder.Clear();
            }
            m_currentCustomer = null;
            // alOrder is empty by now, so this bind shows an empty grid and zero totals.
            // m_currentOI is still set during this call, so the touch-list refresh uses the loaded
            // order's iGetOrderOriginal value.
            BindOrderData(1);
            checkBoxAddCustinfo.Checked = true;
            labelIDvalue.Text = "";
            textBoxPhoneNo.Text = "";
            comboBoxOrderFor.Text = "";
            m_strTempOrderFor = "";

            if (m_iPrintOrderOnReset == 1)
            {
                checkBoxPrintSendingOrder.Checked = true;
            }
            else
            {
                checkBoxPrintSendingOrder.Checked = false;
            }

            buttonPrintOrder.Enabled = true;
            m_currentOI = null;
            buttonPrintReceipt.Enabled = true;
            if (this.OrderTouchPanel3.Controls[2] != null)
            {
                this.OrderTouchPanel3.Controls[2].Enabled = true;
            }
            if (this.OrderTouchPanel3.Controls[3] != null)
            {
                this.OrderTouchPanel3.Controls[3].Enabled = true;
            }
            if (this.OrderTouchPanel3.Controls[4] != null)
            {
                this.OrderTouchPanel3.Controls[4].Enabled = true;
            }
            if (this.OrderTouchPanel3.Controls[6] != null)
            {
                this.OrderTouchPanel3.Controls[6].Enabled = true;
            }
            if (this.OrderTouchPanel3.Controls[7] != null)
            {
                this.OrderTouchPanel3.Controls[7].Enabled = true;
            }

            timeNow = System.DateTime.Now;
            // m_PreSetOrderType -1 clears any preset order type for the next order.
            m_PreSetOrderType = -1;
            vSetLoginRadioButtonBackColor(0);

            // The panel child at position 9 must be a TextBox, or the cast throws; its text is
            // cleared for the next order.
            TextBox t = (TextBox)this.OrderTouchPanel3.Controls[9];
            t.Text = "";
            // With the electronic scale shown, the weight-sale buttons are rebuilt and the weight
            // total text is reset to "$0.00".
            if (m_iShowElectronicScale == 1)
            {
                vBuildSaleByWeightButtonList();
                textBoxSaleByWeightTotal.Text = "$0.00";
            }            
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            vResetForNewOrder(0);
        }
        /// <summary>
        /// A matching printer maker setting sends the file to the receipt printing routine.
        /// Otherwise printer type 0 with a named printer prints at the given font size, and every
        /// other case falls back to vPrinting with an empty second argument.
        /// </summary>
        public void vPrintingFile(string strFilePath, float iFontSize)
        {
            if (!string.IsNullOrEmpty(m_strPrinterMaker) && m_strPrinterMaker.ToLower() == "beiyang")
            {
                vPrintingReceiptUseBeiYangIO(strFilePath);
            }
            else
            {
                if (m_iPrinterType == 0 && m_PrinterName != "")
                {
                    vPrintingUseReqularPrinterEx(strFilePath, m_PrinterName, iFontSize);

                }
                else
                {

                    vPrinting(strFilePath, "");
                }
            }
        }

    }
}
