/*
 * Handles the split-order tab and related order-list and touch-view events of the main form.
 * Splitting by item copies the loaded order's items from alOldOrder into listViewSplitOrder as
 * one-unit rows, each tagged "itemID-price". Rows then move one at a time into alSplitOrder and
 * listViewSplitSubOrder, which is redrawn with subtotal, tax and the remainder of the original
 * total, and a pay button records that sub-order with a PayBy code. Splitting by amount instead
 * writes cash, credit, check and other amounts to the Orders row with PayBy 5. Money passes
 * between steps as currency label text, parsed back by dropping its first character, and helpers
 * pick which part of a comma- or dash-separated name to show or print.
 */
namespace EzOrder
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FormMainTab : Form
    {
        /// <summary>
        /// Records the clicked order-for type and highlights it. Every row is reset to WhiteSmoke
        /// first, so only the current selection stays LightGray. With several rows selected,
        /// m_strLoginOrderType keeps the first-column text of the last one in index order. The
        /// three login-type radio buttons are cleared before the list choice is stored.
        /// </summary>
        private void listViewOrderFor_Click(object sender, EventArgs e)
        {
            radioButtonLoginType1.Checked = false;
            radioButtonLoginType2.Checked = false;
            radioButtonLoginType3.Checked = false;
            int count = listViewOrderFor.Items.Count;
            for (int i = 0; i < count; i++)
            {
                listViewOrderFor.Items[i].SubItems[0].BackColor = Color.WhiteSmoke;
            }
            ListView.SelectedIndexCollection indices = listViewOrderFor.SelectedIndices;
            foreach (int num3 in indices)
            {
                m_strLoginOrderType = listViewOrderFor.Items[num3].SubItems[0].Text;
                listViewOrderFor.Items[num3].SubItems[0].BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Uses the same highlight pattern as listViewOrderFor_Click and stores the first-column
        /// text of the selected row in m_strLoginUser. No radio buttons are touched here.
        /// </summary>
        private void listViewLoginUser_Click(object sender, EventArgs e)
        {
            int count = listViewLoginUser.Items.Count;
            for (int i = 0; i < count; i++)
            {
                listViewLoginUser.Items[i].SubItems[0].BackColor = Color.WhiteSmoke;
            }
            ListView.SelectedIndexCollection indices = listViewLoginUser.SelectedIndices;
            foreach (int num3 in indices)
            {
                m_strLoginUser = listViewLoginUser.Items[num3].SubItems[0].Text;
                listViewLoginUser.Items[num3].SubItems[0].BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Fills tblServerOrderListGrid with today's unpaid orders, newest OrderID first. Returns
        /// how many rows were read, or 0 if the query raises an OleDbException. Each row's Total is
        /// shown after its discount percentage, and PayBy codes are turned into payment names.
        /// </summary>
        private int iBuildServerOrderListFromDB()
        {
            this.tblServerOrderListGrid.TableName = "tServerOrderList";
            // Rows from the previous call are dropped, so the table holds only this call's result
            // set.
            if (this.tblServerOrderListGrid.Rows.Count > 0)
            {
                this.tblServerOrderListGrid.Clear();
            }
            int num = 0;
            string str = "";
            string str2 = "";
            str2 = this.m_ServerID;
            DateTime now = DateTime.Now;
            string str3 = now.ToShortDateString();
            bool bFilterByServer = false;
            // The four role IDs, matched without regard to case, see every server's orders. Any
            // other ID gets the second query, which keeps only rows whose ServerID starts with
            // that ID.
            if ((((str2.ToUpper() == "MANAGER") || (str2.ToUpper() == "SYSTEM")) || (str2.ToUpper() == "SUPERVISOR")) || (str2.ToUpper() == "ADMINISTRATOR"))
            {
                str = "SELECT OrderID,ServiceTable,OrderTotal,OrderTip,Paid,ServerID,Discount,OrderDateTime,PayBy,Comment FROM Orders WHERE Paid=0 AND OrderDateTime LIKE ? order by OrderID DESC";
            }
            else
            {
                str = "SELECT OrderID,ServiceTable,OrderTotal,OrderTip,Paid,ServerID,Discount,OrderDateTime,PayBy,Comment  FROM Orders WHERE Paid=0 AND OrderDateTime LIKE ? AND ServerID LIKE ? order by OrderID DESC";
                bFilterByServer = true;
            }
            float num2 = 0f;
            float num3 = 0f;
            float num4 = 0f;
            OleDbCommand selectCommand = null;
            OleDbConnection connection = null;
            connection = new OleDbConnection(this.m_connStrOrderDB);
            selectCommand = new OleDbCommand(str, connection);
            // OleDb binds ? placeholders by position, not by name, so the date value must be added
            // before the server value. The date filter matches rows whose stored OrderDateTime
            // text begins with today's short date string, so it depends on dates being stored in
            // that same text form.
            selectCommand.Parameters.AddWithValue("@OrderDateTime", str3 + "%");
            if (bFilterByServer)
            {
                selectCommand.Parameters.AddWithValue("@ServerID", str2 + "%");
            }
            try
            {
                connection.Open();
                OleDbDataReader reader = selectCommand.ExecuteReader();
                while (reader.Read())
                {
                    num++;
                    string str4 = "";
                    string str5 = "";
                    string str6 = "";
                    bool flag = false;
                    string str7 = "No";
                    string str8 = "";
                    string str9 = "";
                    string str10 = "";
                    string str11 = "";
                    string str12 = "";
                    float num5 = 0f;
                    string str13 = "";
                    // Columns are read by position, so the cases below follow the SELECT list
                    // order: 0 OrderID, 1 ServiceTable, 2 OrderTotal, 3 OrderTip, 4 Paid, 5
                    // ServerID, 6 Discount, 7 OrderDateTime, 8 PayBy, 9 Comment.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string name = reader.GetName(i);
                        string str15 = reader.GetValue(i).ToString();
                        switch (i)
                        {
                            case 0:
                                str4 = str15;
                                continue;

                            case 1:
                                str5 = str15;
                                continue;

                            case 2:
                                str6 = str15;
                                num2 += Convert.ToSingle(str6);
                                continue;

                            case 3:
                                str8 = str15;
                                // str8 is a string here, so this numeric format has no effect. The
                                // value is then parsed and reformatted with two decimals; for
                                // example, "3.5" becomes "3.50".
                                str8 = string.Format("{0:00}", str8);
                                {
                                    float num7 = Convert.ToSingle(str8);
                                    num3 += num7;
                                    str8 = string.Format("{0:0.00}", num7);
                                }
                                continue;

                            case 4:
                                str7 = str15;
                                flag = Convert.ToBoolean(str7);
                                continue;

                            case 5:
                                str9 = str15;
                                continue;

                            // Discount is a percentage applied to the OrderTotal already read at
                            // case 2. For a total of 50 and a discount of 10, num5 becomes 50 * 90
                            // / 100 = 45, and num2 drops by 5, leaving the net 45 in the running
                            // sum.
                            case 6:
                                str10 = str15;
                                num4 = Convert.ToSingle(str10);
                                num5 = Convert.ToSingle(str6) * ((100f - num4) / 100f);
                                num2 -= Convert.ToSingle(str6) * (num4 / 100f);
                                continue;

                            case 7:
                                str11 = str15;
                                continue;

                            case 8:
                                str12 = str15;
                                continue;

                            // Only case 9 breaks out of the switch, so only the Comment column
                            // reaches the assignment after it. Every other case continues to the
                            // next column.
                            case 9:
                                break;

                            default:
                                continue;
                        }
                        str13 = str15;
                    }
                    DataRow row = this.tblServerOrderListGrid.NewRow();
                    row["No"] = num.ToString();
                    row["ID"] = str4;
                    row["Paid"] = flag;
                    // PayBy codes map as 0 Credit Card, 1 Check, 2 Cash, 3 Other, 4 Unknown and 5
                    // Splitted. Any other value, including an empty one, shows as Cash. The split
                    // pay handlers below use these same codes.
                    string str14 = "Cash";
                    if (str12 == "0")
                    {
                        str14 = "Credit Card";
                    }
                    else if (str12 == "1")
                    {
                        str14 = "Check";
                    }
                    else if (str12 == "2")
                    {
                        str14 = "Cash";
                    }
                    else if (str12 == "3")
                    {
                        str14 = "Other";
                    }
                    else if (str12 == "4")
                    {
                        str14 = "Unknown";
                    }
                    else if (str12 == "5")
                    {
                        str14 = "Splitted";
                    }
                    row["PayType"] = str14;
                    row["OrderFor"] = str5;
                    // Total shows the discounted amount num5. Tip is formatted from the string
                    // str8, so {0:c} leaves it as the two-decimal text with no currency sign.
                    row["Total"] = string.Format("{0:c}", num5);
                    row["Tip"] = string.Format("{0:c}", str8);
                    row["Server"] = str9;
                    row["Time"] = str11;
                    row["Comment"] = str13;
                    this.tblServerOrderListGrid.Rows.Add(row);
                }
                reader.Close();
                connection.Close();
            }
            catch (OleDbException exception)
            {
                string message = exception.Message;
                connection.Close();
                return 0;
            }
            connection.Close();
            return num;
        }

        private void radioButtonCategory1_Click(object sender, EventArgs e)
        {
            this.m_iCategoryLoadLev = 1;
            this.vBuildCategoryItemListFromDB(1);
        }

        private void radioButtonCategory2_Click(object sender, EventArgs e)
        {
            this.m_iCategoryLoadLev = 2;
            this.vBuildCategoryItemListFromDB(2);
        }

        /// <summary>
        /// Opens the phone list with a back reference to this form. Only an OK result copies the
        /// chosen phone into comboBoxOrderFor; a cancel leaves the box unchanged.
        /// </summary>
        private void pictureBoxPhone_Click(object sender, EventArgs e)
        {
            FormPhoneList list = new FormPhoneList();
            list.m_ptMainTab = this;
            if (list.ShowDialog() == DialogResult.OK)
            {
                this.comboBoxOrderFor.Text = list.selectPhone;
            }
        }

        private void comboBoxOrderFor_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows FormOrderFor for the current order. On OK, the dialog's discount, amount off, paid
        /// flag, pay type, order type and customer ID are written back through the ref parameters.
        /// Returns true only on OK. On a zero or negative total, or on a cancel, the ref values are
        /// left unchanged and it returns false.
        /// </summary>
        private bool bDisplayOrderForOption(ref int iOrderType, ref float sDiscount, ref float sAmountOff, ref bool bPaid, ref int iPayType, ref string CustId)
        {
            bool flag = false;
            string str = "";
            float num = 0f;
            if (this.m_iShowOrderTab == 1)
            {
                str = this.labelTotalValue.Text;
            }
            else
            {
                str = this.labelTouchListTotal.Text;
            }
            // The total label holds currency text, so its first character is dropped before
            // parsing; for example, "$12.50" becomes 12.5. Which label is read depends on
            // m_iShowOrderTab.
            str = str.Remove(0, 1);
            num = Convert.ToSingle(str);
            if (num <= 0f)
            {
                MessageBox.Show("Order amount can't be zero.", "Order Management");
            }
            else
            {
                FormOrderFor for2 = new FormOrderFor();
                for2.m_iOrderForType = iOrderType;
                for2.m_strOrderForVal = this.comboBoxOrderFor.Text;
                for2.m_CustID = this.labelIDvalue.Text;
                for2.m_OrderTotal = num;
                for2.m_ptMainTab = this;
                if (for2.ShowDialog() == DialogResult.OK)
                {
                    sDiscount = for2.m_OrderDiscount;
                    sAmountOff = for2.m_OrderAmountOff;
                    bPaid = for2.m_bPaid;
                    iPayType = for2.m_iPayType;
                    iOrderType = for2.m_iOrderForType;
                    this.comboBoxOrderFor.Text = for2.m_strOrderForVal;
                    CustId = for2.m_CustID;
                    // Order types 0 and 4 both select Delivery; 1 selects Pickup, 2 Takeout and 3
                    // Dining. Any other type leaves the four radio buttons as they were.
                    if ((for2.m_iOrderForType == 0) || (for2.m_iOrderForType == 4))
                    {
                        this.radioOrderDelivery.Checked = true;
                        this.radioOrderPickup.Checked = false;
                        this.radioOrderTakeout.Checked = false;
                        this.radioOrderDinning.Checked = false;
                    }
                    else if (for2.m_iOrderForType == 1)
                    {
                        this.radioOrderDelivery.Checked = false;
                        this.radioOrderPickup.Checked = true;
                        this.radioOrderTakeout.Checked = false;
                        this.radioOrderDinning.Checked = false;
                    }
                    else if (for2.m_iOrderForType == 2)
                    {
                        this.radioOrderDelivery.Checked = false;
                        this.radioOrderPickup.Checked = false;
                        this.radioOrderTakeout.Checked = true;
                        this.radioOrderDinning.Checked = false;
                    }
                    else if (for2.m_iOrderForType == 3)
                    {
                        this.radioOrderDelivery.Checked = false;
                        this.radioOrderPickup.Checked = false;
                        this.radioOrderTakeout.Checked = false;
                        this.radioOrderDinning.Checked = true;
                    }
                    flag = true;
                }
                // The dialog is disposed on both OK and cancel, after its values have been copied
                // out.
                for2.Dispose();
            }
            return flag;
        }

        /// <summary>
        /// Splits by item. The order number comes from bAskForOrderNum, and nothing happens if that
        /// call returns false.
        /// </summary>
        private void buttonSplitOrder_Click(object sender, EventArgs e)
        {
            int iOrderNum = 0;
            if (this.bAskForOrderNum(ref iOrderNum))
            {
                this.vHandleSplitOrder(iOrderNum);
            }
        }

        /// <summary>
        /// For an open order, shows the split tab with both the item and amount controls, loads the
        /// order and rebuilds the split lists. A closed order only gets a message.
        /// </summary>
        public void vHandleSplitOrder(int iOrderNum)
        {
            if (!this.bOrderClosed(iOrderNum))
            {
                this.groupBoxSplitByItem.Visible = true;
                this.groupBoxSplitByAmount.Visible = true;
                this.buttonAddSplitOrder.Visible = true;
                this.buttonRemoveSplitOrder.Visible = true;
                this.tabControl1.SelectedIndex = this.TAB_SPLIT_ORDER;
                this.m_iCurrentTabID = this.TAB_SPLIT_ORDER;
                this.vBuildOrderInformation(iOrderNum.ToString(), 0);
                this.vBuildOrderDetails(iOrderNum.ToString(), 0);
                // vBuildSplitOrderList reads alOldOrder and the next line reads
                // labelOldOrderTotal, so both must follow the two calls that load order iOrderNum.
                this.vBuildSplitOrderList();
                this.labelOriginalTotal.Text = this.labelOldOrderTotal.Text;
                this.labelOriginalSplitOrderID.Text = iOrderNum.ToString();
                // Print-remain stays disabled until a split payment is recorded while items are
                // left over.
                this.buttonPrintRemain.Enabled = false;
            }
            else
            {
                string str = "";
                str = string.Format("Order #{0} is already closed.", iOrderNum);
                MessageBox.Show(str);
            }
        }

        /// <summary>
        /// Resets the split state, meaning both list views and alSplitOrder, then refills
        /// listViewSplitOrder from alOldOrder. Each unit of quantity becomes its own row, so items
        /// can move to the new sub-order one unit at a time. Items with status 3 are left out. Each
        /// row's Tag is "itemID-price", which vAddItemToSubOrderList and
        /// vRemoveItemFromSubOrderList parse back.
        /// </summary>
        private void vBuildSplitOrderList()
        {
            if (this.listViewSplitOrder.Items.Count > 0)
            {
                this.listViewSplitOrder.Clear();
            }
            if (this.listViewSplitSubOrder.Items.Count > 0)
            {
                this.listViewSplitSubOrder.Clear();
            }
            if (this.alSplitOrder.Count > 0)
            {
                this.alSplitOrder.Clear();
            }
            this.listViewSplitOrder.SmallImageList = this.imageListItem;
            this.listViewSplitOrder.LargeImageList = this.imageListItem;
            int num = 0;
            int imageIndex = 0;
            foreach (Order order in alOldOrder)
            {
                int itemID = order.ItemID;
                string str2 = this.strGetDisplayItemName(itemID);
                // The price travels in the tag, so the split uses the order's own price. The
                // hash-table price is used only when a tag has no dash.
                string str3 = itemID.ToString() + "-" + order.sGetItemPrice().ToString();
                if (order.iGetItemStatus() != 3)
                {
                    float num4 = order.sGetItemQty();
                    // The whole units, then the fraction left. For example, 1.5 gives one "1x" line
                    // plus a "0.5x" line.
                    int num5 = (int)num4;
                    float num6 = num4 - num5;
                    for (num = 0; num < num5; num++)
                    {
                        ListViewItem item = new ListViewItem();
                        item.Text = "1x" + str2;
                        item.ImageIndex = imageIndex;
                        // Image indexes keep counting across all items, so each row gets the next
                        // image in imageListItem.
                        imageIndex++;
                        item.Tag = str3;
                        this.listViewSplitOrder.Items.Add(item);
                    }
                    if (num6 > 0f)
                    {
                        ListViewItem item2 = new ListViewItem();
                        item2.Text = num6.ToString() + "x" + str2;
                        item2.ImageIndex = imageIndex;
                        imageIndex++;
                        item2.Tag = str3;
                        this.listViewSplitOrder.Items.Add(item2);
                    }
                }
            }
        }

        private void listViewSplitOrder_DoubleClick(object sender, EventArgs e)
        {
            this.vAddItemToSplitOrder();
        }

        /// <summary>
        /// Moves the selected remaining row to the new sub-order. The last remaining row can't be
        /// moved, so the original order always keeps at least one row.
        /// </summary>
        private void vAddItemToSplitOrder()
        {
            if (this.listViewSplitOrder.SelectedItems.Count > 0)
            {
                if (this.listViewSplitOrder.Items.Count == 1)
                {
                    MessageBox.Show("Can't split anymore!");
                }
                else
                {
                    // vAddItemToSubOrderList reads SelectedItems[0], so the row is removed only
                    // after it has been copied and the sub-order list rebuilt.
                    this.vAddItemToSubOrderList(false);
                    this.vBuildSplitSubOrderList();
                    this.listViewSplitOrder.SelectedItems[0].Remove();
                }
            }
            else
            {
                MessageBox.Show("Please select item in the bottom's box to add.");
            }
        }

        /// <summary>
        /// Appends Order entries to alSplitOrder: the selected row of listViewSplitOrder when
        /// bAllItem is false, or every row when it is true. Rows are not removed from
        /// listViewSplitOrder here; vAddItemToSplitOrder removes the moved row itself.
        /// </summary>
        private void vAddItemToSubOrderList(bool bAllItem)
        {
            int num = 1;
            if (bAllItem)
            {
                num = this.listViewSplitOrder.Items.Count;
            }
            for (int i = 0; i < num; i++)
            {
                float num3 = 0f;
                string str2;
                string str = "";
                string str3 = "";
                if (!bAllItem)
                {
                    str = this.listViewSplitOrder.SelectedItems[0].Tag.ToString();
                    str3 = this.listViewSplitOrder.SelectedItems[0].Text;
                }
                else
                {
                    str = this.listViewSplitOrder.Items[i].Tag.ToString();
                    str3 = this.listViewSplitOrder.Items[i].Text;
                }
                // The quantity is the text before the first "x". The prefix is a number, which
                // holds no "x", so names containing "x" still parse; for example, "0.5xBox" gives
                // 0.5.
                int index = str3.IndexOf("x");
                str2 = str3.Substring(0, index);
                num3 = Convert.ToSingle(str2);
                string str4 = "";
                string str5 = "";
                int itemID = -1;
                float sItemPrice = 0f;
                // A tag such as "12-9.95" gives item 12 at 9.95. A tag with no dash after its
                // first character is taken as a bare item ID and priced from the hash table.
                int num7 = str.IndexOf("-");
                if (num7 > 0)
                {
                    str4 = str.Substring(0, num7);
                    str5 = str.Substring(num7 + 1);
                    itemID = Convert.ToInt32(str4);
                    sItemPrice = float.Parse(str5);
                }
                else
                {
                    itemID = Convert.ToInt32(str);
                    sItemPrice = this.GetItemPriceInHashTbl(itemID);
                }
                string itemShortNameInHashTbl = this.GetItemShortNameInHashTbl(itemID);
                string itemNameInHashTbl = this.GetItemNameInHashTbl(itemID);
                string sItemNameSub = "";
                int itemCategoryIDInHashTbl = this.GetItemCategoryIDInHashTbl(itemID);
                Order item = new Order(itemID, itemNameInHashTbl, sItemPrice, num3, sItemNameSub, itemCategoryIDInHashTbl, 2, itemShortNameInHashTbl, this.GetItemOrderingNumInHashTbl(itemID));
                // Inserting at Count appends, so alSplitOrder keeps the order in which rows were
                // added. This is the row order that vBuildSplitSubOrderList shows.
                int count = this.alSplitOrder.Count;
                this.alSplitOrder.Insert(count, item);
            }
        }

        /// <summary>
        /// Redraws listViewSplitSubOrder from alSplitOrder and updates the split subtotal, tax,
        /// total and the remainder of the original total. Rows are added in alSplitOrder order and
        /// only for quantities above zero. A row index therefore equals the list index only while
        /// every entry has a positive quantity, and vRemoveItemFromSubOrderList relies on that.
        /// </summary>
        private void vBuildSplitSubOrderList()
        {
            this.listViewSplitSubOrder.SmallImageList = this.imageListItem;
            this.listViewSplitSubOrder.LargeImageList = this.imageListItem;
            if (this.listViewSplitSubOrder.Items.Count > 0)
            {
                this.listViewSplitSubOrder.Clear();
            }
            int imageIndex = 0;
            float num2 = 0f;
            float num3 = 0f;
            float num4 = 0f;
            foreach (Order order in this.alSplitOrder)
            {
                int itemID = order.ItemID;
                string str2 = this.strGetDisplayItemName(itemID);
                float num6 = order.sGetItemQty();
                if (num6 > 0f)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = num6.ToString() + "x" + str2;
                    item.ImageIndex = imageIndex;
                    imageIndex++;
                    string str3 = itemID.ToString() + "-" + order.sGetItemPrice().ToString();
                    item.Tag = str3;
                    this.listViewSplitSubOrder.Items.Add(item);
                    num2 += order.sGetItemPrice() * order.sGetItemQty();
                }
            }
            // Tax is the subtotal times sTaxRate. For two 1x rows at 5.00 and a rate of 0.08, the
            // subtotal is 10.00, the tax 0.80 and the total 10.80.
            num3 = num2 * this.sTaxRate;
            num4 = num2 + num3;
            this.labelSplitSubtotalValue.Text = string.Format("{0:c}", num2);
            this.labelSplitTaxValue.Text = string.Format("{0:c}", num3);
            this.labelSplitTotalValue.Text = string.Format("{0:c}", num4);
            // Both totals are read back from currency label text with the first character dropped.
            // With an original total of $32.40 and the 10.80 above, the remainder shows $21.60.
            // The split total used is the rounded value shown on the label.
            float num7 = float.Parse(this.labelOriginalTotal.Text.Substring(1));
            float num8 = float.Parse(this.labelSplitTotalValue.Text.Substring(1));
            this.labelRemainTotalValue.Text = string.Format("{0:c}", num7 - num8);
        }

        private void buttonAddSplitOrder_Click(object sender, EventArgs e)
        {
            this.vAddItemToSplitOrder();
        }

        private void buttonRemoveSplitOrder_Click(object sender, EventArgs e)
        {
            this.vRemoveItemFromSubOrderList();
        }

        /// <summary>
        /// Moves the selected sub-order row back to listViewSplitOrder with the same quantity text
        /// and tag. It then removes the alSplitOrder entry at the same row index and redraws the
        /// sub-order list and totals.
        /// </summary>
        private void vRemoveItemFromSubOrderList()
        {
            if (this.listViewSplitSubOrder.SelectedItems.Count > 0)
            {
                int selectedIndex = this.listViewSplitSubOrder.SelectedItems[0].Index;
                string strLine = this.listViewSplitSubOrder.SelectedItems[0].Text;
                float num2 = 0f;
                string str2;
                int index = strLine.IndexOf("x");
                str2 = strLine.Substring(0, index);
                num2 = Convert.ToSingle(str2);
                string tag = this.listViewSplitSubOrder.SelectedItems[0].Tag.ToString();
                string str4 = "";
                string str5 = "";
                int itemID = -1;
                float num5 = 0f;
                int num6 = tag.IndexOf("-");
                if (num6 > 0)
                {
                    str4 = tag.Substring(0, num6);
                    str5 = tag.Substring(num6 + 1);
                    itemID = Convert.ToInt32(str4);
                    num5 = float.Parse(str5);
                }
                else
                {
                    itemID = Convert.ToInt32(tag);
                    num5 = this.GetItemPriceInHashTbl(itemID);
                }
                string itemShortNameInHashTbl = this.GetItemShortNameInHashTbl(itemID);
                string s = this.GetItemNameInHashTbl(itemID);
                int itemCategoryIDInHashTbl = this.GetItemCategoryIDInHashTbl(itemID);
                int count = this.alSplitOrder.Count;
                s = this.strGetDisplayItemName(itemID);
                ListViewItem item = new ListViewItem();
                item.Text = num2.ToString() + "x" + s;
                item.Tag = tag;
                // The returned row goes to the end of listViewSplitOrder, not back to its first
                // position, and it gets no image index.
                this.listViewSplitOrder.Items.Add(item);
                this.alSplitOrder.RemoveAt(selectedIndex);
                this.vBuildSplitSubOrderList();
            }
            else
            {
                MessageBox.Show("Please select item in top's box to remove.");
            }
        }

        /// <summary>
        /// Chooses the item's display name by m_iDisplayLanguageOption. Option 0 gives the short
        /// name, 1 gives the text before the last comma of the full name, and anything else gives
        /// that text with the short name appended directly. For "Fried Rice,FR" with short name
        /// "FRR", option 0 gives "FRR", 1 gives "Fried Rice" and 2 gives "Fried RiceFRR".
        /// </summary>
        public string strGetDisplayItemName(int itemID)
        {
            string strName = this.GetItemNameInHashTbl(itemID);
            string str2 = this.GetItemNameInHashTbl(itemID);
            string str3 = "";
            string str4 = "";
            int index = str2.LastIndexOf(",");
            // When the name has no comma at position 1 or later, str3 stays empty and str4 holds
            // the whole name: option 1 shows it, option 2 only the short name.
            if (index > 0)
            {
                str3 = str2.Substring(0, index);
            }
            else
            {
                str4 = str2.Substring(index + 1);
            }
            string shortName = this.GetItemShortNameInHashTbl(itemID);
            if (this.m_iDisplayLanguageOption == 0)
            {
                str2 = shortName;
            }
            else if (this.m_iDisplayLanguageOption == 1)
            {
                str2 = (index > 0) ? str3 : str4;
            }
            else
            {
                str2 = str3 + shortName;
            }
            return str2;
        }

        /// <summary>
        /// Picks part of Name around the first Separator for printing, by
        /// m_iKetchenOrderPrintOption: 1 gives the part before it, 0 the part after it and 2 the
        /// whole name. With no separator, or one at position 0, Name is returned unchanged. With a
        /// separator and any other option value, the result is empty. For example, "Chicken-CK"
        /// with "-" and option 0 gives "CK".
        /// </summary>
        private string strGetPrintOptionName(string Name, string Separator)
        {
            string str = "";
            int index = Name.IndexOf(Separator);
            if (index > 0)
            {
                if (this.m_iKetchenOrderPrintOption == 1)
                {
                    str = Name.Substring(0, index);
                }
                if (this.m_iKetchenOrderPrintOption == 0)
                {
                    str = Name.Substring(index + 1);
                }
                else if (this.m_iKetchenOrderPrintOption == 2)
                {
                    str = Name;
                }
                return str;
            }
            return Name;
        }

        /// <summary>
        /// Splits an option name for display. A comma at position 1 or later takes precedence:
        /// option 0 shows the part after it, 1 the part before it and other options the whole name.
        /// Otherwise a dash is used with the sides reversed: option 1 shows the part after it and 0
        /// the part before it. "Spicy,Hot" with option 0 gives "Hot", while "Spicy-Hot" with option
        /// 0 gives "Spicy".
        /// </summary>
        private string strGetDisplayOptionName(string Name)
        {
            string str = Name;
            int index = Name.IndexOf(",");
            if (index > 0)
            {
                if (m_iDisplayLanguageOption == 0)
                {
                    if (index > 0)
                    {
                        str = Name.Substring(index + 1);
                    }
                    return str;
                }
                if ((m_iDisplayLanguageOption == 1) && (index > 0))
                {
                    str = Name.Substring(0, index);
                }
                return str;
            }
            index = Name.IndexOf("-");
            if (m_iDisplayLanguageOption == 1)
            {
                if (index > 0)
                {
                    str = Name.Substring(index + 1);
                }
                return str;
            }
            if ((m_iDisplayLanguageOption == 0) && (index > 0))
            {
                str = Name.Substring(0, index);
            }
            return str;
        }

        private void listViewSplitSubOrder_DoubleClick(object sender, EventArgs e)
        {
            this.vRemoveItemFromSubOrderList();
        }

        /// <summary>
        /// Records the sub-order as a cash payment; code 2 matches Cash in the PayBy names above.
        /// After a successful record, print-remain is enabled only while rows remain in
        /// listViewSplitOrder.
        /// </summary>
        private void buttonOrderSplitByCash_Click(object sender, EventArgs e)
        {
            if (this.alSplitOrder.Count > 0)
            {
                if (this.bAddSplitOrderRecord(2))
                {
                    if (this.listViewSplitOrder.Items.Count > 0)
                    {
                        this.buttonPrintRemain.Enabled = true;
                    }
                    else
                    {
                        this.buttonPrintRemain.Enabled = false;
                    }
                }
            }
            else
            {
                MessageBox.Show("Please build split order first.");
            }
        }

        /// <summary>
        /// Follows the same steps as the cash handler, with code 1 for Check.
        /// </summary>
        private void buttonOrderSplitByCheck_Click(object sender, EventArgs e)
        {
            if (this.alSplitOrder.Count > 0)
            {
                if (this.bAddSplitOrderRecord(1))
                {
                    if (this.listViewSplitOrder.Items.Count > 0)
                    {
                        this.buttonPrintRemain.Enabled = true;
                    }
                    else
                    {
                        this.buttonPrintRemain.Enabled = false;
                    }
                }
            }
            else
            {
                MessageBox.Show("Please build split order first.");
            }
        }

        /// <summary>
        /// Follows the same steps as the cash handler, with code 0 for Credit Card.
        /// </summary>
        private void buttonOrderSplitByCredit_Click(object sender, EventArgs e)
        {
            if (this.alSplitOrder.Count > 0)
            {
                if (this.bAddSplitOrderRecord(0))
                {
                    if (this.listViewSplitOrder.Items.Count > 0)
                    {
                        this.buttonPrintRemain.Enabled = true;
                    }
                    else
                    {
                        this.buttonPrintRemain.Enabled = false;
                    }
                }
            }
            else
            {
                MessageBox.Show("Please build split order first.");
            }
        }

        /// <summary>
        /// Follows the same steps as the cash handler, with code 3 for Other.
        /// </summary>
        private void buttonOrderSplitByOther_Click(object sender, EventArgs e)
        {
            if (this.alSplitOrder.Count > 0)
            {
                if (this.bAddSplitOrderRecord(3))
                {
                    if (this.listViewSplitOrder.Items.Count > 0)
                    {
                        this.buttonPrintRemain.Enabled = true;
                    }
                    else
                    {
                        this.buttonPrintRemain.Enabled = false;
                    }
                }
            }
            else
            {
                MessageBox.Show("Please build split order first.");
            }
        }

        /// <summary>
        /// Uses code 5, shown as Splitted. Unlike the other pay buttons, it then resets the four
        /// amount boxes to 0.00 whether or not the record succeeded. With no sub-order built, it
        /// returns before the reset.
        /// </summary>
        private void buttonOrderSplitByMixed_Click(object sender, EventArgs e)
        {
            if (this.alSplitOrder.Count > 0)
            {
                if (this.bAddSplitOrderRecord(5))
                {
                    if (this.listViewSplitOrder.Items.Count > 0)
                    {
                        this.buttonPrintRemain.Enabled = true;
                    }
                    else
                    {
                        this.buttonPrintRemain.Enabled = false;
                    }
                }
            }
            else
            {
                MessageBox.Show("Please build split order first.");
                return;
            }
            this.textBoxSplitAmontCash.Text = "0.00";
            this.textBoxSplitAmontCheck.Text = "0.00";
            this.textBoxSplitAmontCredit.Text = "0.00";
            this.textBoxSplitAmontOther.Text = "0.00";
        }

        /// <summary>
        /// Double-clicking an amount box opens the number pad seeded with the box's current text,
        /// and only OK writes the entry back. The other three amount boxes below work the same way.
        /// </summary>
        private void textBoxSplitAmontCash_DoubleClick(object sender, EventArgs e)
        {
            FormNumPad pad = new FormNumPad();
            pad.m_strEntry = this.textBoxSplitAmontCash.Text;
            if (pad.ShowDialog() == DialogResult.OK)
            {
                this.textBoxSplitAmontCash.Text = pad.m_strEntry;
            }
        }

        private void textBoxSplitAmontCredit_DoubleClick(object sender, EventArgs e)
        {
            FormNumPad pad = new FormNumPad();
            pad.m_strEntry = this.textBoxSplitAmontCredit.Text;
            if (pad.ShowDialog() == DialogResult.OK)
            {
                this.textBoxSplitAmontCredit.Text = pad.m_strEntry;
            }
        }

        private void textBoxSplitAmontCheck_DoubleClick(object sender, EventArgs e)
        {
            FormNumPad pad = new FormNumPad();
            pad.m_strEntry = this.textBoxSplitAmontCheck.Text;
            if (pad.ShowDialog() == DialogResult.OK)
            {
                this.textBoxSplitAmontCheck.Text = pad.m_strEntry;
            }
        }

        private void textBoxSplitAmontOther_DoubleClick(object sender, EventArgs e)
        {
            FormNumPad pad = new FormNumPad();
            pad.m_strEntry = this.textBoxSplitAmontOther.Text;
            if (pad.ShowDialog() == DialogResult.OK)
            {
                this.textBoxSplitAmontOther.Text = pad.m_strEntry;
            }
        }

        /// <summary>
        /// Splits by amount. Once an order number is given, only the amount controls are shown.
        /// Unlike vHandleSplitOrder, no order is loaded here, so labelOldOrderTotal and alOldOrder
        /// are used as they already stand.
        /// </summary>
        private void buttonSplitAmount_Click(object sender, EventArgs e)
        {
            int iOrderNum = 0;
            if (this.bAskForOrderNum(ref iOrderNum))
            {
                if (!this.bOrderClosed(iOrderNum))
                {
                    this.groupBoxSplitByItem.Visible = false;
                    this.groupBoxSplitByAmount.Visible = true;
                    this.buttonAddSplitOrder.Visible = false;
                    this.buttonRemoveSplitOrder.Visible = false;
                    this.tabControl1.SelectedIndex = this.TAB_SPLIT_ORDER;
                    this.m_iCurrentTabID = this.TAB_SPLIT_ORDER;
                    this.labelOriginalTotal.Text = this.labelOldOrderTotal.Text;
                    this.labelOriginalSplitOrderID.Text = iOrderNum.ToString();
                    this.vBuildSplitOrderList();
                }
                else
                {
                    string str = "";
                    str = string.Format("Order #{0} is already closed.", iOrderNum);
                    MessageBox.Show(str);
                }
            }
        }

        /// <summary>
        /// Saves an amount split for the order shown in labelOriginalSplitOrderID. It needs rows in
        /// listViewSplitOrder and an empty alSplitOrder, so an item split in progress blocks it.
        /// </summary>
        private void buttonOrderSplitByAmount_Click(object sender, EventArgs e)
        {
            if (0 >= this.listViewSplitOrder.Items.Count)
            {
                MessageBox.Show("Please load order first.");
            }
            else if (0 >= this.alSplitOrder.Count)
            {
                // The original total is label text with its currency symbol dropped. Empty amount
                // boxes count as 0.
                string str = this.labelOldOrderTotal.Text.Remove(0, 1);
                float num = Convert.ToSingle(str);
                string str2 = "Amount Splitted";
                float num2 = 0f;
                float num3 = 0f;
                float num4 = 0f;
                float num5 = 0f;
                if (this.textBoxSplitAmontCash.Text != "")
                {
                    num2 = Convert.ToSingle(this.textBoxSplitAmontCash.Text);
                }
                if (this.textBoxSplitAmontCheck.Text != "")
                {
                    num3 = Convert.ToSingle(this.textBoxSplitAmontCheck.Text);
                }
                if (this.textBoxSplitAmontCredit.Text != "")
                {
                    num4 = Convert.ToSingle(this.textBoxSplitAmontCredit.Text);
                }
                if (this.textBoxSplitAmontOther.Text != "")
                {
                    num5 = Convert.ToSingle(this.textBoxSplitAmontOther.Text);
                }
                // The arguments are passed in the order cash, credit, check, other. When
                // bValidateSplittedInfo returns false, FormSplitAmount collects the four amounts
                // for the total instead, and cancelling it returns without writing anything.
                if (!this.bValidateSplittedInfo(num, ref num2, ref num4, ref num3, ref num5, false))
                {
                    FormSplitAmount amount = new FormSplitAmount();
                    amount.m_ptMainTab = this;
                    amount.sTotal = num;
                    if (amount.ShowDialog() == DialogResult.OK)
                    {
                        num2 = amount.sSplitCash;
                        num3 = amount.sSplitCheck;
                        num4 = amount.sSplitCredit;
                        num5 = amount.sSplitOther;
                    }
                    else
                    {
                        amount.Dispose();
                        return;
                    }
                    amount.Dispose();
                }
                int currentRowIndex = this.dataGridOrderList.CurrentRowIndex;
                string str4 = this.labelOriginalSplitOrderID.Text;
                OleDbConnection connection = new OleDbConnection(this.m_connStrOrderDB);
                try
                {
                    int num6 = Convert.ToInt32(str4);
                    // m_bOneDBConnOpened is set while this connection is open and is cleared on
                    // both the error and success paths. The connection is opened here only when
                    // the flag is clear.
                    if (!m_bOneDBConnOpened)
                    {
                        connection.Open();
                        m_bOneDBConnOpened = true;
                    }
                    int orderType = 5;
                    string oleDbQuery = "UPDATE Orders SET SplitCash=?,SplitCredit=?,SplitCheck=?,SplitOther=?,PayBy=?,Comment=? WHERE OrderID=?";
                    OleDbCommand command = new OleDbCommand(oleDbQuery, connection);
                    // Parameters are bound by position, so they are added in the SET order: cash,
                    // credit, check, other, PayBy, Comment, then OrderID. Their names do not
                    // matter.
                    command.Parameters.AddWithValue("@SplitCash", num2);
                    command.Parameters.AddWithValue("@SplitCredit", num4);
                    command.Parameters.AddWithValue("@SplitCheck", num3);
                    command.Parameters.AddWithValue("@SplitOther", num5);
                    // PayBy 5 is the code shown as Splitted in the server order list. The same
                    // code is passed to vHandleCashierClick.
                    command.Parameters.AddWithValue("@PayBy", orderType);
                    command.Parameters.AddWithValue("@Comment", str2);
                    command.Parameters.AddWithValue("@OrderID", num6);
                    command.ExecuteNonQuery();
                    this.vHandleCashierClick(num6, orderType);
                }
                catch (OleDbException exception)
                {
                    string message = exception.Message;
                    connection.Close();
                    m_bOneDBConnOpened = false;
                    MessageBox.Show("Database error: " + message);
                    this.Cursor = Cursors.Default;
                    return;
                }
                // On success, the amount boxes reset to 0.00 and the view returns to the order
                // manager tab. On a database error, the message is shown and the tab stays as it
                // is.
                m_bOneDBConnOpened = false;
                connection.Close();
                this.textBoxSplitAmontCash.Text = "0.00";
                this.textBoxSplitAmontCheck.Text = "0.00";
                this.textBoxSplitAmontCredit.Text = "0.00";
                this.textBoxSplitAmontOther.Text = "0.00";
                this.tabControl1.SelectedIndex = this.TAB_ORDER_MGR;
            }
            else
            {
                MessageBox.Show("Please complete splitted new order first.");
            }
        }

        private void textBoxCreditCard_TextChanged(object sender, EventArgs e)
        {
            string str = this.labelIDvalue.Text.ToUpper();
            str.Equals("");
        }

        /// <summary>
        /// Updates customer info when the pointer leaves the card box, but only when a customer ID
        /// is shown and card text has been entered.
        /// </summary>
        private void textBoxCreditCard_MouseLeave(object sender, EventArgs e)
        {
            string str = this.labelIDvalue.Text.ToUpper();
            if (!str.Equals("") && (this.textBoxCreditCard.Text != ""))
            {
                this.vUpdateCustomerInfo();
            }
        }

        private void buttonRemoveFromOrderTouch_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Removes a touch-list row from the current order. When m_iShowOrderTab is 1, rows with an
        /// empty first column are ignored. Otherwise the grid row with the same index is selected
        /// and its first column set to true before vRemoveItemsFromCurrentOrderGrid runs, so the
        /// list and the grid must share row order. In the other view, the index goes to
        /// vRemoveItemsFromCurrentOrderList.
        /// </summary>
        private void vHandleOrderTouthListDoubleClick(object sender, EventArgs e)
        {
            ListView view = sender as ListView;
            int num = view.SelectedIndices[0];
            if (this.m_iShowOrderTab == 1)
            {
                if (view.Items[num].SubItems[0].Text != "")
                {
                    this.dataGridCurrentOrder.Select(num);
                    this.dataGridCurrentOrder[num, 0] = true;
                    this.vRemoveItemsFromCurrentOrderGrid();
                }
            }
            else
            {
                this.vRemoveItemsFromCurrentOrderList(num);
            }
        }

        private void buttonReceiptFromOrderTouch_Click(object sender, EventArgs e)
        {
            this.vPrintReceipt();
        }

        private void buttonSendOrderFromOrderTouch_Click(object sender, EventArgs e)
        {
            this.vSendCurrentOrder();
        }

        private void buttonResetFromOrderTouch_Click(object sender, EventArgs e)
        {
            this.vResetForNewOrder(0);
        }

        /// <summary>
        /// Sending from the touch list and from buttonSendOrderFromOrderTouch both go through
        /// vSendCurrentOrder.
        /// </summary>
        private void HandleSendOrderFromTouchList(object sender, EventArgs e)
        {
            this.vSendCurrentOrder();
        }
    }
}
