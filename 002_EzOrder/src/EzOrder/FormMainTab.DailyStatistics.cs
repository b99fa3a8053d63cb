/*
 * Handles several jobs for the main order form: laying out the order and item list views, letting
 * the user pick and save list fonts, mapping order types between codes, radio buttons and text,
 * recording the on-screen login keypad, and building the daily statistics report. The report path
 * starts in buttonDailyStatistic_Click. It may ask for a PIN, reads the day's Orders rows, turns
 * each row into an OrderStat and files it through the vAddOrderStatTo helpers into the shared
 * group lists alOrderAll, alOrderServer, alOrderType and alOrderPayType. It then walks those lists
 * to write three text reports into the application folder and opens FormReport on them. Along the
 * way it calls fGetDeliveryFee, which reads alOrderType and so depends on the lists being filled
 * first. The digit buttons and vResetLoginEntry share m_strPasscode, which grows by one digit per
 * press until it is reset.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;



namespace EzOrder
{
	public partial class FormMainTab : System.Windows.Forms.Form
	{
		/// <summary>
		/// Adds one grid row per CallID in alCallID, copying its time, number, name and note into
		/// the Time, PhoneNum, Name and Notes columns of tblCallIDGrid, then binds dataGridCallID
		/// to that table. Rows are added to whatever the table already holds, and the table must
		/// already define those four columns or the indexer assignments throw.
		/// </summary>
		private void vBindCallIDdata()
		{
			String strTime = "";
			String strNum = "";
			String strName = "";
			String strNotes = "";

			foreach (CallID stCallID in alCallID)
			{
				strTime = stCallID.strGetTime();
				strNum = stCallID.strGetPhoneNum();
				strName = stCallID.strGetName();
				strNotes = stCallID.strGetNote();

				DataRow orow = tblCallIDGrid.NewRow();
				orow["Time"] = strTime;
				orow["PhoneNum"] = strNum;
				orow["Name"] = strName;
				orow["Notes"] = strNotes;
				tblCallIDGrid.Rows.Add(orow);
			}

			dataGridCallID.DataSource = tblCallIDGrid;
			dataGridCallID.Update();
		}

		/// <summary>
		/// Places listViewItem 10 pixels below listViewOrder, shrinks it by the order view's height
		/// plus that gap, matches the order view's width, then shows listViewOrder again. For
		/// example, with the item view 600 high and the order view 200 high, the item view ends up
		/// 390 high. The result depends on the item view's height at the time of the call.
		/// </summary>
		private void vReStoreItemListViewPosition()
		{
			/* Reset the layout of the itemListView */
			int cx = listViewOrder.Size.Width;
			int cy = listViewOrder.Size.Height;

			/* Get the Height of the item ListView */
			int ht = listViewItem.Size.Height;
			/* New Size and New Position */
			listViewItem.Top = listViewOrder.Bottom + 10;
			listViewItem.Height = ht - cy - 10;
			listViewItem.Width = cx;
			listViewItem.Update();
			listViewOrder.Visible = true;
			listViewOrder.Update();
		}

		/// <summary>
		/// When the splitter reports collapsed, the item view takes the order view's place: it
		/// moves up to listViewOrder.Top, its height doubles (600 becomes 1200) and the order view
		/// is hidden. In the other state the layout is rebuilt by vReStoreItemListViewPosition.
		/// </summary>
		private void collapsibleSplitterOrderView_Click(object sender, System.EventArgs e)
		{
			if (collapsibleSplitterOrderView.IsCollapsed)
			{
				/* Reset the layout of the itemListView */
				int cx = listViewOrder.Size.Width;
				int cy = listViewOrder.Size.Height;

				/* Get the Height of the item ListView */
				int ht = listViewItem.Size.Height;

				/* New Size and New Position */
				listViewItem.Top = listViewOrder.Top;
				listViewItem.Height = ht + ht;
				listViewItem.Width = cx;
				listViewItem.Update();

				listViewOrder.Visible = false;
				listViewOrder.Update();
			}
			else
			{
				vReStoreItemListViewPosition();
			}
		}

		private void groupBox5_Enter(object sender, System.EventArgs e)
		{

		}
		/// <summary>
		/// Each time this context menu pops up, the font dialog for the category list is opened.
		/// </summary>
		private void contextMenuListViewCategory_Popup(object sender, System.EventArgs e)
		{
			vChangeListViewCategryFont();
		}

		/// <summary>
		/// Shows a FontDialog seeded with the category list's current font. On any result except
		/// Cancel, the list takes the chosen font, and the font's name and size are written under
		/// SystemSetting to the INI file at m_AppPath + INI_FILE_NAME. The size is written with
		/// float ToString, so it follows the current culture's number format.
		/// </summary>
		private void vChangeListViewCategryFont()
		{
			System.Windows.Forms.FontDialog fontDialog1 = new FontDialog();
			fontDialog1.Font = listViewCategory.Font;
			if (fontDialog1.ShowDialog() != DialogResult.Cancel)
			{
				listViewCategory.Font = fontDialog1.Font;
				WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Category List View Font Name", fontDialog1.Font.Name);
				WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Category List View Font Size", fontDialog1.Font.Size.ToString());
			}
		}

		private void contextMenuListViewItem_Popup(object sender, System.EventArgs e)
		{
			vChangeListViewItemFont();
		}
		/// <summary>
		/// Same dialog-and-save flow as the category list, applied to listViewItem and stored under
		/// the "Item List View Font" keys.
		/// </summary>
		private void vChangeListViewItemFont()
		{
			System.Windows.Forms.FontDialog fontDialog1 = new FontDialog();
			fontDialog1.Font = listViewItem.Font;
			if (fontDialog1.ShowDialog() != DialogResult.Cancel)
			{
				listViewItem.Font = fontDialog1.Font;
				WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Item List View Font Name", fontDialog1.Font.Name);
				WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Item List View Font Size", fontDialog1.Font.Size.ToString());
			}

		}

		private void contextMenuListViewOrder_Popup(object sender, System.EventArgs e)
		{
			vChangeListViewOrderFont();
		}

		/// <summary>
		/// Same dialog-and-save flow, applied to listViewOrder and stored under the "Order List
		/// View Font" keys.
		/// </summary>
		private void vChangeListViewOrderFont()
		{
			System.Windows.Forms.FontDialog fontDialog1 = new FontDialog();
			fontDialog1.Font = listViewOrder.Font;
			if (fontDialog1.ShowDialog() != DialogResult.Cancel)
			{
				String strName = fontDialog1.Font.ToString();
				listViewOrder.Font = fontDialog1.Font;
				WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Order List View Font Name", fontDialog1.Font.Name);
				WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Order List View Font Size", fontDialog1.Font.Size.ToString());
			}
		}
		/// <summary>
		/// Maps order-type codes 0–3 to display names; any other code returns an empty string.
		/// These are the same codes that iGetOrderType and vSetOrderType use.
		/// </summary>
		private String strGetOrderTypeText(int iType)
		{
			String strName = "";
			switch (iType)
			{
				case 0:
					strName = "Delivery";
					break;
				case 1:
					strName = "Pickup";
					break;

				case 2:
					strName = "Takeout";
					break;

				case 3:
					strName = "DinningIn";
					break;
			}
			return strName;
		}

		/// <summary>
		/// Reads the order-type radio buttons in the order Delivery, Pickup, Takeout, Dinning and
		/// returns the code of the first checked one. If none is checked, the result stays 0, the
		/// Delivery code.
		/// </summary>
		private int iGetOrderType()
		{
			int iType = 0;

			if (radioOrderDelivery.Checked)
				iType = 0;

			else if (radioOrderPickup.Checked)
				iType = 1;

			else if (radioOrderTakeout.Checked)
				iType = 2;

			else if (radioOrderDinning.Checked)
				iType = 3;

			return iType;
		}
		/// <summary>
		/// Turns free text into an order-type code by case-insensitive substring checks, in this
		/// order: "deliv" gives 0, "pick" gives 1, "takeout" gives 2, and everything else,
		/// including empty text, gives 3. For example, "Home Delivery" gives 0 and "Dine in" gives
		/// 3. strType must not be null, because ToLower is called on it.
		/// </summary>
		private int iGetOrderType(String strType)
		{
			int iType = 0;

			if (strType.ToLower().Contains("deliv"))
				iType = 0;

			else if (strType.ToLower().Contains("pick"))
				iType = 1;

			else if (strType.ToLower().Contains("takeout"))
				iType = 2;

			else
				iType = 3;

			return iType;
		}

		/// <summary>
		/// For codes 0–3, checks exactly one order-type radio button and clears the other three.
		/// Any other code leaves all four buttons as they were.
		/// </summary>
		private void vSetOrderType(int iType)
		{
			switch (iType)
			{
				case 0:
					radioOrderDelivery.Checked = true;
					radioOrderPickup.Checked = false;
					radioOrderTakeout.Checked = false;
					radioOrderDinning.Checked = false;
					break;
				case 1:
					radioOrderDelivery.Checked = false;
					radioOrderPickup.Checked = true;
					radioOrderTakeout.Checked = false;
					radioOrderDinning.Checked = false;
					break;

				case 2:
					radioOrderDelivery.Checked = false;
					radioOrderPickup.Checked = false;
					radioOrderTakeout.Checked = true;
					radioOrderDinning.Checked = false;
					break;

				case 3:
					radioOrderDelivery.Checked = false;
					radioOrderPickup.Checked = false;
					radioOrderTakeout.Checked = false;
					radioOrderDinning.Checked = true;
					break;
			}
		}


		private void comboBoxOrderFor_TextChanged(object sender, System.EventArgs e)
		{
			int iLen = comboBoxOrderFor.Text.Length;
		}

		/// <summary>
		/// Builds the statistics for the day in m_strOrderDate, writes three report files and opens
		/// FormReport on them. The steps are: an optional PIN check, clearing the four group lists,
		/// reading and grouping every order, then rendering the reports from the grouped lists.
		/// </summary>
		private void buttonDailyStatistic_Click(object sender, System.EventArgs e)
		{
			// A PIN is required when login mode is 0 and the user level is 2, or whenever
			// statistic security is 1. The entry must match m_NoLoginSecurityPIN exactly. Closing
			// the pad with any result other than OK is treated like a wrong PIN and ends the
			// method.
			if ((m_iLoginMode == 0 && m_iUserSecurityLevel == 2) || m_iStatisticSecurity == 1)
			{
				EzOrder.FormNumPad pad = new EzOrder.FormNumPad();
				pad.m_strEntry = "";
				pad.m_Title = "Enter PIN number";
				if (pad.ShowDialog() == DialogResult.OK)
				{
					if (m_NoLoginSecurityPIN != pad.m_strEntry)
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

			// The add helpers append to groups that already exist, so the lists must be emptied
			// here; otherwise a second click would list every order twice.
			if (alOrderServer.Count > 0)
				alOrderServer.Clear();

			if (alOrderType.Count > 0)
				alOrderType.Clear();

			if (alOrderPayType.Count > 0)
				alOrderPayType.Clear();

			if (alOrderAll.Count > 0)
				alOrderAll.Clear();

			int iCount = 0;
			String strCommand = "";
			Single sGrandtotle = 0;
			Single sGrandTip = 0;
			Single sDiscountRate = 0;
			Single sGrandDisTotal = 0;

			// The code below depends on the column order of this SELECT. The reader loop switches
			// on column index, not on column name, and the discount step uses the total read from
			// an earlier column.
			strCommand = "SELECT OrderID,OrderType,OrderTotal,OrderTip,Paid,ServerID,Discount,OrderDateTime,PayBy,Comment,SplitCredit,SplitCheck,SplitCash,SplitOther,AmountOff,OnlineOrderInfo  FROM Orders WHERE OrderDateTime LIKE ? order by OrderID DESC";

			OleDbCommand myCommand = null;
			OleDbConnection myConnection = null;
			myConnection = new OleDbConnection(m_connStrOrderDB);
			myCommand = new OleDbCommand(strCommand, myConnection);
			// OleDb binds parameters by position. The LIKE pattern is the date text followed by %,
			// so it matches OrderDateTime values whose text begins with m_strOrderDate; the date
			// text must therefore use the same format as the stored values.
			myCommand.Parameters.AddWithValue("?", m_strOrderDate + "%");

			try
			{
				myConnection.Open();
				OleDbDataReader myReader = myCommand.ExecuteReader();
				while (myReader.Read())
				{
					iCount++;
					String sOrderID = "";
					String sOrderType = "";
					String sOrderTotal = "";
					Boolean bPaid = false;
					String sPaid = "No";
					String sOrderTip = "";
					String sOrderServer = "";
					String sDiscount = "";
					String sOrderData = "";
					String sPayBy = "";
					String sComment = "";
					String sOnlineInfo = "";
					String sSplitCash = "0.0";
					String sSplitCred = "0.0";
					String sSplitCheck = "0.0";
					String sSplitOther = "0.0";
					Single sDiscount2 = 0;
					String sOff = "0.0";
					Single sOrderTotal2 = 0;

					// Each order resets its own local strings here. sDiscountRate, the grand sums
					// and the report totals are declared outside this loop and carry over between
					// orders.
					for (int i = 0; i < myReader.FieldCount; i++)
					{
						String name = myReader.GetName(i);
						String s = myReader.GetValue(i).ToString();
						switch (i)
						{
							case 0: // OrderID
								sOrderID = s;
								break;
							case 1: // Type
								sOrderType = s;
								break;
							case 2: // OrderTotal
								sOrderTotal = s;
								sGrandtotle += Convert.ToSingle(sOrderTotal);
								break;
							case 3: // OrderTip
								sOrderTip = s;
								sGrandTip += Convert.ToSingle(sOrderTip);
								break;
							case 4: // paid
								sPaid = s;
								bPaid = Convert.ToBoolean(sPaid);
								break;
							case 5: // ServerId
								sOrderServer = s;
								break;
							case 6: // Discount
								sDiscount = s;
								sDiscountRate = Convert.ToSingle(sDiscount);
								// Case 6 runs after case 2, so sOrderTotal is already set.
								// Discount is a percentage. For a total of 50 and a Discount of
								// 10, sOrderTotal2 becomes 45 and sDiscount2 becomes 5; the grand
								// discount grows by 5, and the grand total, which gained 50 in
								// case 2, drops by 5.
								sOrderTotal2 = Convert.ToSingle(sOrderTotal) * ((100 - sDiscountRate) / 100);
								sDiscount2 = Convert.ToSingle(sOrderTotal) * (sDiscountRate / 100);

								sGrandDisTotal += sDiscount2;
								sGrandtotle -= sDiscount2;
								break;
							case 7: // OrderDate
								sOrderData = s;
								break;
							case 8: // PayBy
								sPayBy = s;
								break;
							case 9: // Comment
								sComment = s;
								break;
							case 10: // SplitCredit
								sSplitCred = s;
								break;
							case 11: // SplitCheck
								sSplitCheck = s;
								break;
							case 12: // SplitCash
								sSplitCash = s;
								break;
							case 13: // SplitOther
								sSplitOther = s;
								break;
							case 14: // AmountOff
								// An empty AmountOff is skipped. Otherwise the flat amount is
								// taken off the already discounted total. Continuing the example,
								// an AmountOff of 2 gives sOrderTotal2 = 43, adds 2 to the grand
								// discount and lowers the grand total by 2; sDiscount2 is replaced
								// by 2.
								if (s != "")
								{
									sOff = s;
									sDiscount2 = Convert.ToSingle(sOff);
									sGrandDisTotal += Convert.ToSingle(sOff);
									sOrderTotal2 -= Convert.ToSingle(sOff);
									sGrandtotle -= Convert.ToSingle(sOff);
								}
								break;
							case 15: // OnlineOrderInfo
								sOnlineInfo = s;
								break;
							default:
								break;
						}
					}

					// PayBy codes 0–5 name the payment kind stored in the OrderStat. Any other
					// code leaves strPaid empty, although the pay-type grouping below still files
					// the order under "Unknown".
					String strPaid = "";
					if (sPayBy == "0") { strPaid = "Credit"; }
					else if (sPayBy == "1") { strPaid = "Check"; }
					else if (sPayBy == "2") { strPaid = "Cash"; }
					else if (sPayBy == "3") { strPaid = "Other"; }
					else if (sPayBy == "4") { strPaid = "Unknown"; }
					else if (sPayBy == "5") { strPaid = "Splitted"; }

					// Any non-empty OnlineOrderInfo marks the order as online; its report lines
					// then start with * instead of #.
					Boolean bIsOnline = false;

					if (sOnlineInfo != "")
						bIsOnline = true;


					// The same OrderStat object is filed into four places: the all-orders group,
					// its server's group, its order-type group and its pay-type group. An order
					// type outside 0–3 goes into no order-type group, so that order is missing
					// from the order-type section and from the delivery fee.
					OrderStat os = new OrderStat(sOrderID, sOrderTotal2, sDiscountRate, Convert.ToSingle(sOrderTip), strPaid, sSplitCred, sSplitCheck, sSplitCash, sSplitOther, bIsOnline);
					vAddOrderStatToAllOrderList("All-Order-Info", os);
					vAddOrderStatToOrderServerList(sOrderServer, os);
					if (sOrderType == "0")
					{
						vAddOrderStatToOrderTypeList("Delivery", os);
					}
					else if (sOrderType == "1")
					{
						vAddOrderStatToOrderTypeList("Pickup", os);
					}
					else if (sOrderType == "2")
					{
						vAddOrderStatToOrderTypeList("Takeout", os);
					}
					else if (sOrderType == "3")
					{
						vAddOrderStatToOrderTypeList("Dinning", os);
					}

					if (sPayBy == "0")
					{
						vAddOrderStatToOrderPayTypeList("Credit Card", os);
					}
					else if (sPayBy == "1")
					{
						vAddOrderStatToOrderPayTypeList("Check", os);
					}
					else if (sPayBy == "2")
					{
						vAddOrderStatToOrderPayTypeList("Cash", os);
					}
					else if (sPayBy == "3")
					{
						vAddOrderStatToOrderPayTypeList("Other", os);
					}
					else if (sPayBy == "4")
					{
						vAddOrderStatToOrderPayTypeList("Unknown", os);
					}
					else if (sPayBy == "5")
					{
						vAddOrderStatToOrderPayTypeList("Splitted", os);
					}
					else
					{
						vAddOrderStatToOrderPayTypeList("Unknown", os);
					}

				}
				myReader.Close();
				myConnection.Close();
			}
			catch (OleDbException ODBe)
			{
				String StrMessage = ODBe.Message;
				myConnection.Close();
				return;
			}

			myConnection.Close();

			// The grand discount formatted as currency in the current culture; it appears in two
			// of the reports.
			String strGran1 = String.Format("{0:c}", sGrandDisTotal);
			// Start Report
			float ff = 0;
			float fb = 0;
			string strOrderServer = "";
			string strTemp = "";
			DateTime date = DateTime.Parse(m_strOrderDate);
			strTemp = date.ToLongDateString();
			String FStringTemp1 = "";
			// strPrintStringTemp1 collects the short summary that becomes Report3.txt, while
			// strShowStringTemp collects the detailed breakdown for Report1.txt. The Total and Tip
			// lines copy the text of the grand total and tip labels as displayed, not sums
			// computed in this method.
			string strPrintStringTemp1 = "Daily Summary\r\n";
			strPrintStringTemp1 += "=======================\r\n";
			strPrintStringTemp1 += strTemp;
			strPrintStringTemp1 += "\r\n";

			string strShowStringTemp = "Daily Statistics\r\n";
			strTemp = "=======================\r\n";
			strShowStringTemp += strTemp;
			strShowStringTemp += date.ToLongDateString();
			strShowStringTemp += "\r\n";
			strTemp = "Total:" + labelGrandTotalValue.Text + "\r\n";
			strShowStringTemp += strTemp;
			strPrintStringTemp1 += strTemp;
			strTemp = "Tip  :" + labelGrandTipValue.Text + "\r\n";
			strShowStringTemp += strTemp;
			strPrintStringTemp1 += strTemp;
			strTemp = "Discount/Off  :" + strGran1 + "\r\n";
			strShowStringTemp += strTemp;
			strPrintStringTemp1 += strTemp;

			// Print Breakdown
			strTemp = "=======================\r\n";
			strShowStringTemp += strTemp;

			strTemp = "1: Server Statistic\r\n";
			strShowStringTemp += strTemp;
			strTemp = "(Order #--Total--Tip)\r\n\r\n";
			strShowStringTemp += strTemp;
			int iNum = 0;
			// Writes one section per server, in the order servers were first seen. Because the
			// query sorts by OrderID descending, each group lists higher order IDs first. fb and
			// ff sum the group's discounted totals and tips, and both are reset after each group.
			foreach (StatisticOrder so in alOrderServer)
			{
				strOrderServer = so.strType;
				strTemp = "Server:" + strOrderServer + "\r\n";
				strShowStringTemp += strTemp;
				strTemp = "-----------------------\r\n";
				strShowStringTemp += strTemp;
				iNum = 0;
				foreach (OrderStat o in so.alOrderStat)
				{
					if (o.isOnlineOrder == false)
					{
						strTemp = String.Format("#{0}--{1:c}--{2:c}\r\n", o.strOrderID, o.sOrderTotal, o.sOrderTip);
					}
					else
					{
						strTemp = String.Format("*{0}--{1:c}--{2:c}\r\n", o.strOrderID, o.sOrderTotal, o.sOrderTip);
					}
					strShowStringTemp += strTemp;
					fb += o.sOrderTotal;
					ff += o.sOrderTip;
					iNum++;
				}
				strTemp = String.Format("Number of Order:  {0}\r\n", iNum);
				strShowStringTemp += strTemp;
				strTemp = String.Format("Total:  {0:c}\r\n", fb);
				strShowStringTemp += strTemp;
				strTemp = String.Format("Tip    :  {0:c}\r\n", ff);
				strShowStringTemp += strTemp;
				strTemp = "\r\n";
				strShowStringTemp += strTemp;
				fb = 0;
				ff = 0;
			}

			string strFinalPrint = "";
			strTemp = "2: Pay Type Statistic\r\n";
			strPrintStringTemp1 += "\r\n";
			strPrintStringTemp1 += "Pay Type Statistic\r\n";
			strShowStringTemp += strTemp;
			strTemp = "=======================\r\n";
			strPrintStringTemp1 += "=======================\r\n";
			strShowStringTemp += strTemp;
			// Split amounts are summed only for orders in the "Splitted" group. Empty split
			// strings are skipped, and any other text must parse as a number.
			Single sTotalSplitCred = 0;
			Single sTotalSplitCheck = 0;
			Single sTotalSplitCash = 0;
			Single sTotalSplitOther = 0;

			foreach (StatisticOrder so in alOrderPayType)
			{
				strOrderServer = so.strType;
				strTemp = strOrderServer + "\r\n";
				strShowStringTemp += strTemp;
				// strFinalPrint gathers the count, total and tip for each pay type; it is later
				// placed into Report2.txt.
				strFinalPrint = strFinalPrint + "Pay Type:" + strTemp;
				strPrintStringTemp1 = strPrintStringTemp1 + "Pay Type:" + strTemp;
				strTemp = "-----------------------\r\n";
				strShowStringTemp += strTemp;
				strPrintStringTemp1 += strTemp;
				iNum = 0;
				foreach (OrderStat o in so.alOrderStat)
				{
					if (o.isOnlineOrder == false)
					{
						strTemp = String.Format("#{0}--{1:c}--{2:c}\r\n", o.strOrderID, o.sOrderTotal, o.sOrderTip);
					}
					else
					{
						strTemp = String.Format("*{0}--{1:c}--{2:c}\r\n", o.strOrderID, o.sOrderTotal, o.sOrderTip);
					}

					strShowStringTemp += strTemp;
					fb += o.sOrderTotal;
					ff += o.sOrderTip;
					iNum++;

					if (so.strType == "Splitted")
					{
						if (o.sSplitCredit != "")
							sTotalSplitCred += Convert.ToSingle(o.sSplitCredit);

						if (o.sSplitCheck != "")
							sTotalSplitCheck += Convert.ToSingle(o.sSplitCheck);

						if (o.sSplitCash != "")
							sTotalSplitCash += Convert.ToSingle(o.sSplitCash);

						if (o.sSplitOther != "")
							sTotalSplitOther += Convert.ToSingle(o.sSplitOther);
					}

				}
				strTemp = String.Format("Number of Order:  {0}\r\n", iNum);
				strShowStringTemp += strTemp;
				strFinalPrint += strTemp;

				strTemp = String.Format("Total:  {0:c}\r\n", fb);
				strShowStringTemp += strTemp;
				strFinalPrint += strTemp;

				strTemp = String.Format("Tip  :  {0:c}\r\n", ff);
				strShowStringTemp += strTemp;
				strFinalPrint += strTemp;

				strTemp = "\r\n";
				strShowStringTemp += strTemp;
				strFinalPrint += strTemp;

				String strstrTemp = "";
				if (so.strType == "Splitted")
				{
					strTemp = String.Format("Splitted Credit: {0:c}\r\n", sTotalSplitCred);
					strstrTemp += strTemp;
					strTemp = String.Format("Splitted Check:  {0:c}\r\n", sTotalSplitCheck);
					strstrTemp += strTemp;
					strTemp = String.Format("Splitted Cash:  {0:c}\r\n", sTotalSplitCash);
					strstrTemp += strTemp;
					strTemp = String.Format("Splitted Other:  {0:c}\r\n", sTotalSplitOther);
					strstrTemp += strTemp;
					strFinalPrint += strstrTemp;
					strFinalPrint += "\r\n";
				}
				// After the Splitted block, strTemp still holds the "Splitted Other" line, so that
				// line is appended once more. For other groups, strTemp is the blank line set
				// above.
				strFinalPrint += strTemp;

				// The summary report receives only the total for each pay type.
				FStringTemp1 = String.Format("Total: {0:c}\r\n", fb);
				strPrintStringTemp1 += FStringTemp1;
				strPrintStringTemp1 += "\r\n";
				fb = 0;
				ff = 0;
			}
			strPrintStringTemp1 += "\r\n";
			strTemp = "3: Order Type Statistic\r\n";
			strPrintStringTemp1 += "Order Type Statistic\r\n";
			strShowStringTemp += strTemp;
			strTemp = "=======================\r\n";
			strPrintStringTemp1 += "=======================\r\n";
			strShowStringTemp += strTemp;

			// Order-type groups are rendered the same way as server groups; the summary also
			// receives each type's name and total.
			foreach (StatisticOrder so in alOrderType)
			{
				strOrderServer = so.strType;
				strTemp = strOrderServer + "\r\n";
				strShowStringTemp += strTemp;
				strPrintStringTemp1 += strTemp;
				strTemp = "-----------------------\r\n";
				strShowStringTemp += strTemp;
				strPrintStringTemp1 += strTemp;
				iNum = 0;
				foreach (OrderStat o in so.alOrderStat)
				{
					if (o.isOnlineOrder == false)
					{
						strTemp = String.Format("#{0}--{1:c}--{2:c}\r\n", o.strOrderID, o.sOrderTotal, o.sOrderTip);
					}
					else
					{
						strTemp = String.Format("*{0}--{1:c}--{2:c}\r\n", o.strOrderID, o.sOrderTotal, o.sOrderTip);
					}
					strShowStringTemp += strTemp;
					fb += o.sOrderTotal;
					ff += o.sOrderTip;
					iNum++;
				}
				strTemp = String.Format("Number of Order:  {0}\r\n", iNum);
				strShowStringTemp += strTemp;
				strTemp = String.Format("Total:  {0:c}\r\n", fb);
				strShowStringTemp += strTemp;
				strTemp = String.Format("Tip    :  {0:c}\r\n", ff);
				strShowStringTemp += strTemp;
				strTemp = "\r\n";
				strShowStringTemp += strTemp;
				FStringTemp1 = String.Format("Total: {0:c}\r\n", fb);
				strPrintStringTemp1 += FStringTemp1;
				strPrintStringTemp1 += "\r\n";
				fb = 0;
				ff = 0;
			}

			string strReportFile = m_AppPath + "\\Report1.txt";

			// Report1.txt is overwritten on every run, because append is false.
			StreamWriter sw = new StreamWriter(strReportFile, false);
			sw.Write(strShowStringTemp);
			sw.Close();

			// strShowStringTemp is started afresh here to build Report2, since Report1 has already
			// been written.
			strShowStringTemp = "Daily report for all orders\r\n";
			strTemp = "";
			strOrderServer = "";

			strTemp = "=======================\r\n";
			strShowStringTemp += strTemp;
			date = DateTime.Parse(m_strOrderDate);
			strTemp = date.ToLongDateString();
			strShowStringTemp = strShowStringTemp + strTemp + "\r\n";
			strTemp = "Total:" + labelGrandTotalValue.Text + "\r\n";
			strShowStringTemp += strTemp;
			strTemp = "Online Order:" + labelOnlineOrderTodayTotal.Text + "\r\n";
			strShowStringTemp += strTemp;
			float fff = 0;
			// Substring(1) drops the first character of each label, expected to be a currency
			// sign, before parsing. For example, "$120.50" minus "$20.00" gives 100.5. Label text
			// that does not parse makes float.Parse throw.
			fff = float.Parse(labelGrandTotalValue.Text.Substring(1)) - float.Parse(labelOnlineOrderTodayTotal.Text.Substring(1));
			strTemp = "Total without Online Order:$" + fff.ToString() + "\r\n";
			strShowStringTemp += strTemp;
			strTemp = "Tip  :" + labelGrandTipValue.Text + "\r\n";
			strShowStringTemp += strTemp;
			strTemp = "Discount/Off  :" + strGran1 + "\r\n";
			strShowStringTemp += strTemp;
			// fGetDeliveryFee reads the Delivery group of the freshly rebuilt alOrderType, so this
			// call must stay after the grouping loop. The fee is then subtracted from the grand
			// total label's value.
			float df = fGetDeliveryFee();
			strTemp = "Delivery Fee  :$" + df.ToString() + "\r\n";
			strShowStringTemp += strTemp;
			float ddf = 0;
			ddf = float.Parse(labelGrandTotalValue.Text.Substring(1)) - df;
			strTemp = "Total without delivery Fee:$" + ddf.ToString() + "\r\n";
			strShowStringTemp += strTemp;

			strTemp = "-----------------------\r\n";
			strShowStringTemp += strTemp;

			strShowStringTemp += strFinalPrint;
			strTemp = "=======================\r\n";
			strShowStringTemp += strTemp;

			strTemp = "(Order #--Total--Tip--PayBy)\r\n";
			strShowStringTemp += strTemp;
			strTemp = "----------------------------\r\n";
			strShowStringTemp += strTemp;
			iNum = 0;
			// alOrderAll holds a single group, "All-Order-Info", so this loop lists every order
			// once, together with its pay-type text.
			foreach (StatisticOrder so in alOrderAll)
			{
				iNum = 0;
				foreach (OrderStat o in so.alOrderStat)
				{
					if (o.isOnlineOrder == false)
					{
						strTemp = String.Format("#{0}--{1:c}--{2:c}--{3}\r\n", o.strOrderID, o.sOrderTotal, o.sOrderTip, o.strPayType);
					}
					else
					{
						strTemp = String.Format("*{0}--{1:c}--{2:c}--{3}\r\n", o.strOrderID, o.sOrderTotal, o.sOrderTip, o.strPayType);
					}
					strShowStringTemp += strTemp;
					iNum++;
				}
			}

			strReportFile = m_AppPath + "\\Report2.txt";

			StreamWriter sw2 = new StreamWriter(strReportFile, false);
			sw2.Write(strShowStringTemp);
			sw2.Close();

			// 3rd File
			strReportFile = m_AppPath + "\\Report3.txt";

			// Report3.txt holds the short summary built in strPrintStringTemp1.
			StreamWriter sw3 = new StreamWriter(strReportFile, false);
			sw3.Write(strPrintStringTemp1);
			sw3.Close();

			// FormReport is shown modeless, with the three report paths and a reference back to
			// this form.
			FormReport fr = new FormReport();
			fr.m_strRptFile1 = m_AppPath + "\\Report1.txt";
			fr.m_strRptFile2 = m_AppPath + "\\Report2.txt";
			fr.m_strRptFile3 = m_AppPath + "\\Report3.txt";
			fr.m_ptMainTab = this;

			fr.Show();

		}

		/// <summary>
		/// Sums delivery fees for the orders filed under any order-type group whose name contains
		/// "delivery", ignoring case. For each such order it reads every OrderDetails row and adds
		/// UnitPrice times Quantity when the row's CategoryId text equals m_iDeliveryFeeCategoryId;
		/// for example, 2 units at 3.50 add 7. One connection is opened per matching group and
		/// reused for all of that group's orders.
		/// </summary>
		private float fGetDeliveryFee()
		{
			float fFee = 0;
			int ii = 0;
			foreach (StatisticOrder so in alOrderType)
			{
				string strOrderType = so.strType;
				// Sum the delivery fee items of all delivery orders
				if (strOrderType.ToLower().IndexOf("delivery") >= 0)
				{
					/* Start Database Connection */
					OleDbConnection myConnection = new OleDbConnection(m_connStrOrderDB);
					myConnection.Open();
					foreach (OrderStat o in so.alOrderStat)
					{
						String strCommand = "SELECT * FROM OrderDetails where OrderID = ?";
						OleDbCommand myCommand = new OleDbCommand(strCommand, myConnection);
						myCommand.Parameters.AddWithValue("?", o.strOrderID);
						OleDbDataReader myReader = myCommand.ExecuteReader();
						while (myReader.Read())
						{
							String categoryId = myReader["CategoryId"].ToString();
							// Items of the delivery fee category make up the delivery fee
							if (categoryId == m_iDeliveryFeeCategoryId.ToString())
							{
								String unitPrice = myReader["UnitPrice"].ToString();
								String quantity = myReader["Quantity"].ToString();
								fFee += float.Parse(unitPrice) * float.Parse(quantity);
							}

						}
						myReader.Close();
					}
					myConnection.Close();
				}
			}
			return fFee;
		}

		/// <summary>
		/// Returns the fee for a single order: the sum of UnitPrice times Quantity over its
		/// OrderDetails rows whose CategoryId equals iCatgoryId. The loop body runs exactly once.
		/// The integer OrderId is placed directly into the SQL text.
		/// </summary>
		private float fGetDeliveryFee(int OrderId, int iCatgoryId)
		{
			float fFee = 0;

			/* Start Database Connection */
			OleDbConnection myConnection = new OleDbConnection(m_connStrOrderDB);
			myConnection.Open();

			for (int i = 0; i < 1; i++)
			{
				String strCommand = "SELECT * FROM OrderDetails where OrderID =" + OrderId;
				OleDbCommand myCommand = new OleDbCommand(strCommand, myConnection);
				OleDbDataReader myReader = myCommand.ExecuteReader();

				while (myReader.Read())
				{
					String categoryId = myReader["CategoryId"].ToString();
					// Items of the given category make up the delivery fee
					if (categoryId == iCatgoryId.ToString())
					{
						String unitPrice = myReader["UnitPrice"].ToString();
						String quantity = myReader["Quantity"].ToString();
						fFee += float.Parse(unitPrice) * float.Parse(quantity);
					}
				}
				myReader.Close();
			}
			myConnection.Close();
			return fFee;
		}

		/// <summary>
		/// Files os under the group named strAllOrder in alOrderAll, appending it to the end of
		/// that group's list. If no group has that exact name, a new StatisticOrder holding os is
		/// created and added at the end. As a result, group names stay unique and groups keep the
		/// order in which they were first seen.
		/// </summary>
		private void vAddOrderStatToAllOrderList(String strAllOrder, OrderStat os)
		{
			Boolean bFound = false;
			foreach (StatisticOrder so in alOrderAll)
			{
				if (so.strType == strAllOrder)
				{
					so.alOrderStat.Insert(so.alOrderStat.Count, os);
					bFound = true;
				}
			}

			if (!bFound)
			{
				StatisticOrder so = new StatisticOrder(strAllOrder, os);
				alOrderAll.Insert(alOrderAll.Count, so);
			}
		}

		/// <summary>
		/// Same append-or-create rule, keyed by server ID text, on alOrderServer.
		/// </summary>
		private void vAddOrderStatToOrderServerList(String strServerID, OrderStat os)
		{
			Boolean bFound = false;
			foreach (StatisticOrder so in alOrderServer)
			{
				if (so.strType == strServerID)
				{
					so.alOrderStat.Insert(so.alOrderStat.Count, os);
					bFound = true;
				}
			}

			if (!bFound)
			{
				StatisticOrder so = new StatisticOrder(strServerID, os);
				alOrderServer.Insert(alOrderServer.Count, so);
			}
		}

		/// <summary>
		/// Same append-or-create rule, keyed by pay-type name, on alOrderPayType.
		/// </summary>
		private void vAddOrderStatToOrderPayTypeList(String strPayType, OrderStat os)
		{
			Boolean bFound = false;
			foreach (StatisticOrder so in alOrderPayType)
			{
				if (so.strType == strPayType)
				{
					so.alOrderStat.Insert(so.alOrderStat.Count, os);
					bFound = true;
				}
			}
			if (!bFound)
			{
				StatisticOrder so = new StatisticOrder(strPayType, os);
				alOrderPayType.Insert(alOrderPayType.Count, so);
			}
		}
		/// <summary>
		/// Same append-or-create rule, keyed by order-type name, on alOrderType; fGetDeliveryFee
		/// later searches these names.
		/// </summary>
		private void vAddOrderStatToOrderTypeList(String strType, OrderStat os)
		{
			Boolean bFound = false;
			foreach (StatisticOrder so in alOrderType)
			{
				if (so.strType == strType)
				{
					so.alOrderStat.Insert(so.alOrderStat.Count, os);
					bFound = true;
				}
			}
			if (!bFound)
			{
				StatisticOrder so = new StatisticOrder(strType, os);
				alOrderType.Insert(alOrderType.Count, so);
			}
		}


		/// <summary>
		/// The font size choice is enabled only when the regular printer option is clicked; both
		/// receipt printer options disable it.
		/// </summary>
		private void radioButtonReceiptPrinterII_Click(object sender, System.EventArgs e)
		{
			comboBoxReceiptPrintFontSize.Enabled = false;
		}

		private void radioButtonReceiptPrinter_Click(object sender, System.EventArgs e)
		{
			comboBoxReceiptPrintFontSize.Enabled = false;
		}

		private void radioButtonRegularPrinter_Click(object sender, System.EventArgs e)
		{
			comboBoxReceiptPrintFontSize.Enabled = true;
		}


		private void menuItem_View_Font_Category_Click(object sender, System.EventArgs e)
		{

		}

		private void menuItemView_Font_Item_Click(object sender, System.EventArgs e)
		{

		}

		private void menuItemView_Font_Order_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Each digit button appends its digit to m_strPasscode and turns flat and light gray to
		/// show it was pressed. Digits can repeat, and nothing here limits the passcode's length.
		/// </summary>
		private void LoginButton1_Click(object sender, System.EventArgs e)
		{
			m_strPasscode += "1";
			LoginButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			LoginButton1.BackColor = System.Drawing.Color.LightGray;
		}

		private void LoginButton2_Click(object sender, System.EventArgs e)
		{
			m_strPasscode += "2";
			LoginButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			LoginButton2.BackColor = System.Drawing.Color.LightGray;
		}

		private void LoginButton3_Click(object sender, System.EventArgs e)
		{
			m_strPasscode += "3";
			LoginButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			LoginButton3.BackColor = System.Drawing.Color.LightGray;
		}

		private void LoginButton4_Click(object sender, System.EventArgs e)
		{
			m_strPasscode += "4";
			LoginButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			LoginButton4.BackColor = System.Drawing.Color.LightGray;
		}

		private void LoginButton5_Click(object sender, System.EventArgs e)
		{
			m_strPasscode += "5";
			LoginButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			LoginButton5.BackColor = System.Drawing.Color.LightGray;
		}

		private void LoginButton6_Click(object sender, System.EventArgs e)
		{
			m_strPasscode += "6";
			LoginButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			LoginButton6.BackColor = System.Drawing.Color.LightGray;
		}

		private void LoginButton7_Click(object sender, System.EventArgs e)
		{
			m_strPasscode += "7";
			LoginButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			LoginButton7.BackColor = System.Drawing.Color.LightGray;
		}

		private void LoginButton8_Click(object sender, System.EventArgs e)
		{
			m_strPasscode += "8";
			LoginButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			LoginButton8.BackColor = System.Drawing.Color.LightGray;
		}

		private void LoginButton9_Click(object sender, System.EventArgs e)
		{
			m_strPasscode += "9";
			LoginButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			LoginButton9.BackColor = System.Drawing.Color.LightGray;
		}

		private void LoginButton0_Click(object sender, System.EventArgs e)
		{
			m_strPasscode += "0";
			LoginButton0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			LoginButton0.BackColor = System.Drawing.Color.LightGray;
		}

		/// <summary>
		/// Returns all ten digit buttons to standard style and WhiteSmoke, and clears both the
		/// passcode and the login user name, so entry starts over from empty.
		/// </summary>
		private void vResetLoginEntry()
		{
			LoginButton0.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			LoginButton1.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			LoginButton2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			LoginButton3.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			LoginButton4.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			LoginButton5.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			LoginButton6.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			LoginButton7.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			LoginButton8.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			LoginButton9.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			LoginButton0.BackColor = System.Drawing.Color.WhiteSmoke;
			LoginButton1.BackColor = System.Drawing.Color.WhiteSmoke;
			LoginButton2.BackColor = System.Drawing.Color.WhiteSmoke;
			LoginButton3.BackColor = System.Drawing.Color.WhiteSmoke;
			LoginButton4.BackColor = System.Drawing.Color.WhiteSmoke;
			LoginButton5.BackColor = System.Drawing.Color.WhiteSmoke;
			LoginButton6.BackColor = System.Drawing.Color.WhiteSmoke;
			LoginButton7.BackColor = System.Drawing.Color.WhiteSmoke;
			LoginButton8.BackColor = System.Drawing.Color.WhiteSmoke;
			LoginButton9.BackColor = System.Drawing.Color.WhiteSmoke;

			m_strPasscode = "";
			m_strLoginUser = "";

		}

		private void LoginBbuttonReset_Click(object sender, System.EventArgs e)
		{
			vResetLoginEntry();
		}


	}
}
