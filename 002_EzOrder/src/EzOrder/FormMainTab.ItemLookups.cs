/*
 * Handles clicks on the order, item, category and order-manager screens of the main form, and
 * holds lookups that read items, ingredients and side items by ID from the hash tables hstbl,
 * hsIngrident and hsSideItem. Edits to the current order never change alOrder in place: the list
 * is rebuilt through alOrderTemp and then rebound with BindOrderData. The order-manager helpers
 * find an order by comparing its number with column 5 of dataGridOrderList, row by row, and stop
 * at tblOrderListGrid's row count. Reloading an order goes through vBuildOrderDetails and
 * vBuildOrderInformation, and deleting order details runs a parameterized OleDb command.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.Data.OleDb;


namespace EzOrder
{
	public partial class FormMainTab : System.Windows.Forms.Form
	{
		/// <summary>
		/// An empty labelLastOrderID means the customer has no stored last order. Otherwise the
		/// user must confirm if an order is still unsent (print enabled and alOrder not empty), and
		/// the last order is then loaded with mode 1. The order is set to the customer's phone
		/// number with type 0, m_currentCustomer is replaced by one that carries only the customer
		/// ID with blanks, zeros and -1 in every other field, and the button is disabled.
		/// </summary>
		private void buttonFrequentOrder_Click(object sender, System.EventArgs e)
		{
			if (labelLastOrderID.Text != "")
			{
				if (buttonPrintOrder.Enabled && alOrder.Count > 0)
				{
					DialogResult	okToLoad;
					okToLoad=MessageBox.Show("Current order is not sent yet, Are you sure to load history Order?","Order Management",MessageBoxButtons.YesNo,MessageBoxIcon.Information);
					if(okToLoad==DialogResult.No) return;
				}

				buttonPrintOrder.Enabled = true;
				m_currentOI = null;
				vBuildOrderDetails(labelLastOrderID.Text, 1);
				tabControl1.SelectedIndex = TAB_ORDER;
		
				comboBoxOrderFor.Text = textBoxPhoneNo.Text;
				checkBoxAddCustinfo.Checked = true;
				vSetOrderType(0);

				string strID = labelIDvalue.Text; 

				m_currentCustomer = new CustomerOrderInfo(strID, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", 0,"", "",0.0f, "", "",0.0f,"",-1);
				buttonFrequentOrder.Enabled = false;
			}
			else
			{
				MessageBox.Show("No history order info found.","Order Management",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Needs a customer ID and a non-empty alOldOrder. After the user confirms, the shown
		/// order's ID is stored as the customer's last order. Convert.ToInt32 throws if the ID
		/// label isn't numeric.
		/// </summary>
		private void buttonSetFrequentOrder_Click(System.Object sender, System.EventArgs e)
		{
			if (labelIDvalue.Text=="")
			{
				MessageBox.Show("No customer ID  found.","Order Management",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return; 
			}

			if (alOldOrder.Count<=0)
			{
				MessageBox.Show("No order info found.","Order Management",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return; 
			}

			DialogResult	userClickedYes;
			string strMsg = "Are you sure to set this order as last time order for customer: ["+textBoxPhoneNo.Text+"]?";
			userClickedYes=MessageBox.Show(strMsg,"Order Management",MessageBoxButtons.YesNo,MessageBoxIcon.Information);
			if(userClickedYes==DialogResult.Yes) 
			{
				if (bUpdateCustomerLastOrderID(Convert.ToInt32(labelIDvalue.Text), labelOrderID.Text,true))
				{
					// The label changes only when the database update reports success, so it shows
					// the value that was stored.
					labelLastOrderID.Text = labelOrderID.Text;
				}
			}
		}

		/// <summary>
		/// Takes the first selected item, whose Tag must hold a numeric item ID. The price always
		/// comes from the hash table and never from the displayed text.
		/// </summary>
		private void listViewItem_DoubleClick(object sender, System.EventArgs e)
		{
			string strItemName = listViewItem.SelectedItems[0].Text;
			string strItemID = listViewItem.SelectedItems[0].Tag.ToString();
			string strItemName2 = "";
			string strPrice = "";
			string strItemShortName = GetItemShortNameInHashTbl(Convert.ToInt32(strItemID));

			// added for adding $ for showing price
			int iLastDollarPos = -1;
			// The displayed name may end in a price. "Fried Rice $8.50" cuts to "Fried Rice " with
			// its trailing space kept. A '$' at position 0 is not cut, because the test is > 0.
			iLastDollarPos = strItemName.LastIndexOf("$");
			if (iLastDollarPos>0)
			{
				strItemName2 = strItemName.Substring(0,iLastDollarPos);
			}
			else
			{
				strItemName2 = strItemName;
			}

			strPrice = GetItemPriceInHashTbl(Convert.ToInt32(strItemID)).ToString();

			{
				// Language options 0 and 1 add the short name after a comma, such as "Fried Rice
				// ,FR". Other options show the name alone.
				if (m_iDisplayLanguageOption==0 || m_iDisplayLanguageOption==1)
				{
					labelItemName.Text = strItemName2+","+strItemShortName;
				}
				else
				{
					labelItemName.Text = strItemName2;
				}
				textBoxPrice.Text = strPrice;
			}
			LabelItemID.Text = strItemID;

			vAddSelectedItem(1);
		}



		/// <summary>
		/// Empties the item grid and item list before it loads the items of the double-clicked
		/// category, then switches to tab index 2. The category's Tag must hold its ID.
		/// </summary>
		private void listViewCategory_DoubleClick(object sender, System.EventArgs e)
		{
			string strCatName = listViewCategory.SelectedItems[0].Text;
			string strCatID   = listViewCategory.SelectedItems[0].Tag.ToString();
			int iCatID=-1;
			iCatID = Convert.ToInt32(strCatID);

			vClearItemListDataGrid();
			vClearItemListView();
			LabelCategoryID.Text = strCatID;
			vBuildItemListFromDB(strCatID);

			tabControl1.SelectedIndex=2;
		}

		/// <summary>
		/// Ticks column 0 of the current-order grid for every selected list row, then calls
		/// vRemoveItemsFromCurrentOrderGrid, so the row indexes of the list view and the grid must
		/// match.
		/// </summary>
		private void listViewOrder_DoubleClick(object sender, System.EventArgs e)
		{
			int iSelectIndex = 0;
			
			ListView.SelectedIndexCollection orderIndices = listViewOrder.SelectedIndices;
			foreach (int i in orderIndices) 
			{
				iSelectIndex = i;
				dataGridCurrentOrder[iSelectIndex, 0] = true;
			}

			vRemoveItemsFromCurrentOrderGrid();
		}

		#region GetCategoryInfo
		/// <summary>
		/// A linear scan that compares IDs as strings. It returns the name of the last matching
		/// row, or "" if no row matches.
		/// </summary>
		private string GetCategoryInfo(string CatID)
		{
			string strCatInfo = "";

			foreach (DataRow rdr in tblCategoryListGrid.Rows)
			{
				string strCategoryID = rdr["ID"].ToString();
				
				if (CatID == strCategoryID)
				{
					strCatInfo = rdr["Name"].ToString();
				}
			}
			return strCatInfo;
		}
		#endregion

		#region Item info in hash table
		/// <summary>
		/// Hashtable's indexer returns null for a missing key, so these getters without try/catch
		/// throw NullReferenceException for an unknown item ID. Keys must be boxed ints for the
		/// lookup to match.
		/// </summary>
		private int GetItemCategoryIDInHashTbl(int iItemID)
		{
			Item item = null;
			item = (Item) hstbl[iItemID];
			return item.CategoryID;
		}

		public float GetItemPriceInHashTbl(int iItemID)
		{
			Item item = null;
			item = (Item) hstbl[iItemID];
			return item.Price;
		}

		/// <summary>
		/// An empty or null ShortName falls back to the text after the first comma of the full
		/// name: "Chinese,Fried Rice" gives "Fried Rice". If there is no comma, the original
		/// ShortName is returned, which may be null.
		/// </summary>
		public string GetItemShortNameInHashTbl(int iItemID)
		{
			Item item = null;
			item = (Item) hstbl[iItemID];
			string strShortName = item.ShortName;
			string strName = item.Name;

			if (strShortName == null || strShortName == "")
			{
				int iCommaPos = strName.IndexOf(',');
				if (iCommaPos >= 0)
				{
					strShortName = strName.Substring(iCommaPos+1);
				}
			}
			return strShortName;
		}

		private string GetItemNameInHashTbl(int iItemID)
		{
			Item item = null;
			item = (Item) hstbl[iItemID];
			return item.Name;
		}

		private string GetItemForeignNameInHashTbl(int iItemID)
		{
			Item item = null;
			item = (Item) hstbl[iItemID];
			return item.ItemForeignName;
		}

		private string GetItemCodeInHashTbl(int iItemID)
		{
			Item item = null;
			item = (Item) hstbl[iItemID];
			return item.ItemCode;
		}

		private string GetItemImageInHashTbl(int iItemID)
		{
			Item item = null;
			item = (Item) hstbl[iItemID];
			return item.Image;
		}

		public string GetItemFontColorInHashTbl(int iItemID)
		{
			Item item = null;
			item = (Item) hstbl[iItemID];
			return item.ItemFontColor;
		}

		public string GetItemBackColorInHashTbl(int iItemID)
		{
			Item item = null;
			item = (Item) hstbl[iItemID];
			return item.ItemBackColor;
		}

		public bool GetItemSpicyInHashTbl(int iItemID)
		{
			Item item = null;
			item = (Item) hstbl[iItemID];
			return item.Spicy;
		}

		public bool GetItemNonTaxableInHashTbl(int iItemID)
		{
			Item item = null;
			item = (Item) hstbl[iItemID];
			return item.NonTaxable;
		}

		public ArrayList GetItemPrinterIDInHashTbl(int iItemID)
		{
			Item item = null;
			item = (Item) hstbl[iItemID];
			return item.ItemPrinterID;
		}

		private int GetItemOrderingNumInHashTbl(int iItemID)
		{
			Item item = null;
			item = (Item) hstbl[iItemID];
			return item.OrderingNum;
		}

		/// <summary>
		/// The item getters with try/catch return null or false instead of throwing when the ID is
		/// missing from hstbl.
		/// </summary>
		public ArrayList GetItemCombItemIDListInHashTbl(int iItemID)
		{
			try
			{
				Item item = null;
				item = (Item) hstbl[iItemID];
				return item.ItemCombItemIDList;
			}
			catch(System.Exception)
			{
				return null;
			}
		}

		public bool GetItemHasSideOrder(int iItemID)
		{
			try
			{
				Item item = null;
				item = (Item) hstbl[iItemID];
				return item.ItemHasSideOrder;
			}
			catch(System.Exception)
			{
				return false;
			}
		}

		public ArrayList GetItemSideOrderItemIDListInHashTbl(int iItemID)
		{
			try
			{
				Item item = null;
				item = (Item) hstbl[iItemID];
				return item.ItemSideOrderIDList;
			}
			catch(System.Exception)
			{
				return null;
			}
		}

		public ArrayList GetItemIngridentIDListInHashTbl(int iItemID)
		{
			try
			{
				Item item = null;
				item = (Item) hstbl[iItemID];
				return item.IngridentIDList;
			}
			catch(System.Exception)
			{
				return null;
			}
		}
		#endregion

		#region Ingrident and side item info in hash tables
		/// <summary>
		/// A missing ingredient ID makes the cast yield null and the property access throw, which
		/// the catch turns into "" or 0.
		/// </summary>
		public string GetIngridentNameInHashTbl(int iIngridentID)
		{
			try
			{
				Ingrident ingrident = null;
				ingrident = (Ingrident) hsIngrident[iIngridentID];
				return ingrident.IngridentName;
			}
			catch(System.Exception)
			{
				return "";
			}
		}

		public string GetIngridentForeignNameInHashTbl(int iIngridentID)
		{
			try
			{
				Ingrident ingrident = null;
				ingrident = (Ingrident) hsIngrident[iIngridentID];
				return ingrident.IngridentForeignName;
			}
			catch(System.Exception)
			{
				return "";
			}
		}

		public float GetIngridentPriceInHashTbl(int iIngridentID)
		{
			try
			{
				Ingrident ingrident = null;
				ingrident = (Ingrident) hsIngrident[iIngridentID];
				return ingrident.Price;
			}
			catch(System.Exception)
			{
				return 0.0f;
			}
		}

		/// <summary>
		/// A missing side item is caught by the explicit null check here, while the foreign-name
		/// and price getters below rely on their catch blocks.
		/// </summary>
		public string GetSideItemNameInHashTbl(int iSideItemID)
		{
			try
			{
				string strName = "";
				SideItem sideItem = null;
				sideItem = (SideItem) hsSideItem[iSideItemID];
				if (sideItem != null)
				{
					strName = sideItem.Name;
				}
				return strName;
			}
			catch(System.Exception)
			{
				return "";
			}
		}

		public string GetSideItemForeignNameInHashTbl(int iSideItemID)
		{
			try
			{
				SideItem sideItem = null;
				sideItem = (SideItem) hsSideItem[iSideItemID];
				return sideItem.ForeignName;
			}
			catch(System.Exception)
			{
				return "";
			}
		}

		public float GetSideItemPriceInHashTbl(int iSideItemID)
		{
			try
			{
				SideItem sideItem = null;
				sideItem = (SideItem) hsSideItem[iSideItemID];
				return sideItem.Price;
			}
			catch(System.Exception)
			{
				return 0.0f;
			}
		}
		#endregion

		public float sGetTaxRate()
		{
			return sTaxRate;
		}

		#region GetItemNamePrintingFormat
		/// <summary>
		/// Splits the full name at its first comma into a first part and a second part. A comma at
		/// index 0, or no comma, leaves the first part empty and puts the whole name into the
		/// second. Printer 0 always gets the second part. Other printers depend on
		/// m_iKetchenOrderPrintOption: 0 gives the first part, 1 the second, and 2 gives first +
		/// "," + short name, except the first part alone when the printer is 2 and
		/// m_iOnlyPrintForeignForKitchen is 1. Any other option value returns "".
		/// </summary>
		private string GetItemNamePrintingFormat(int ItemID, int iForWhatPrinter)
		{
			string strRetName = "";
			string strShortName = GetItemShortNameInHashTbl(ItemID);
			string strFullName = GetItemNameInHashTbl(ItemID);
			string strFirstName = "";
			string strSecondName = "";

			int iCommaPos = strFullName.IndexOf(',');
			// For the name "A,B" with short name "B", printer 1 and option 2 give "A,B". Option 0
			// with a name that has no comma gives "".
			if (iCommaPos > 0)
			{
				strFirstName = strFullName.Substring(0, iCommaPos);
				strSecondName = strFullName.Substring(iCommaPos+1);
			}
			else
			{
				strSecondName = strFullName;
			}

			if (iForWhatPrinter == 0)
			{
				strRetName = strSecondName;
			}
			else if (m_iKetchenOrderPrintOption == 0)
			{
				strRetName = strFirstName;
			}
			else if (m_iKetchenOrderPrintOption == 1)
			{
				strRetName = strSecondName;
			}
			else if (m_iKetchenOrderPrintOption == 2)
			{
				if (iForWhatPrinter == 2 && m_iOnlyPrintForeignForKitchen == 1)
				{
					strRetName = strFirstName;
				}
				else
				{
					strRetName = strFirstName+","+strShortName;
				}
			}
			return strRetName;
		}

		/// <summary>
		/// Same rules as GetItemNamePrintingFormat, except for option 2: the first part alone goes
		/// to printers 1 and 2 when m_iOnlyPrintForeignForKitchen is 1, and only when
		/// iItemPrinterFormat is 0.
		/// </summary>
		private string GetItemNamePrintingFormatEx(int ItemID, int iForWhatPrinter, int iItemPrinterFormat)
		{
			string strRetName = "";
			string strShortName = GetItemShortNameInHashTbl(ItemID);
			string strFullName = GetItemNameInHashTbl(ItemID);
			string strFirstName = "";
			string strSecondName = "";

			int iCommaPos = strFullName.IndexOf(',');
			if (iCommaPos > 0)
			{
				strFirstName = strFullName.Substring(0, iCommaPos);
				strSecondName = strFullName.Substring(iCommaPos+1);
			}
			else
			{
				strSecondName = strFullName;
			}

			if (iForWhatPrinter == 0)
			{
				strRetName = strSecondName;
			}
			else if (m_iKetchenOrderPrintOption == 0)
			{
				strRetName = strFirstName;
			}
			else if (m_iKetchenOrderPrintOption == 1)
			{
				strRetName = strSecondName;
			}
			else if (m_iKetchenOrderPrintOption == 2)
			{
				if (m_iOnlyPrintForeignForKitchen == 1 && (iForWhatPrinter == 2 || iForWhatPrinter == 1) && iItemPrinterFormat == 0)
				{
					strRetName = strFirstName;
				}
				else
				{
					strRetName = strFirstName+","+strShortName;
				}
			}
			return strRetName;
		}
		#endregion

		#region vUpdateOrderQty
		/// <summary>
		/// Rebuilds alOrder with the entry at index iD replaced by a copy whose quantity changes by
		/// addQty and whose ordering number is read again from hstbl. If the new quantity is not
		/// above zero, the entry is dropped and every later index shifts down by one: a quantity of
		/// 1 with addQty -1 gives 0, so the line is removed. An iD out of range leaves the order
		/// unchanged.
		/// </summary>
		private void vUpdateOrderQty(int iD, float addQty)
		{
			int iCount = 0;
			int iOrderCount = 0;

			if (alOrderTemp.Count>0)
			{
				alOrderTemp.Clear();
			}

			foreach (Order order in alOrder)
			{
				Order ord = null;

				if (iCount == iD)
				{
					if (order.sGetItemQty() + addQty > 0)
					{
						ord = new Order(order.iGetItemID(), order.strGetItemName(), order.sGetItemPrice(), order.sGetItemQty()+addQty, order.strGetItemComment(), order.iGetItemCategoryID(), 0,order.strGetItemShortName(), GetItemOrderingNumInHashTbl(order.iGetItemID()));
						alOrderTemp.Insert(iOrderCount, ord);
						iOrderCount++;
					}
				}
				else
				{
					alOrderTemp.Insert(iOrderCount, order);
					iOrderCount++;
				}
				iCount++;
			}

			// alOrder is cleared and refilled instead of being reassigned, so the same list object
			// stays shared with static code such as iGetCurrentOrderItemStatus.
			if (alOrder.Count>0)
			{
				alOrder.Clear();
			}
			iCount = 0;
			foreach (Order ordTemp in alOrderTemp)
			{
				alOrder.Insert(iCount, ordTemp);
				iCount++;
			}
		}
		#endregion

		#region iGetCurrentOrderItemStatus
		/// <summary>
		/// Walks the whole order list and returns the status at index iD, or 0 if iD is out of
		/// range.
		/// </summary>
		public static int  iGetCurrentOrderItemStatus(int iD)
		{
			int iCount = 0;
			int iStatus = 0;

			foreach (Order order in alOrder)
			{
				Order ord = null;

				if (iCount == iD)
				{
					iStatus = order.iGetItemStatus();
				}
				iCount++;
			}
			return iStatus;
		}
		#endregion

		#region vUpdateOrderCommentEx
		/// <summary>
		/// Replaces the comment and the price of the line at index iD and keeps its quantity. Like
		/// vUpdateOrderQty, it rebuilds through alOrderTemp, and it rebinds with mode 2 even when
		/// iD matched no line.
		/// </summary>
		private void vUpdateOrderCommentEx(int iD, string strComment, float Price)
		{
			int iCount = 0;
	
			if (alOrderTemp.Count>0)
			{
				alOrderTemp.Clear();
			}

			foreach (Order order in alOrder)
			{
				Order ord = null;

				if (iCount == iD)
				{
					ord = new Order(order.iGetItemID(), order.strGetItemName(), Price, order.sGetItemQty(), strComment, order.iGetItemCategoryID(), 0,order.strGetItemShortName(), GetItemOrderingNumInHashTbl(order.iGetItemID()));
					alOrderTemp.Insert(iCount, ord);
				}
				else
				{
					alOrderTemp.Insert(iCount, order);
				}
				iCount++;
			}

			if (alOrder.Count>0)
			{
				alOrder.Clear();
			}
			iCount = 0;
			foreach (Order ordTemp in alOrderTemp)
			{
				alOrder.Insert(iCount, ordTemp);
				iCount++;
			}
			
			BindOrderData(2);
		}
		#endregion

		#region vUpdateOrderComment
		/// <summary>
		/// Same rebuild as vUpdateOrderCommentEx, but the line keeps its own price and only the
		/// comment changes.
		/// </summary>
		private void vUpdateOrderComment(int iD, string strComment)
		{
			int iCount = 0;
	
			if (alOrderTemp.Count>0)
			{
				alOrderTemp.Clear();
			}

			foreach (Order order in alOrder)
			{
				Order ord = null;

				if (iCount == iD)
				{
					ord = new Order(order.iGetItemID(), order.strGetItemName(), order.sGetItemPrice(), order.sGetItemQty(), strComment, order.iGetItemCategoryID(), 0,order.strGetItemShortName(), GetItemOrderingNumInHashTbl(order.iGetItemID()));
					alOrderTemp.Insert(iCount, ord);
				}
				else
				{
					alOrderTemp.Insert(iCount, order);
				}
				iCount++;
			}

			if (alOrder.Count>0)
			{
				alOrder.Clear();
			}
			iCount = 0;
			foreach (Order ordTemp in alOrderTemp)
			{
				alOrder.Insert(iCount, ordTemp);
				iCount++;
			}

			BindOrderData(2);
		}
		#endregion

		#region buttonAddFromListView_Click
		/// <summary>
		/// Adds one to the first selected line only. The break stops after one index, and the row
		/// is selected again after rebinding.
		/// </summary>
		private void buttonAddFromListView_Click(object sender, System.EventArgs e)
		{
			if (alOrder.Count==0) return; 
			
			int iSelectIndex = 0;

			ListView.SelectedIndexCollection orderIndices = listViewOrder.SelectedIndices;
			foreach (int i in orderIndices) 
			{
				iSelectIndex = i;
				vUpdateOrderQty(i, 1.0f);
				break;
			}

			BindOrderData(1);
			listViewOrder.Items[iSelectIndex].Selected=true;
		}
		#endregion

		#region buttonSubtractFromListView_Click
		private void buttonSubtractFromListView_Click(object sender, System.EventArgs e)
		{
			if (alOrder.Count==0 || listViewOrder.SelectedItems.Count==0) return; 
			
			ListView.SelectedIndexCollection orderIndices = listViewOrder.SelectedIndices;
			
			int iLastQty = 0;
			string strText = listViewOrder.SelectedItems[0].Text;
			// The quantity is read from the list text before its "x", such as "2x Soup", to decide
			// whether the line survives the subtraction.
			int iXposition = strText.IndexOf("x");
			if (iXposition>0)
			{
				iLastQty = Convert.ToInt32(strText.Substring(0,1));
			}
			int iSelectIndex = 0;

			foreach (int i in orderIndices) 
			{
				iSelectIndex = i;
				vUpdateOrderQty(i, -1.0f);
				break;
			}
			
			BindOrderData(1);
			// At quantity 1, vUpdateOrderQty removes the line, so the old index may no longer
			// exist and is not selected again.
			if (iLastQty>1)
			{
				listViewOrder.Items[iSelectIndex].Selected=true;
			}
		}
		#endregion

		#region buttonSendFromListView_Click
		private void buttonSendFromListView_Click(object sender, System.EventArgs e)
		{
			vSendCurrentOrder();
		}
		#endregion

		#region buttonResetFromListView_Click
		private void buttonResetFromListView_Click(object sender, System.EventArgs e)
		{
			vResetForNewOrder(0);
		}
		#endregion

		#region buttonCommentFromListView_Click
		/// <summary>
		/// For each selected line, the comment is the text after its last ':'. Lines without a
		/// colon past position 0 are skipped. iCount walks SelectedItems alongside SelectedIndices,
		/// so both collections must list rows in the same order.
		/// </summary>
		private void buttonCommentFromListView_Click(object sender, System.EventArgs e)
		{
			ListView.SelectedIndexCollection orderIndices = listViewOrder.SelectedIndices;
			string strComment = "";
			int iCount = 0;

			foreach (int i in orderIndices) 
			{
				string strText = listViewOrder.SelectedItems[iCount].Text;
				if (strText != null && strText!="")
				{
					int iColonPosition = -1;
					iColonPosition = strText.LastIndexOf(":");
					
					if (iColonPosition>0)
					{
						strComment = strText.Substring(iColonPosition+1);
					
						FormComment cmdDlg;

						cmdDlg = new FormComment();
						cmdDlg.strComment = strComment;

						if (cmdDlg.ShowDialog() == DialogResult.OK)
						{
							// vUpdateOrderComment already rebinds with mode 2, and the final
							// BindOrderData(1) rebinds once more after all dialogs are closed.
							vUpdateOrderComment(i, cmdDlg.strComment);
						}
						cmdDlg.Dispose();
					}
				}
				iCount++;
			}

			BindOrderData(1);
		}
		#endregion

		#region dataGridCurrentOrder_MouseMove
		private void dataGridCurrentOrder_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		#endregion

		private void vResetOrderComment(string strID)
		{
		}
		/// <summary>
		/// Only a click on a cell in column 5 (comment) of a row with an ID in column 1 opens an
		/// editor. That ID is 1-based: ID 3 updates alOrder[2]. Columns 3 and 4 hold the quantity
		/// and the price.
		/// </summary>
		private void dataGridCurrentOrder_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Point currentMousePosition = new Point(e.X, e.Y);
			DataGrid.HitTestInfo myHitTest;
			myHitTest = dataGridCurrentOrder.HitTest(currentMousePosition);

			if (myHitTest.Type == DataGrid.HitTestType.Cell)
			{
				dataGridCurrentOrder.CurrentCell = new DataGridCell(myHitTest.Row, myHitTest.Column);
				int row = dataGridCurrentOrder.CurrentCell.RowNumber;
				int column = dataGridCurrentOrder.CurrentCell.ColumnNumber;

				string strID = dataGridCurrentOrder[row, 1].ToString();
				
				if (strID!=null && strID != "" && column==5)
				{
					string strPriceOrg = dataGridCurrentOrder[row, 4].ToString();
					string strComment = dataGridCurrentOrder[row, 5].ToString();

					if (!m_bUseNewCommentFormat)
					{
						Order order = (Order)alOrder[row];
						float fSinglePriceOrg = GetItemPriceInHashTbl(order.ItemID);
						string strQty = dataGridCurrentOrder[row, 3].ToString();
						// Column 4 holds the line total, so the dialog gets the price of one unit:
						// 9.00 with quantity 3 gives 3.00. The item's base price from hstbl is
						// passed as the original price.
						float fSinglePrice = float.Parse(strPriceOrg)/int.Parse(strQty);
						strPriceOrg = fSinglePrice.ToString();
						FormComment cmdDlg = new FormComment();
						cmdDlg.strComment	= strComment;
						cmdDlg.strPrice = strPriceOrg;
						cmdDlg.strOriginalPrice = fSinglePriceOrg.ToString();
						cmdDlg.m_ptMainTab = this;
						if (cmdDlg.ShowDialog() == DialogResult.OK)
						{
							dataGridCurrentOrder[row, 5] = cmdDlg.strComment;
							dataGridCurrentOrder[row, 4] = cmdDlg.strPrice;
							dataGridCurrentOrder.ResetBackColor();
							dataGridCurrentOrder.Update();
							dataGridCurrentOrder.Select(row);
							// The grid cells are changed directly, and vUpdateOrderCommentEx then
							// copies the same comment and price into alOrder and rebinds, so both
							// agree.
							vUpdateOrderCommentEx(Convert.ToInt32(strID)-1,cmdDlg.strComment, float.Parse(cmdDlg.strPrice));
						}
						cmdDlg.Dispose();
					}
					else
					{
						bool bUseIngridentPrice = false;
						int iIngridentItemID = -1;
						// The new format opens the side-order dialog. It is given the
						// ingredient-price flag and the item ID returned for this line, and column
						// 4's price unchanged.
						bIsOrderUseIngridentPrice(Convert.ToInt32(strID)-1,ref bUseIngridentPrice, ref iIngridentItemID);

						FormSideOrder cmdDlg = new FormSideOrder();
						cmdDlg.m_fFontSize = m_fCommentScreenFontSize;
						cmdDlg.m_iButtonPanelHeight = m_iCommentScreenButtonPanelHeight;
						cmdDlg.m_iLanguageOption = m_iDisplayLanguageOption;
						cmdDlg.m_ptMainTab = this;
						cmdDlg.m_bHasSideOrder	= bUseIngridentPrice;
						cmdDlg.m_strPrice		= strPriceOrg;
						cmdDlg.m_iItemID		= iIngridentItemID;
						cmdDlg.m_strComment     = strComment;

						if (cmdDlg.ShowDialog() == DialogResult.OK)
						{
							dataGridCurrentOrder[row, 5] = cmdDlg.m_strComment;
							dataGridCurrentOrder[row, 4] = cmdDlg.m_strPrice;
							dataGridCurrentOrder.ResetBackColor();
							dataGridCurrentOrder.Update();
							dataGridCurrentOrder.Select(row);

							vUpdateOrderCommentEx(Convert.ToInt32(strID)-1,cmdDlg.m_strComment, float.Parse(cmdDlg.m_strPrice));
						}
					}
				}
			}
		}

		private void groupBox3_Enter(object sender, System.EventArgs e)
		{

		}

		private void collapsibleSplitter1_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// The grid width is read before the panel height changes and set again afterwards, so only
		/// the heights return to their saved values.
		/// </summary>
		private void vReStoreOrderListPosition()
		{
			int iMgrPanel2Width1 = dataGridOrderList.Size.Width;
			panelOrderMgr1.Height = m_iOriginalOrderMgrPanel1Height;
			panelOrderMgr1.Update();

			dataGridOrderList.Width = iMgrPanel2Width1;
			dataGridOrderList.Height = m_iOriginalDataGridOrderListHeight; ;
			dataGridOrderList.Update();

			panelOrderMgr2.Visible = true;
			panelOrderMgr2.Update();
		}
		/// <summary>
		/// The button text records the state: "-" means the list is expanded and the next click
		/// restores it, while "+" hides panel 2 and stretches panel 1 to the group box's display
		/// height.
		/// </summary>
		private void buttonOrderManagerViewMore_Click(object sender, System.EventArgs e)
		{
			if (buttonOrderManagerViewMore.Text == "-")
			{
				vReStoreOrderListPosition();
				buttonOrderManagerViewMore.Text = "+";
				return;
			}
			panelOrderMgr2.Visible = false;
			panelOrderMgr1.Height = groupBoxOrderMgr.DisplayRectangle.Height;
			buttonOrderManagerViewMore.Text = "-";
		}
		/// <summary>
		/// The order number is asked for before the unsent-order warning. vReloadOrder is given
		/// labelOrderID.Text rather than iOrderNum, because the prompt's validation step has just
		/// selected and shown the entered order. A closed order is only reported.
		/// </summary>
		private void buttonReloadOldOrder_Click(object sender, System.EventArgs e)
		{
			int iOrderNum = 0;
			if (!bAskForOrderNum(ref iOrderNum))
			{
				return;
			}

			if (buttonPrintOrder.Enabled && alOrder.Count>0)
			{
				DialogResult	okToLoad;
				okToLoad=MessageBox.Show("Current order is not sent yet, Are you sure to reload Order.","Order Management",MessageBoxButtons.YesNo,MessageBoxIcon.Information);
				if(okToLoad==DialogResult.No) return;
			}

			if (!bOrderClosed(iOrderNum))
			{
				vReloadOrder(labelOrderID.Text, 2);
			}
			else
			{
				string strMsg = "";
				strMsg = string.Format("Order #{0} is already closed.", iOrderNum);
				System.Windows.Forms.MessageBox.Show(strMsg);
			}
		}

		/// <summary>
		/// Returns column 5 of the first grid row, or "" when the cell is null or the grid has no
		/// rows, which the catch absorbs.
		/// </summary>
		public string GetDataGridFirstOrderNumber()
		{
			string strOrderNum = "";

			try
			{
				if (dataGridOrderList[0, 5] != null)
				{
					strOrderNum	= dataGridOrderList[0, 5].ToString();
				}
			}
			catch(System.Exception)
			{
			}
			return strOrderNum;
		}

		/// <summary>
		/// Reloads the order list with an empty filter so the grid is current, then offers the
		/// first order number with its last three characters cut as a starting entry: "123456"
		/// gives "123". An entry counts only if bValidateOrderNumInDataGrid finds it, and that step
		/// also selects and shows the order.
		/// </summary>
		private bool bAskForOrderNum(ref int iOrderNum)
		{
			bool bRetValue	= false;
			string strTempOrderNum = "";
			iOrderNum = 0;
			FormNumPad dlg	= new FormNumPad();
			vBuildOrderListFromDB("");
			System.Threading.Thread.Sleep(100);
			string strSuggestedStartOrderNumber = GetDataGridFirstOrderNumber();
			if (strSuggestedStartOrderNumber.Length>3)
			{
				strSuggestedStartOrderNumber = strSuggestedStartOrderNumber.Substring(0,strSuggestedStartOrderNumber.Length-3);
			}
			dlg.m_strEntry	= strSuggestedStartOrderNumber;
			dlg.m_Title		= "Enter Order Number";

			DialogResult userClickOK = dlg.ShowDialog();
			if(userClickOK == DialogResult.OK)
			{
				strTempOrderNum = dlg.m_strEntry;
				if (bValidateOrderNumInDataGrid(strTempOrderNum))
				{
					iOrderNum = Int32.Parse(strTempOrderNum);
					bRetValue = true;
				}
				else
				{
					MessageBox.Show("Invalid Order Number, Please Check It In Order Manager.");
				}
			}

			return bRetValue;
		}
		
		/// <summary>
		/// Sets iRow to the first row whose column 5 text equals strOrderNum. If no row matches,
		/// iRow keeps its value and false is returned.
		/// </summary>
		public bool bUseOrderNumberToGetRowIdFromGrid(string strOrderNum, ref int iRow)
		{
			bool bRetValue = false;
			for (int iRowNum = 0; iRowNum < tblOrderListGrid.Rows.Count; iRowNum++)
			{
				if (dataGridOrderList[iRowNum, 5].ToString() == strOrderNum)
				{
					iRow = iRowNum;
					bRetValue = true;
					break;
				}
			}
			return bRetValue;
		}

		/// <summary>
		/// Column 1 is compared with "false" without regard to case. Any exception ends the scan
		/// and returns the numbers collected so far.
		/// </summary>
		public ArrayList GetUnPaidOrdersFromGrid()
		{
			ArrayList alUnpaidOrderNums = new ArrayList();
			try
			{
				int iRowNum = 0;
				string strPaid;
				string strOrderNum;

				// Only every second row is read (0, 2, 4, ...). The loop ends at a null cell or past
				// the grid's last row, and the list collected so far is returned.
				while (true)
				{
					if (iRowNum >= tblOrderListGrid.Rows.Count || dataGridOrderList[iRowNum, 1] == null)
						break;
					strPaid					= dataGridOrderList[iRowNum, 1].ToString();
					if (strPaid.ToLower() == "false")
					{
						if (dataGridOrderList[iRowNum, 5] == null)
							break;
						strOrderNum = dataGridOrderList[iRowNum, 5].ToString();
						alUnpaidOrderNums.Add(strOrderNum);
					}

					iRowNum += 2;
				}
			}
			catch(System.Exception)
			{
			}
			return alUnpaidOrderNums;
		}

		public ArrayList GetUnPaidOrdersFromDb()
		{
			ArrayList alUnpaidOrderNums = new ArrayList();
			try
			{
				int iRowNum = 0;
				string strPaid;
				string strOrderNum;

				// Same scan as GetUnPaidOrdersFromGrid: it reads the order-list grid, every second
				// row, until a null cell or the grid's last row.
				while (true)
				{
					if (iRowNum >= tblOrderListGrid.Rows.Count || dataGridOrderList[iRowNum, 1] == null)
						break;
					strPaid					= dataGridOrderList[iRowNum, 1].ToString();
					if (strPaid.ToLower() == "false")
					{
						if (dataGridOrderList[iRowNum, 5] == null)
							break;
						strOrderNum = dataGridOrderList[iRowNum, 5].ToString();
						alUnpaidOrderNums.Add(strOrderNum);
					}

					iRowNum += 2;
				}
			}
			catch(System.Exception)
			{
			}
			return alUnpaidOrderNums;
		}

		/// <summary>
		/// The fallback ticket is the order number counted from the "Today Min Order Id" INI value.
		/// An unparsable INI value counts as 0.
		/// </summary>
		public string GetTicketNumberInDataGrid(string strOrderNum)
		{
			string strRetValue = "";
			int iTicketNumber = 0;
			int iIDegridOrderNumber = 0;
			int iRowNum	= 0;
			int iValue = 0;
			int iMinOrderID = 0;
			
			string strMinOrderID = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Today Min Order Id");
			Int32.TryParse(strMinOrderID, out iMinOrderID);

			try
			{
				string strOrderID = "";
				// The ticket number is the 1-based row where the order number is found in column
				// 5. A null cell ends the scan; past the grid's last row the catch below takes the
				// ticket from the order number.
				while (true)
				{
					if (iRowNum >= tblOrderListGrid.Rows.Count)
						throw new IndexOutOfRangeException();
					if (dataGridOrderList[iRowNum, 5] == null)
						break;
					strOrderID					= dataGridOrderList[iRowNum, 5].ToString();
					int.TryParse(strOrderID, out iIDegridOrderNumber);
					if (strOrderID == strOrderNum)
					{
						iTicketNumber = iRowNum + 1;
						break;
					}

					iRowNum++;
				}
			}
			catch(System.Exception)
			{
				int.TryParse(strOrderNum, out iValue);
				// Order 1005 with a minimum of 1001 gives ticket 5.
				iTicketNumber = iValue - iMinOrderID + 1;
			}

			// A ticket number of zero or below, such as from a null cell before a match, returns
			// "".
			if (iTicketNumber > 0)
			{
				strRetValue = iTicketNumber.ToString();
			}
			else if (iTicketNumber == 0)
			{
				strRetValue = "";
				int.TryParse(strOrderNum, out iValue);
				iTicketNumber = iValue - iMinOrderID + 1;
			}
			return strRetValue;
		}
		
		/// <summary>
		/// Needs an exact string match in column 5. Besides returning true, it writes the row index
		/// to labelOrderListRow and shows and selects that order.
		/// </summary>
		public bool bValidateOrderNumInDataGrid(string strOrderNum)
		{
			bool bRetValue = false;

			try
			{
				int iRowNum		= 0;
				string strOrderID = "";

				while (true)
				{
					// Rows are walked until a null order number or the grid's last row. A failure
					// in the display calls inside also counts as not found.
					if (iRowNum >= tblOrderListGrid.Rows.Count || dataGridOrderList[iRowNum, 5] == null)
						break;
					strOrderID					= dataGridOrderList[iRowNum, 5].ToString();
					if (strOrderID == strOrderNum)
					{
						labelOrderListRow.Text = iRowNum.ToString();
						// The found order becomes the grid's current row, also while the grid isn't shown,
						// before it is shown, so that its total with tip takes its own tip.
						BindingContext[dataGridOrderList.DataSource].Position = iRowNum;
						vDisplayCurrentSelectedOrder(strOrderID);
						dataGridOrderList.Select(iRowNum);
						dataGridOrderList.Update();
						bRetValue = true;
						break;
					}
					iRowNum ++;
				}
			}
			catch(System.Exception)
			{
				bRetValue = false;
			}
			return bRetValue;
		}

		/// <summary>
		/// Reads the order's name from column 4 and its comment from column 11. If no row matches,
		/// both ref values keep what they held. If reading the comment throws, OrderFor may already
		/// be set while false is returned.
		/// </summary>
		public bool bGetOrderInfoFromDataGrid(string strOrderNum, ref string OrderFor, ref string OrderComment)
		{
			bool bRetValue = false;

			try
			{
				int iRowNum		= 0;
				string strOrderID = "";

				while (true)
				{
					if (iRowNum >= tblOrderListGrid.Rows.Count || dataGridOrderList[iRowNum, 5] == null)
						break;
					strOrderID					= dataGridOrderList[iRowNum, 5].ToString();
					if (strOrderID == strOrderNum)
					{
						OrderFor = dataGridOrderList[iRowNum, 4].ToString();
						OrderComment = dataGridOrderList[iRowNum, 11].ToString();
						bRetValue = true;
						break;
					}
					iRowNum ++;
				}
			}
			catch(System.Exception)
			{
				bRetValue = false;
			}
			return bRetValue;
		}

		/// <summary>
		/// Loads the order's details, switches to the touch tab, and then works out the order type
		/// from comboBoxOldOrderFor. The text after the first matching word and one separator
		/// character becomes the order's name: "Delivery Main St" gives "Main St" with type 0.
		/// Pickup gives type 1, Takeout type 2, and text with none of these words is used whole
		/// with type 3.
		/// </summary>
		private void vReloadOrder( string strOrderID, int OrderOriginal)
		{
			m_currentOI = null;
			vBuildOrderDetails(strOrderID, OrderOriginal);
			tabControl1.SelectedIndex = TAB_ORDER_TOUCH;

			string strType = comboBoxOldOrderFor.Text;

			//for delivery and pick-up, set order type
			int iLooKingPos = -1;
			iLooKingPos = strType.IndexOf("Delivery");
			if (iLooKingPos>=0)
			{
				// The length test is on the whole text, so a text that is exactly "Delivery" is
				// kept as is.
				if (strType.Length>(8+1))
				{
					strType = strType.Substring(iLooKingPos+8+1);
				}
				
				comboBoxOrderFor.Text = strType;
				vSetOrderType(0);
			}
			if (iLooKingPos==-1)
			{
				iLooKingPos = strType.IndexOf("Pickup");
				if (iLooKingPos>=0)
				{
					if (strType.Length>(6+1))
					{
						strType = strType.Substring(iLooKingPos+6+1);
					}
					comboBoxOrderFor.Text = strType;
					vSetOrderType(1);
				}
			}
			if (iLooKingPos==-1)
			{
				iLooKingPos = strType.IndexOf("Takeout");
				if (iLooKingPos>=0)
				{
					if (strType.Length>(7+1))
					{
						strType = strType.Substring(iLooKingPos+7+1);
					}
					comboBoxOrderFor.Text = strType;
					vSetOrderType(2);
				}
			}
			if (iLooKingPos<0)
			{
				comboBoxOrderFor.Text = strType;
				vSetOrderType(3);
			}

			// A reloaded order can be updated but not printed as new.
			buttonPrintOrder.Enabled	= false;
			buttonUpdateOrder.Enabled	= true;

			// For OrderOriginal 0, the third control of OrderTouchPanel3 is disabled.
			if ((OrderOriginal == 0) && OrderTouchPanel3.Controls[2]!=null)
			{
				OrderTouchPanel3.Controls[2].Enabled = false;
			}
				
			vBuildOrderInformation(strOrderID, OrderOriginal);
		}

		private void buttonUpdateOrder_Click(object sender, System.EventArgs e)
		{
			vUpdateCurrentOrder();
		}

		/// <summary>
		/// Deletes every detail row of one order and shows a wait cursor meanwhile.
		/// m_bOneDBConnOpened is set while the connection is open and cleared on every exit path.
		/// OleDb binds the ? placeholder by position, so the parameter's name is not used. On a
		/// failed open or a failed delete, the error is shown, the cursor is reset and false is
		/// returned. Success does not depend on how many rows were deleted, so an order with no
		/// details still returns true.
		/// </summary>
		private bool bDeleteOrderDetails( int OrderID)
		{
			this.Cursor	= Cursors.WaitCursor;

			OleDbConnection OrderConn = new OleDbConnection(m_connStrOrderDB);
			OleDbCommand OrderCmd;
			string strRecordID;
			
			try
			{
				OrderConn.Open();
				m_bOneDBConnOpened = true;
			}
			catch (OleDbException exc)
			{
				string strExpMsg = exc.Message;
				OrderConn.Close();
				m_bOneDBConnOpened = false;
				MessageBox.Show("Database error: "+strExpMsg);
				this.Cursor	= Cursors.Default;
				return false;
			}

			strRecordID = "DELETE FROM OrderDetails WHERE OrderID=?";

			OrderCmd = new OleDbCommand(strRecordID, OrderConn);
			OrderCmd.Parameters.Add("@OrderID", OleDbType.Integer).Value = OrderID;

			try
			{
				if (m_bOneDBConnOpened)
				{
					OrderCmd.ExecuteNonQuery();
				}
			}
			catch (OleDbException exc)
			{
				string strExpMsg = exc.Message;
				OrderConn.Close();
				m_bOneDBConnOpened = false;
				MessageBox.Show("Database error: "+strExpMsg);
				this.Cursor	= Cursors.Default;
				return false;
			}

			if (m_bOneDBConnOpened)
			{
				OrderConn.Close();
				m_bOneDBConnOpened = false;
			}
			this.Cursor	= Cursors.Default;
			return true;
		}
		
	}
}
