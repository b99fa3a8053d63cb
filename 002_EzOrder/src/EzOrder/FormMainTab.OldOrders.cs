/*
 * Runs the old-orders tab of the main form and a few settings-tab actions. Clicking a row in the
 * order list grid loads that order's header from the Orders table into m_OldOI and its lines from
 * OrderDetails into alOldOrder, then binds them to the detail grid and the tip, discount and
 * comment controls; the same loaders fill m_currentOI and alOrder for a current order. Update,
 * void-item and print actions read these fields and the grids back, recompute totals from the item
 * list, write Orders and OrderDetails through OleDb, and reload the list. Update needs an order
 * already loaded and the clicked row number left in labelOrderListRow. Most editing actions first
 * ask for a PIN when login mode is 0 and security level is 2; backup and reset always ask.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Management;

namespace EzOrder
{
	/// <summary>
	/// Summary description for FormMainTab.
	/// </summary>
	public partial class FormMainTab : System.Windows.Forms.Form
	{
        /// <summary>
        /// Opens the number pad with the tip from column 7 of the current row. On OK the entry is
        /// written to the column of the current cell, not necessarily column 7. When the tip cell
        /// is empty the pad is not shown.
        /// </summary>
        private void TipTextBoxDoubleClickHandler2(Object sender, EventArgs e)
        {
            Point p = Cursor.Position;

            int iRow = dataGridOrderList.CurrentCell.RowNumber;
            int newCol = dataGridOrderList.CurrentCell.ColumnNumber;
            string strTip = dataGridOrderList[iRow, 7].ToString();
            if ((strTip != null) && (strTip != ""))
            {
                FormNumPad formNumPad = new FormNumPad();
                formNumPad.m_strEntry = strTip;

                if (formNumPad.ShowDialog() == DialogResult.OK)
                {
                    // Writing through the grid indexer updates the bound data source; Select then
                    // re-highlights the edited row.
                    this.dataGridOrderList[iRow, newCol] = formNumPad.m_strEntry;
                    dataGridOrderList.ResetBackColor();
                    dataGridOrderList.Update();
                    dataGridOrderList.Select(iRow);
                }
            }
        }

        /// <summary>
        /// Records the clicked row in labelOrderListRow, which vUpdateOldOrder and the paid and
        /// pay-by lookups later parse as a row index. Column 5 holds the order ID passed on for
        /// display. Any exception, such as one from an empty grid, is ignored and the display stays
        /// as it was.
        /// </summary>
        private void dataGridOrderList_Click(object sender, EventArgs e)
        {
            int newRow = dataGridOrderList.CurrentCell.RowNumber;
            int newCol = dataGridOrderList.CurrentCell.ColumnNumber;

            labelOrderListRow.Text = newRow.ToString();

            try
            {
                string strOrderID = dataGridOrderList[newRow, 5].ToString();
                if ((strOrderID != null) && (strOrderID != ""))
                {
                    this.vDisplayCurrentSelectedOrder(strOrderID);
                }
            }
            catch (Exception)
            {
            }
        }

		/// <summary>
		/// Reads one Orders row and stores it as an OrderInfo: in m_OldOI when iOption is 0,
		/// otherwise in m_currentOI, and also in m_ModifyOrderOI when iOption equals
		/// FOR_MODIFY_ORDER. Fields are taken by column position, so the switch below depends on
		/// the physical column order of Orders. Columns 0 and 16 to 19 are read but not used.
		/// </summary>
		protected void vBuildOrderInformation(string strOrderID, int iOption)
		{
			// iOption: 0 - for old order 
			//			1 - for current order
            if (iOption == 0)
            {
                // Clearing the target first means that a failed query leaves it null.
                // vUpdateOldOrder and buttonUpdateOldOrder_Click test for that null.
                m_OldOI = null;
            }
            else
            {
                m_currentOI = null;
            }

            string strOrderDateTime = "";
            string strCardExpireDate = "";
            string strComment = "";
            string strServerID = "";
            string strServiceTable = "";
            string strCustomerID = "";           
            string strCreditNo = "";
            string strOrderTax = "";
            string strOrderTip = "";
            string strDiscount = "";
            string strAmountOff = "";
            string strOrderTotal = "";
            string strPayBy = "";
            string strOrderType = "";
            string strPaid = "";
            string strFinalTotal = "";

            int iPayBy = 0;
            int iOrderType = 0;

            float sTotal = 0;
            float sTax = 0;
            bool bPaid = false;
            float sDiscount = 0;
            float sAmountOff = 0;
            float sFinalTotal = 0;

            // The ID is converted to an integer before the query runs. A non-numeric ID throws
            // FormatException here, outside the try, and the OleDbException handler does not catch
            // it.
            string strBuildOrderInformation = "SELECT * FROM Orders WHERE OrderID=" + Convert.ToInt32(strOrderID);
            OleDbConnection conn = new OleDbConnection(m_connStrOrderDB);
            OleDbCommand cmd = new OleDbCommand(strBuildOrderInformation, conn);

            try// to open database and get order information
            {
                conn.Open();
                OleDbDataReader dr = cmd.ExecuteReader();

                int i=0;
                // When no row matches, the defaults above stay in place and an OrderInfo with
                // empty strings and zero amounts is still built. When several rows match, the
                // values of the last row win.
                while(dr.Read()) 
                {
                    for (int j=0;j < dr.FieldCount;j++)
                    {
                        string strFieldName = dr.GetName(j);
                        string strFieldValue = dr.GetValue(j).ToString();

                        switch(j)
                        {
                            case 1:
                                strCustomerID = strFieldValue;
                                break;
                            case 2:
                                strServerID = strFieldValue;
                                break;
                            case 3:
                                strServiceTable = strFieldValue;
                                break;
                            case 4:
                                strOrderDateTime = strFieldValue;
                                break;
                            case 5:
                                strPayBy = strFieldValue;
                                // PayBy, OrderType, OrderTotal, OrderTax, Paid, Discount and
                                // AmountOff must hold convertible values. A null converts to an
                                // empty string and throws FormatException. Only column 20 (final
                                // total) accepts an empty value, which leaves it at 0.
                                iPayBy = Convert.ToInt32(strPayBy);
                                break;
                            case 6:
                                strOrderType = strFieldValue;
                                iOrderType = Convert.ToInt32(strOrderType);
                            break;
                            case 7:
                                strCreditNo = strFieldValue;
                                break;
                            case 8:
                                strCardExpireDate = strFieldValue;
                                break;
                            case 9:
                                strComment= strFieldValue;
                                break;
                            case 10:
                                strOrderTotal= strFieldValue;
                                sTotal = Convert.ToSingle( strOrderTotal);
                                break;
                            case 11:
                                strOrderTax = strFieldValue;
                                sTax = Convert.ToSingle(strOrderTax);
                                break;
                            case 12:
                                strPaid = strFieldValue;
                                bPaid = Convert.ToBoolean(strPaid);
                                break;
                            case 13:
                                // The tip is kept only as text. It is not parsed and is not passed
                                // to OrderInfo.
                                strOrderTip = strFieldValue;
                                break;
                            case 14:
                                strDiscount = strFieldValue;
                                sDiscount = Convert.ToSingle(strDiscount);
                                break;
                            case 15:
                                strAmountOff = strFieldValue;
                                sAmountOff = Convert.ToSingle(strAmountOff);
                                break;
                            case 20:
                                strFinalTotal = strFieldValue;
                                if (strFinalTotal != "")
                                    sFinalTotal = Convert.ToSingle(strFinalTotal);
                                break;
                        }
                    }
                    i++;
                }
                dr.Close();
                conn.Close();            

                if (iOption == 0)
                {
                    // An old order is always built with 0 as its last argument. A current order
                    // receives iOption there instead.
                    m_OldOI = new OrderInfo(strOrderID, strCustomerID, strServerID, strServiceTable, strOrderDateTime, iPayBy, iOrderType, 
                                           strCreditNo, strCardExpireDate, strComment, sTotal, sTax, bPaid, sDiscount, sAmountOff, sFinalTotal, 0);
                }
                else
                {
                    m_currentOI = new OrderInfo(strOrderID, strCustomerID, strServerID, strServiceTable, strOrderDateTime, iPayBy, iOrderType, 
                                                strCreditNo, strCardExpireDate, strComment, sTotal, sTax, bPaid, sDiscount, sAmountOff, sFinalTotal, iOption);
                    if (iOption == (int) FOR_MODIFY_ORDER)
                    {
                        // A second, separate OrderInfo holds the order as it was loaded for
                        // modification, apart from m_currentOI.
                        m_ModifyOrderOI = new OrderInfo(strOrderID, strCustomerID, strServerID, strServiceTable, strOrderDateTime, iPayBy, iOrderType, 
                            strCreditNo, strCardExpireDate, strComment, sTotal, sTax, bPaid, sDiscount, sAmountOff, sFinalTotal, iOption);
                    }
                }
                
                this.vDisplayOrderTip(sTax.ToString());
                // display discount
                this.vDisplayOrderDiscount(sTotal, sAmountOff, sFinalTotal);
                // These controls belong to the old-order view, but they are filled for every
                // iOption.
                this.textBoxOrderComment.Text = strComment;
                comboBoxOldOrderFor.Text = strServiceTable;
                labelOrderDateTime.Text = strOrderDateTime;
                labelOrderID.Text = strOrderID;
            }

            catch(OleDbException ex)
            {
                string strErr = ex.Message;
               conn.Close();
             }
            conn.Close();
		}

		/// <summary>
		/// Loads the lines of one order by joining Items to OrderDetails. iOrderType 0 fills
		/// alOldOrder and binds it with BindOldOrderData. Any other value fills alOrder, rewrites
		/// statuses as described at case 7, and binds it with BindOrderData(iOrderType). The switch
		/// reads fields by their position in the SELECT list: 0 ItemID, 1 ShortName, 2 ItemName, 3
		/// UnitPrice, 5 Quantity, 6 Comment, 7 Status and 8 CategoryID. Position 4, the OrderID, is
		/// skipped.
		/// </summary>
		protected void vBuildOrderDetails(string strOrderID, int iOrderType)
		{
			if (iOrderType == 0)
			{
				if (alOldOrder.Count > 0)
				{
					alOldOrder.Clear();
				}
			}
			else
			{
				if (alOrder.Count > 0)
				{
					alOrder.Clear();
				}
			}

			string strGetOrderDetail = "SELECT [Items].[ItemID], [Items].[ShortName], [Items].[ItemName], [OrderDetails].[UnitPrice], [OrderDetails].[OrderID], [OrderDetails].[Quantity], [OrderDetails].[Comment], [OrderDetails].[Status], [Items].[CategoryID] FROM Items INNER JOIN OrderDetails ON [Items].[ItemID]=[OrderDetails].[ItemID] WHERE (((["
				+"OrderDetails"+"].["+"OrderID"+"])=?))";
			OleDbConnection conn = new OleDbConnection(m_connStrOrderDB);
			OleDbCommand cmd = new OleDbCommand(strGetOrderDetail, conn);
			// OleDb binds ? placeholders by position, not by name, so this single value fills the
			// one placeholder in the WHERE clause.
			cmd.Parameters.AddWithValue("@OrderID", strOrderID ?? "");

			string strItemID = "";
			string strItemName = "";
			string strItemPrice = "";
			string strItemQty = "";
			string strItemComment = "";
			bool bVoid = false;
			int iStatus = 0;
			int iItemID = 0;
			int iCategoryID = 0;
			int iCount = 0;
			string strItemShortName = "";

			try
			{
				conn.Open();

				OleDbDataReader dr = cmd.ExecuteReader();

				while(dr.Read()) 
				{
					for (int i=0;i < dr.FieldCount;i++)
					{
						string strFieldName = dr.GetName(i);
						string strFieldValue = dr.GetValue(i).ToString();

						switch(i)
						{
							case 0:
								strItemID = strFieldValue;
								break;
							case 1:
								strItemShortName = strFieldValue;
								break;
							case 2:
								strItemName = strFieldValue;				
								break;
							case 3:
								strItemPrice = strFieldValue;
								break;
							case 5:
								strItemQty = strFieldValue;
								break;
							case 6:
								strItemComment = strFieldValue;
								break;
							// Status 3 means voided and is kept as is. Any other status is
							// rewritten to 0 (new item) when loading into a new order, or to 4
							// (modify item) for FOR_MODIFY_ORDER and FOR_RELOAD_ORDER, whose
							// sending deletes and rewrites the lines. Old orders (type 0) keep
							// their stored status.
							case 7:
								iStatus= Convert.ToInt32(strFieldValue);
								if (iStatus == 3)
								{
									bVoid = true;
								}
								else
								{
									bVoid = false;
								}
								if (iOrderType == 1)	// new order
								{
									if (iStatus != 3)	// not void
									{
										iStatus = 0;	// new item
									}
								}
								else if (iOrderType == FOR_MODIFY_ORDER || iOrderType == FOR_RELOAD_ORDER)	// modify order
								{
									if (iStatus != 3)	// not void
									{
										iStatus = 4;	// modify item
									}
								}
								break;
							case 8:
								iCategoryID = Convert.ToInt32(strFieldValue);
								break;
						}
					}
					// ItemID, UnitPrice and Quantity are parsed once per row, after all its fields
					// are read. A row with a non-numeric value throws FormatException, which the
					// OleDbException handler does not catch.
					iItemID = Convert.ToInt32(strItemID);

					// Each line also gets its ordering number from the item hash table, keyed by
					// item ID.
					Order tempOrder = new Order(iItemID, strItemName, Convert.ToSingle(strItemPrice), Convert.ToSingle(strItemQty), strItemComment, iCategoryID, iStatus, strItemShortName, GetItemOrderingNumInHashTbl(iItemID));

					// Inserting at Count appends, so the list keeps the order in which the reader
					// returned the rows.
					int iCurrentOrderListIndex = 0;
					if (iOrderType == 0)
					{
						iCurrentOrderListIndex = alOldOrder.Count;
						alOldOrder.Insert(iCurrentOrderListIndex, tempOrder);
					}
					else
					{
						iCurrentOrderListIndex = alOrder.Count;
						alOrder.Insert(iCurrentOrderListIndex, tempOrder);
					}
					
					iCount++;
				}
				
				dr.Close();
				conn.Close();
			}
			
			catch(OleDbException ex)
			{
				string strErr = ex.Message;
                conn.Close();
                // On a database error the method returns before binding. The list was cleared at
                // the start and may hold only the rows read before the failure.
                return;
             }
			conn.Close();

			if (iOrderType == 0)
			{
				BindOldOrderData(0);
			}
			else
			{
				BindOrderData(iOrderType);
			}
		}

        /// <summary>
        /// Prints a copy of the loaded old order, marked DUPLICATE RECORD. After the optional PIN
        /// check, bAskForOrderNum must succeed. The body comes from strFormatOrderString when
        /// m_iOrderPrintingFormatType is 0, otherwise from strFormatReceiptStringEx. The text is
        /// written to OldOrder.txt in the application folder, overwriting any earlier copy, and
        /// that file is sent to m_BarcodePrinter. Any exception, including one from a null m_OldOI,
        /// stops the print without a message.
        /// </summary>
        private void buttonPrintOldOrder_Click(object sender, EventArgs e)
        {

            try
            {
                if ((m_iLoginMode == 0) && (m_iUserSecurityLevel == 2))
                {
                    FormNumPad formNumPad = new FormNumPad();
                    formNumPad.m_strEntry = "";
                    formNumPad.m_Title = "Enter PIN number";
                    if (formNumPad.ShowDialog() == DialogResult.OK)
                    {
                        // Cancelling the pad and entering a wrong PIN both end with the same
                        // message and no print.
                        if (m_NoLoginSecurityPIN != formNumPad.m_strEntry)
                        {
                            MessageBox.Show("Invalid PIN Number");
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Invalid PIN Number");
                        return;
                    }
                }

                int iOrderNum = 0;
                if (!bAskForOrderNum(ref iOrderNum)) return;
                string strHeading = this.strGetPrintHeading(true, false, false, false, false);
                string strOrderInfo = "";
                if (m_iOrderPrintingFormatType == 0)
                {
                    strOrderInfo = this.strFormatOrderString(m_OldOI, false);
                }
                else
                {
                    strOrderInfo = this.strFormatReceiptStringEx(m_OldOI, false, 1, false);
                }

                string strCustInfo = "";
                // A customer block is added only when the order has a customer ID and
                // GetCustomerInfo finds that customer. The ID must parse as an integer.
                if ((m_OldOI.strGetCustomerID() != "") && (m_OldOI.strGetCustomerID() != null))
                {
                    int iCustID = Int32.Parse(m_OldOI.strGetCustomerID().ToString());
                    CustInfo ciTemp1 = this.GetCustomerInfo(iCustID);

                    if (ciTemp1 != null)
                    {
                        // Builds five lines from the customer record: phone, address, apartment
                        // number, city, then zipcode on a line of its own, followed by a blank
                        // line.
                        strCustInfo = "Ph  :" + ciTemp1.GetPhone() + "\r\n" +
                                            "Add1:" + ciTemp1.GetAddress() + "\r\n" +
                                            "Add2:" + ciTemp1.GetAptNo() + "\r\n" +
                                            "Zip :" + ciTemp1.GetCity() + "\r\n" +
                                            ciTemp1.GetZipcode() + "\r\n\r\n";
                    }
                }

                // Final layout: the DUPLICATE RECORD banner, the heading, the optional customer
                // block, then the order body.
                strOrderInfo = "DUPLICATE RECORD" + "\r\n\r\n" + strHeading + strCustInfo + strOrderInfo;
                string strOldOrderPath = m_AppPath + "\\" + "OldOrder.txt";

                StreamWriter sfwrtr = new StreamWriter(strOldOrderPath, false);
                sfwrtr.Write(strOrderInfo);
                sfwrtr.Close();
                vPrinting(strOldOrderPath, m_BarcodePrinter);
            }
            catch (Exception)
            {
            }
        }

		/// <summary>
		/// Saves the edits to the displayed old order after the optional PIN check. It refuses when
		/// no order is loaded or no row was clicked. When the whole current row is selected and its
		/// order ID in column 5 differs from the displayed labelOrderID, it also refuses, so the
		/// wrong order is not written. When only a cell is selected, that check is skipped and the
		/// displayed order is updated.
		/// </summary>
		private void buttonUpdateOldOrder_Click(object sender, EventArgs e)
		{
            if ((m_iLoginMode == 0) && (m_iUserSecurityLevel == 2))
            {
                FormNumPad formNumPad = new FormNumPad();
                formNumPad.m_strEntry = "";
                formNumPad.m_Title = "Enter PIN number";
                if (formNumPad.ShowDialog() == DialogResult.OK)
                {
                    if (m_NoLoginSecurityPIN != formNumPad.m_strEntry)
                    {
                        MessageBox.Show("Invalid PIN Number");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Invalid PIN Number");
                    return;
                }
            }

            if ((m_OldOI == null) || (labelOrderListRow.Text == ""))
			{
				MessageBox.Show("Please load old order first.","Order Management", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if (dataGridOrderList.IsSelected(dataGridOrderList.CurrentRowIndex))
			{
				string strCurrentOrderID = dataGridOrderList[dataGridOrderList.CurrentRowIndex, 5].ToString();

				if (labelOrderID.Text != strCurrentOrderID)	// the selected order differ from displayed order
				{
					string strMesg = "";
					strMesg = "Which order # " + strCurrentOrderID + "(selected) or " + labelOrderID.Text + "(displayed) will be updated? [Hint: re-click and select full row]";
					MessageBox.Show(strMesg , "Order Management", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
			}
			vUpdateOldOrder();
		}
		
		/// <summary>
		/// Writes the displayed old order back to Orders, then writes each item's status to
		/// OrderDetails, and finally rebuilds m_OldOI and reloads the list. The total and tax are
		/// recomputed from alOldOrder by sGetOrderTotal. The tip comes from column 7 of the grid's
		/// current row. Paid and pay-by come from columns 1 and 2 of the row number stored in
		/// labelOrderListRow. Table, comment, discount and amount off come from their controls.
		/// </summary>
		private void vUpdateOldOrder()
		{
			OleDbConnection conn = new OleDbConnection(m_connStrOrderDB);

			if (m_OldOI != null)
			{
                int iOrderID = Convert.ToInt32(m_OldOI.strGetOrderID());
				string strUpdateOldOrderItem = "";
                float sTax = 0;
                float sTotal = this.sGetOrderTotal(ref sTax, false);
                float sTip = this.sGetOrderTip();
                string strPaid = "0";

                // The Paid column is compared as text, so only a cell whose value reads "true" in
                // any case counts as paid. That marks the order paid as '1'.
                if (dataGridOrderList[Convert.ToInt32(labelOrderListRow.Text), 1].ToString().ToUpper() == "TRUE")
                {
                    strPaid = "1";
                }
                string sPayBy = "0";
                sPayBy = dataGridOrderList[Convert.ToInt32(labelOrderListRow.Text), 2].ToString().ToUpper();
                int iPayBy = 0;
                // A single character is taken as a numeric pay-by code. Longer text is treated as
                // a payment name: its position in m_alPayByList is used, and when it is not in the
                // list iGetOtherPaymentValue resolves it. For example "Cash" becomes the index of
                // the matching list entry.
                if (sPayBy.Length == 1)
                {
                    if (sPayBy != "" && sPayBy != null)
                    {
                        iPayBy = Convert.ToInt32(sPayBy);
                    }
                    else
                    {
                        iPayBy = m_OldOI.iGetPayBy();
                    }
                }
                else
                {
                    iPayBy = iGetPayByIndex(sPayBy);
                    if (iPayBy < 0)
                    {
                        iPayBy = iGetOtherPaymentValue(sPayBy);
                    }
                }

                string strOldOrderFor = comboBoxOldOrderFor.Text;
                string strOrderComment = textBoxOrderComment.Text;
                // The discount and amount-off boxes must hold numbers. Otherwise FormatException
                // is thrown here, before anything is written to the database.
                float sDiscount = System.Convert.ToSingle(comboBoxDiscount.Text);
                float sOrderAmountOff = System.Convert.ToSingle(textBoxAmountOff.Text);

                if (strPaid == "1")
                {
                    // A paid order is also given OrderStatus=4. An unpaid order leaves OrderStatus
                    // unchanged. The numeric values are concatenated into the SQL text, and the
                    // string fields go through placeholders.
                    strUpdateOldOrderItem = "UPDATE Orders SET OrderStatus=4, Paid='" + strPaid + "', ServerID=?, ServiceTable=?, " +
                                            "PayBy =" + iPayBy + ",OrderType=" + m_OldOI.iGetOrderType() + ",OrderTotal=" + sTotal + ",OrderTax=" + sTax + ", OrderTip=" + sTip + ", " +
                                            "CreditCardNo=?, CardExpireDate=?, Comment=?, Discount=" + sDiscount +  ", " +
                                            "AmountOff=" + sOrderAmountOff + " WHERE OrderID=" + iOrderID;
                }
                else
                {
                    strUpdateOldOrderItem = "UPDATE Orders SET Paid='" + strPaid + "', ServerID=?, ServiceTable=?, " +
                                             "PayBy =" + iPayBy + ",OrderType=" + m_OldOI.iGetOrderType() + ",OrderTotal=" + sTotal + ",OrderTax=" + sTax + ", OrderTip=" + sTip + ", " +
                                             "CreditCardNo=?, CardExpireDate=?, Comment=?, Discount=" + sDiscount + ", " +
                                             "AmountOff=" + sOrderAmountOff + " WHERE OrderID=" + iOrderID;
                }
				
				OleDbCommand cmd = new OleDbCommand(strUpdateOldOrderItem, conn);
				// These five AddWithValue calls must stay in the same order as the ? placeholders
				// in the UPDATE text: ServerID, ServiceTable, CreditCardNo, CardExpireDate and
				// Comment, because OleDb matches them by position.
				cmd.Parameters.AddWithValue("@ServerID", m_OldOI.strGetServerID() ?? "");
				cmd.Parameters.AddWithValue("@ServiceTable", strOldOrderFor ?? "");
				cmd.Parameters.AddWithValue("@CreditCardNo", m_OldOI.strGetCreditNo() ?? "");
				cmd.Parameters.AddWithValue("@CardExpireDate", m_OldOI.strGetCardExpireDate() ?? "");
				cmd.Parameters.AddWithValue("@Comment", strOrderComment ?? "");

				try// to open database and update old order
				{
					conn.Open();
					cmd.ExecuteNonQuery();
					// The Orders row is updated first, then each line in turn. Each line update
					// matches on OrderID and ItemID, so when an order holds the same item twice,
					// every matching row ends with the status of the last such item in alOldOrder.
					foreach (Order tempOrder in alOldOrder)
					{
						int iOrderedItemID = tempOrder.iGetItemID();
						strUpdateOldOrderItem = "UPDATE OrderDetails SET  Status="+tempOrder.iGetItemStatus()+" WHERE OrderID="+iOrderID+" and ItemID="+iOrderedItemID;
						cmd = new OleDbCommand(strUpdateOldOrderItem, conn);
						cmd.ExecuteNonQuery();
					}
				}  
				catch(OleDbException ex)
				{
					string strErr = ex.Message;
					MessageBox.Show(strErr, "Order Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
					conn.Close();
					return;
				}
				conn.Close();

                string updatedOrderID = m_OldOI.strGetOrderID();
				string updatedCustomerID = m_OldOI.strGetCustomerID();
				string updatedServerID = m_OldOI.strGetServerID();
				string updatedOrderDateTime = m_OldOI.strGetOrderDateTime();
				string updatedCreditCardNo = m_OldOI.strGetCreditNo();
				string updatedCardExpireDate = m_OldOI.strGetCardExpireDate();
				bool updatedPaid = false;

				if (dataGridOrderList[Convert.ToInt32(labelOrderListRow.Text), 1].ToString().ToUpper() == "TRUE")
				{
					updatedPaid  = true;
				}

                // m_OldOI is replaced with a new OrderInfo that keeps the stored identity fields
                // (IDs, date and card data) and takes the table, comment, totals and discounts
                // just written.
                m_OldOI= new OrderInfo(updatedOrderID, 
										            updatedCustomerID, 
										            updatedServerID, 
										            strOldOrderFor, 
										            updatedOrderDateTime, 
										            m_OldOI.iGetOrderType(), 
										            iPayBy, 
										            updatedCreditCardNo, 
										            updatedCardExpireDate, 
										            strOrderComment, 
										            sTotal, 
										            sTip, 
										            updatedPaid,
                                                    sTax,
                                                    sDiscount,
                                                    sOrderAmountOff,
										            0);

				// Reloading the list and redisplaying by ID refreshes both grids from the database
				// rather than from memory.
				this.vBuildOrderListFromDB(updatedOrderID);
				this.vDisplayCurrentSelectedOrder(updatedOrderID);
			}
		}

        /// <summary>
        /// The return value is the zero-based position of the matching entry, and the match ignores
        /// case. With no match, or for an empty list, it returns -1. For example, "cash" matches
        /// "CASH" at position 1 and returns 1.
        /// </summary>
        public static int iGetPayByIndex(string strPayBy)
        {
            int iPayBy = -1;
            string strPayBy2 = "";
            // A null argument throws NullReferenceException here.
            strPayBy = strPayBy.ToUpper();
            foreach (string strTemp1 in m_alPayByList)
            { 
                // The counter is incremented before the comparison, so the first entry compares at
                // position 0.
                iPayBy++;
                strPayBy2 = strTemp1.ToUpper();
                if (strPayBy2 == strPayBy)
                {
                    return iPayBy;
                }
            }
            return -1;
        }

        /// <summary>
        /// Spreads an amount given as text over four single-digit combo boxes: tens, units, tenths
        /// and hundredths. The text is split on '.'. An integer part of one or two digits fills the
        /// first two boxes, and one or two decimals fill the last two. Longer parts are ignored and
        /// leave zeros. For example "7.5" shows 0,7,5,0; "12.34" shows 1,2,3,4; "123.45" shows
        /// 0,0,4,5. A non-digit character in a used part throws FormatException.
        /// </summary>
        protected void vDisplayOrderTip(string strOrderTip)
        {
            int iTipDigit4 = 0, iTipDigit3 = 0, iTipDigit2 = 0, iTipDigit1 = 0;
            string sDigitAfterDot = "";
            string sDigitBeforeDots = "";
            string[] strArrayBufPostion = strOrderTip.Split('.');
            if (strArrayBufPostion.Length == 1) // no dot in it, like 123
            {
                sDigitBeforeDots = strArrayBufPostion[0];
                if (sDigitBeforeDots.Length == 1) // 1
                {
                    iTipDigit2 = Convert.ToInt32(sDigitBeforeDots);
                }
                else if (sDigitBeforeDots.Length == 2) // 12 
                {
                    iTipDigit1 = Convert.ToInt32(sDigitBeforeDots.Substring(0, 1));
                    iTipDigit2 = Convert.ToInt32(sDigitBeforeDots.Substring(1, 1));
                }
            }
            else if (strArrayBufPostion.Length == 2) // dot in it, like 123.45
            {
                sDigitBeforeDots = strArrayBufPostion[0];
                sDigitAfterDot = strArrayBufPostion[1];

                if (sDigitBeforeDots.Length == 1) // 1
                {
                    iTipDigit2 = Convert.ToInt32(sDigitBeforeDots);
                }
                else if (sDigitBeforeDots.Length == 2) // 12 
                {
                    iTipDigit1 = Convert.ToInt32(sDigitBeforeDots.Substring(0, 1));
                    iTipDigit2 = Convert.ToInt32(sDigitBeforeDots.Substring(1, 1));
                }

                if (sDigitAfterDot.Length == 1) // 1
                {
                    iTipDigit3 = Convert.ToInt32(sDigitAfterDot);
                }
                else if (sDigitAfterDot.Length == 2) // 12 
                {
                    iTipDigit3 = Convert.ToInt32(sDigitAfterDot.Substring(0, 1));
                    iTipDigit4 = Convert.ToInt32(sDigitAfterDot.Substring(1, 1));
                }
            }

            // Each Update call repaints its box immediately, rather than at the next paint cycle.
            this.comboBoxTip1Digit.Text = iTipDigit1.ToString();
            this.comboBoxTip1Digit.Update();
            this.comboBoxTip2Digit.Text = iTipDigit2.ToString();
            this.comboBoxTip2Digit.Update();
            this.comboBoxTip3Digit.Text = iTipDigit3.ToString();
            this.comboBoxTip3Digit.Update();
            this.comboBoxTip4Digit.Text = iTipDigit4.ToString();
            this.comboBoxTip4Digit.Update();
        }

        /// <summary>
        /// Returns the tip in column 7 of the grid's current row as a float. When there is no such
        /// row or the text does not parse, it returns 0.
        /// </summary>
        private float sGetOrderTip()
        {
            float sOrderTip = 0;
            try
            {
                string strOrderTip1 = dataGridOrderList[dataGridOrderList.CurrentRowIndex, 7].ToString();
                sOrderTip = Convert.ToSingle(strOrderTip1);
            }
            catch (Exception)
            {
                sOrderTip = 0;
            }
            return sOrderTip;
        }
		
		/// <summary>
		/// Adds price times quantity over alOrder when bCurrentOrder is true, otherwise over
		/// alOldOrder. Items with status 3 (void) are skipped. Items flagged non-taxable in the
		/// item hash table go into a separate sum that gets no tax. The tax on the taxable sum is
		/// returned through sTax, and the result is non-taxable plus taxable plus tax. Example: a
		/// taxable 10.00, a non-taxable 5.00 and sTaxRate 0.08 give sTax 0.80 and a return of
		/// 15.80.
		/// </summary>
		private float sGetOrderTotal(ref float sTax, bool bCurrentOrder)
		{
			float sTotal = 0;
			sTax = 0;
            float sNonTaxableTotal = 0;

			if (bCurrentOrder)
			{
				foreach (Order tempOrder in alOrder)
				{
                    if (this.GetItemNonTaxableInHashTbl(tempOrder.ItemID) && tempOrder.iGetItemStatus() != 3)
                    {
                        sNonTaxableTotal += tempOrder.sGetItemPrice() * tempOrder.sGetItemQty();
                    }
                    else if  (tempOrder.iGetItemStatus() != 3)
                    {
                        sTotal += tempOrder.sGetItemPrice() * tempOrder.sGetItemQty();
                    }
				}
			}
			else
			{
				foreach (Order tempOrder in alOldOrder)
				{
                    if (this.GetItemNonTaxableInHashTbl(tempOrder.ItemID) && tempOrder.iGetItemStatus() != 3)
                    {
                        sNonTaxableTotal += tempOrder.sGetItemPrice() * tempOrder.sGetItemQty();
                    }
                    else if  (tempOrder.iGetItemStatus() != 3)
                    {
                        sTotal += tempOrder.sGetItemPrice() * tempOrder.sGetItemQty();
                    }
				}
			}

			sTax = sTotal * sTaxRate;

			return sNonTaxableTotal + sTotal + sTax;
		}

        /// <summary>
        /// Same calculation as sGetOrderTotal, but over alOrderMobile. With bCurrentOrder false no
        /// items are summed, so both sTax and the result are 0.
        /// </summary>
        private float sGetMobileOrderTotal(ref float sTax, bool bCurrentOrder)
        {
            float sTotal = 0;
            sTax = 0;
            float sNonTaxableTotal = 0;

            if (bCurrentOrder)
            {
                foreach (Order tempOrder in alOrderMobile)
                {
                    if (this.GetItemNonTaxableInHashTbl(tempOrder.ItemID) && tempOrder.iGetItemStatus() != 3)
                    {
                        sNonTaxableTotal += tempOrder.sGetItemPrice() * tempOrder.sGetItemQty();
                    }
                    else if  (tempOrder.iGetItemStatus() != 3)
                    {
                        sTotal += tempOrder.sGetItemPrice() * tempOrder.sGetItemQty();
                    }
                }
            }
            sTax = sTotal * sTaxRate;

            return sNonTaxableTotal + sTotal + sTax;
        }

		/// <summary>
		/// Replaces the item at iItemIndex with a copy whose status is 3 (void) when bVoid is true,
		/// or 2 otherwise. Every other field is copied, and the ordering number is looked up again.
		/// The item is replaced rather than changed in place. An index outside the list leaves
		/// oiTemp null, and RemoveAt then throws ArgumentOutOfRangeException.
		/// </summary>
		public void vVoidOldOrderItem(int iItemIndex, bool bVoid)
		{
			int iArrayIndex = 0;
			Order oiTemp = null;
			foreach (Order tempOrder in alOldOrder)
			{
				if (iArrayIndex == iItemIndex)
				{
					if (bVoid)
					{
						oiTemp = new Order(tempOrder.iGetItemID(), tempOrder.strGetItemName(), tempOrder.sGetItemPrice(), tempOrder.sGetItemQty(), tempOrder.strGetItemComment(), tempOrder.iGetItemCategoryID(), 3, tempOrder.strGetItemShortName(), GetItemOrderingNumInHashTbl(tempOrder.iGetItemID()));
					}
					else
					{
						oiTemp = new Order(tempOrder.iGetItemID(), tempOrder.strGetItemName(), tempOrder.sGetItemPrice(), tempOrder.sGetItemQty(), tempOrder.strGetItemComment(), tempOrder.iGetItemCategoryID(), 2, tempOrder.strGetItemShortName(), GetItemOrderingNumInHashTbl(tempOrder.iGetItemID()));
					}
					break;
				}
				iArrayIndex++;
			}

			alOldOrder.RemoveAt(iItemIndex);
            alOldOrder.Insert(iItemIndex, oiTemp);
		}

        private void dataGridOrderDetail_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When a click lands on a cell of the detail grid, barcode scanning is enabled
        /// (m_iUseBarcodeScanner is 1) and the cursor is not already being watched, cursor watching
        /// starts. Errors are ignored.
        /// </summary>
        private void dataGridOrderDetail_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                Point pt = new Point(e.X, e.Y);
                DataGrid.HitTestInfo hitTest = this.dataGridOrderDetail.HitTest(pt);

                if ((hitTest.Type == DataGrid.HitTestType.Cell) &&
                    (m_iUseBarcodeScanner == 1)
                    && (!bWatchCursor))
                {
                    startWatchCursor();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// After the optional PIN check and a successful bAskForOrderNum, FormVoidItem is shown
        /// modally with a reference back to this form. Then column 0 of each detail grid row is
        /// read as a void flag for the alOldOrder item at the same index. This assumes the grid
        /// rows and the list stay aligned one to one. Each item is rebuilt with status 3 when its
        /// flag reads "true" and with status 2 otherwise. The list is then rebound and saved
        /// through vUpdateOldOrder.
        /// </summary>
        private void buttonVoidItem_Click(object sender, EventArgs e)
        {
            if ((m_iLoginMode == 0) && (m_iUserSecurityLevel == 2))
            {
                FormNumPad formNumPad = new FormNumPad();
                formNumPad.m_strEntry = "";
                formNumPad.m_Title = "Enter PIN number";
                if (formNumPad.ShowDialog() == DialogResult.OK)
                {
                    if (m_NoLoginSecurityPIN != formNumPad.m_strEntry)
                    {
                        MessageBox.Show("Invalid PIN Number");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Invalid PIN Number");
                    return;
                }
            }
            int iOrderNum = 0;
            if (!bAskForOrderNum(ref iOrderNum)) return;
            FormVoidItem frmVoidItem = new FormVoidItem();
            frmVoidItem.m_ptMainTab = this;
            frmVoidItem.ShowDialog();

            string strVoid = "false";
            int iItemArrayIndex = 0;

            if (alOrderTemp.Count > 0)
            {
                alOrderTemp.Clear();
            }
            int iRowIndex = 0;
            foreach (Order item in alOldOrder)
            {
                strVoid = dataGridOrderDetail[iRowIndex, 0].ToString();
                strVoid = strVoid.ToUpper();

                Order oiTemp = null;
                if (strVoid == "TRUE")
                {
                    oiTemp = new Order(item.iGetItemID(), item.strGetItemName(), item.sGetItemPrice(), item.sGetItemQty(), item.strGetItemComment(), item.iGetItemCategoryID(), 3, item.strGetItemShortName(), GetItemOrderingNumInHashTbl(item.iGetItemID()));
                }
                else
                {
                    oiTemp = new Order(item.iGetItemID(), item.strGetItemName(), item.sGetItemPrice(), item.sGetItemQty(), item.strGetItemComment(), item.iGetItemCategoryID(), 2, item.strGetItemShortName(), GetItemOrderingNumInHashTbl(item.iGetItemID()));
                }

                // The rebuilt items are staged in alOrderTemp because alOldOrder cannot be changed
                // while the foreach loop is enumerating it; an ArrayList enumerator throws once
                // its list changes.
                alOrderTemp.Insert(iRowIndex, oiTemp);
                iRowIndex = iRowIndex + 1;
            }

            if (alOldOrder.Count > 0)
            {
                alOldOrder.Clear();
            }

            iItemArrayIndex = 0;
            foreach (Order item in alOrderTemp)
            {
                alOldOrder.Insert(iItemArrayIndex, item);
                iItemArrayIndex = iItemArrayIndex + 1;
            }

            this.BindOldOrderData(0);
            this.vUpdateOldOrder();
        }

        /// <summary>
        /// Stores the picked date as a short date string in m_strOrderDate and reloads the order
        /// list with an empty order ID. An empty picker text leaves both unchanged.
        /// </summary>
        private void dateTimePickerOrderDate_ValueChanged(object sender, EventArgs e)
        {
            DateTime currentDateTime = System.DateTime.Now;
            string strCurrentDate = currentDateTime.ToShortDateString(); 
            string strTemp = dateTimePickerOrderDate.Text;

            if (strTemp != "")
            {
            	strCurrentDate = DateTime.Parse(strTemp).ToShortDateString(); 
            	m_strOrderDate = strCurrentDate;
            	vBuildOrderListFromDB("");
			}            	
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.vUpdateSystemSetting();
        }

        private void menuItemUserManual_Click(object sender, EventArgs e)
        {
            // The guide is looked for only in the application folder, under this exact file name.
            string strUserGuidPath_temp = m_AppPath + "\\" + "EzOrderUserGuide.pdf";
            if (File.Exists(strUserGuidPath_temp))
            {
                const int SW_HIDE = 0;
                int iReturnValue = WIN32Wrapper.ShellExecuteEx(0, "open", strUserGuidPath_temp, "", "", SW_HIDE);
                if (iReturnValue < 32) //failed to start process
                {
                    MessageBox.Show("Can't open help file in :" + strUserGuidPath_temp, "User Guide", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Can't find help file in :" + strUserGuidPath_temp, "User Guide", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Lets the user pick the order database file. The dialog starts at the current path when
        /// that file exists. The text box changes only when the chosen file exists, so cancelling
        /// keeps the old path.
        /// </summary>
        private void buttonOrderDB_Click(object sender, EventArgs e)
        {
			string strPath = ""; 
			
            openFileDialog1.Title = "Browse Order Database";
            openFileDialog1.Filter = "Microsoft Access Database(*.mdb)|*.mdb|Microsoft Access Database(*.MDB)|*.MDB";

            if (textBoxOrderDBpath.Text != "")
            {
                FileInfo fiTemp = new FileInfo(textBoxOrderDBpath.Text);
                if (fiTemp.Exists)
                {
                    openFileDialog1.FileName = textBoxOrderDBpath.Text;
                }
            }

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                strPath = openFileDialog1.FileName;
                if (File.Exists(strPath))
                {
                    textBoxOrderDBpath.Text = strPath;
                }
            }
        }

        /// <summary>
        /// Same as buttonOrderDB_Click, but for the customer database path.
        /// </summary>
        private void buttonCustomerDB_Click(object sender, EventArgs e)
        {
			string strPath = ""; 
			
            openFileDialog1.Title = "Browse Customer Database";
            openFileDialog1.Filter = "Microsoft Access Database(*.mdb)|*.mdb|Microsoft Access Database(*.MDB)|*.MDB";

            if (textBoxCustomerDBpath.Text != "")
            {
                FileInfo fiTemp = new FileInfo(textBoxCustomerDBpath.Text);
                if (fiTemp.Exists)
                {
                    openFileDialog1.FileName = textBoxCustomerDBpath.Text;
                }
            }

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                strPath = openFileDialog1.FileName;
                if (File.Exists(strPath))
                {
                    textBoxCustomerDBpath.Text = strPath;
                }
            }
        }

        /// <summary>
        /// Always asks for the PIN, whatever the login mode. It then copies each database that
        /// exists to a file in the same folder named with today's year, month and day, which are
        /// not zero-padded. A second backup on the same day overwrites the first. Each database is
        /// handled on its own, and the closing hint appears when at least one copy was made.
        /// </summary>
        private void buttonBackUpDb_Click(object sender, EventArgs e)
        {
            FormNumPad formNumPad = new FormNumPad();
            formNumPad.m_strEntry = "";
            formNumPad.m_Title = "Enter PIN number";
            if (formNumPad.ShowDialog() == DialogResult.OK)
            {
                if (m_NoLoginSecurityPIN != formNumPad.m_strEntry)
                {
                    MessageBox.Show("Invalid PIN Number");
                    return;
                }
            }
            else
            {
                MessageBox.Show("Invalid PIN Number");
                return;
            }

            string strOrderDBPath = textBoxOrderDBpath.Text;
            string strCustomerDBPath = textBoxCustomerDBpath.Text;

            string strBufPath = "";
            string strBufPath2 = "";
            DateTime currentDateTime = System.DateTime.Now;
            string year = currentDateTime.Year.ToString();
            string month = currentDateTime.Month.ToString();
            string day = currentDateTime.Day.ToString();
            string dt = year + "-" + month + "-" + day;
            bool bFileMatch = false;


			if (File.Exists(strOrderDBPath))
            {
                // When the path holds no separator, LastIndexOf returns -1. Substring(0, 0) is
                // then empty, so the backup lands in the current working directory.
                int i = strOrderDBPath.LastIndexOf(Path.DirectorySeparatorChar);
                string strOrderBackupPath = strOrderDBPath.Substring(0, i + 1) + "Order-" + dt + ".mdb";
                File.Copy(strOrderDBPath, strOrderBackupPath, true);
                bFileMatch = true;
            }
            else
            {
                MessageBox.Show("Order database is not existing.","EzOrder",MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

			if (File.Exists(strCustomerDBPath))
            {
                int i = strCustomerDBPath.LastIndexOf(Path.DirectorySeparatorChar);
                string strCustomerBackupPath = strCustomerDBPath.Substring(0, i + 1) + "Customer-" + dt + ".mdb";
                File.Copy(strCustomerDBPath, strCustomerBackupPath, true);
                bFileMatch = true;
            }
            else
            {
                MessageBox.Show("Customer database is not existing.","EzOrder",MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            if (bFileMatch)
            {
                MessageBox.Show("Please check database with today date in database folder.");
            }
        }

        /// <summary>
        /// Requires the PIN and a Yes confirmation before touching any file. Each database is
        /// handled on its own. A database is reset only when both it and its default file exist,
        /// and its dated backup is written before it is overwritten. When the default file is
        /// missing, a message is shown and the live file is left as it was.
        /// </summary>
        private void buttonResetDb_Click(object sender, EventArgs e)
        {
            FormNumPad formNumPad = new FormNumPad();
            formNumPad.m_strEntry = "";
            formNumPad.m_Title = "Enter PIN number";
            if (formNumPad.ShowDialog() != DialogResult.OK || m_NoLoginSecurityPIN != formNumPad.m_strEntry)
            {
                MessageBox.Show("Invalid PIN Number");
                return;
            }
            string strOrderDBPath = textBoxOrderDBpath.Text;
            string strCustomerDBPath = textBoxCustomerDBpath.Text;
            string strDefaultOrderDBPath = "";
            string strDefaultCustomerDBPath = "";
            DateTime currentDateTime = System.DateTime.Now;
            string year = currentDateTime.Year.ToString();
            string month = currentDateTime.Month.ToString();
            string day = currentDateTime.Day.ToString();
            string dt = year + "-" + month + "-" + day;

            if (MessageBox.Show("Reset database will lose all records, are you sure to reset it?", "EzOrder", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
            {
                return;
            }

            if (File.Exists(strOrderDBPath))
            {
                int i = strOrderDBPath.LastIndexOf(Path.DirectorySeparatorChar);
                string strOrderBackupPath = strOrderDBPath.Substring(0, i + 1) + "Order-" + dt + ".mdb";
                // Reset copies OrderDB_default.mdb from the same folder over the live database,
                // after a backup of it with today's date, as Backup makes.
                strDefaultOrderDBPath = strOrderDBPath.Substring(0, i + 1) + "OrderDB_default.mdb";

                if (File.Exists(strDefaultOrderDBPath))
                {
                    File.Copy(strOrderDBPath, strOrderBackupPath, true);
                    File.Copy(strDefaultOrderDBPath, strOrderDBPath, true);
                }
                else
                {
                    MessageBox.Show("Default order database is not existing.","EzOrder",MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Order database is not existing.","EzOrder",MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

			if (File.Exists(strCustomerDBPath))
            {
                int i = strCustomerDBPath.LastIndexOf(Path.DirectorySeparatorChar);
                string strCustomerBackupPath = strCustomerDBPath.Substring(0, i + 1) + "Customer-" + dt + ".mdb";
                // The customer default is CustomerDB_default.mdb, taken from the customer
                // database's own folder.
                strDefaultCustomerDBPath = strCustomerDBPath.Substring(0, i + 1) + "CustomerDB_default.mdb";

                if (File.Exists(strDefaultCustomerDBPath))
                {
                    File.Copy(strCustomerDBPath, strCustomerBackupPath, true);
                    File.Copy(strDefaultCustomerDBPath, strCustomerDBPath, true);
                }
                else
                {
                    MessageBox.Show("Default customer database is not existing.","EzOrder",MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Customer database is not existing.","EzOrder",MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void menuItem3_Click(object sender, EventArgs e)
        {
            MessageBox.Show("EzOrder, Version: 5.0.0.6,   11/20/2020\nhttp://www.orderkiosk.example", "About EzOrder", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Both the discount selection and every edit of the amount-off text recompute the
        /// discounted and grand totals.
        /// </summary>
        private void comboBoxDiscount_SelectedIndexChanged(object sender, EventArgs e)
        {
            vHandleDiscountOffChange();
        }

        private void textBoxAmountOff_TextChanged(object sender, EventArgs e)
        {
            vHandleDiscountOffChange();
        }

        /// <summary>
        /// Drops the first character of labelOldOrderTotal, which holds a currency symbol, and
        /// parses the rest as the subtotal. It takes the discount as a percentage of that subtotal,
        /// subtracts the amount off, and shows the result. It then adds the current row's tip for
        /// the grand total. Example: "$50.00", 10 percent, 2 off and a 6.00 tip show 43.00 and
        /// 49.00. An empty or partly typed amount makes Convert throw, and the exception text is
        /// shown in a message box.
        /// </summary>
        private void vHandleDiscountOffChange()
        {
            try
            {
                float sSmallTotal = 0;
                float sDiscount = 0;
                float sAmtOff = 0;

                sSmallTotal = Convert.ToSingle(labelOldOrderTotal.Text.Substring(1));
                sDiscount = sSmallTotal * Convert.ToSingle(this.comboBoxDiscount.Text) / 100;
                sAmtOff = Convert.ToSingle(this.textBoxAmountOff.Text);
                sSmallTotal = sSmallTotal - sDiscount - sAmtOff;
                this.labelTotalWithDiscount.Text = String.Format("{0:c}", sSmallTotal);

                float sTip = this.sGetOrderTip();
                float sTotalAmount = sSmallTotal + sTip;
                this.labelGrandTotalWithTip.Text = String.Format("{0:c}", sTotalAmount);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
