using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace EzOrder
{
    public partial class FormMainTab : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs early in FormMainTab_Load, before the touch sizes are read; the group, category and
        /// item buttons are built later by their own builders.
        /// </summary>
        private void vInitOrderTouchScreen()
        {
            // The collapsed order tree shows only its root node (32-pixel icon); the touch list
            // starts right below it.
            m_TreeViewSmallWindowHeight = 40;

            // Panel 5 shows the ingredient buttons of the More/Less/None/$ keys in place of the
            // item buttons; vBuildItemButtonList hides it again.
            OrderTouchPanel5.Visible = false;

            vLayoutOrderTouchPanels();
            tabPageOrderTouch.Resize += new EventHandler(HandleOrderTouchPageResize);
        }

        private void HandleOrderTouchPageResize(object sender, EventArgs e)
        {
            vLayoutOrderTouchPanels();
        }

        /// <summary>
        /// The order list (panel 3) and the operation keys above it take m_iOrderTouchListPercent
        /// of the form width on the right, as vBuildGroupButtonList assumes; the side-item panel
        /// sits just left of the list.
        /// </summary>
        private void vLayoutOrderTouchPanels()
        {
            // Before FormMainTab_Load has read the setting, its default of 30 is used.
            int iPercent = m_iOrderTouchListPercent;
            if (iPercent <= 0 || iPercent >= 100)
            {
                iPercent = 30;
            }
            float fRate = (float)(iPercent / 100.0f);
            int iListLeft = (int)(Width * (1f - fRate));
            int iListWidth = tabPageOrderTouch.ClientSize.Width - iListLeft - 5;
            if (iListWidth <= 0)
            {
                return;
            }
            OrderTouchPanel3.Left = iListLeft;
            OrderTouchPanel3.Width = iListWidth;
            panelOperationButton.Left = iListLeft;
            OrderTouchPanel4.Left = iListLeft - OrderTouchPanel4.Width - 3;
        }

        /// <summary>
        /// Category buttons of tblCategoryListGrid in OrderTouchPanel1, column by column. The "+"
        /// row (menu mode) becomes the add-category button.
        /// </summary>
        private void vBuildCategoryButtonList()
        {
            int x = 0;
            int y = 0;
            int width = m_iTouchCategoryButtonW;
            int height = m_iTouchCategoryButtonH;
            int iRow = 0;
            int i = 0;
            OrderTouchPanel1.Controls.Clear();
            foreach (DataRow row in tblCategoryListGrid.Rows)
            {
                string strCategoryID = row["ID"].ToString();
                Button button = new Button();
                button.Bounds = new Rectangle(new Point(x, y), new Size(width, height));
                button.Name = "category" + i.ToString();
                if (strCategoryID == "+")
                {
                    button.Text = "+";
                    button.BackColor = Color.Gray;
                }
                else
                {
                    button.Text = strGetDisplayOptionName(row["Name"].ToString());
                    button.BackColor = Color.WhiteSmoke;
                }
                button.Tag = strCategoryID;
                button.Click += new EventHandler(HandleCategoryItemClick);
                OrderTouchPanel1.Controls.Add(button);
                i++;
                iRow++;
                y = iRow * height;
                if ((iRow % m_iTouchCategoryButtonNum) == 0)
                {
                    iRow = 0;
                    y = 0;
                    x += width;
                }
            }
        }

        /// <summary>
        /// A category button loads that category's items; the "+" button adds a category in menu
        /// mode, to the current group when categories load by group.
        /// </summary>
        private void HandleCategoryItemClick(object sender, EventArgs e)
        {
            Button button = sender as Button;
            string strCategoryID = button.Tag.ToString();
            if (strCategoryID == "+")
            {
                if (!_bMenuMode)
                {
                    MessageBox.Show("You need run menu mode to add new category.");
                    return;
                }
                string strGroupName = "";
                if (m_iLoadCategoryByGroup == 1)
                {
                    if (!string.IsNullOrEmpty(_curentGroupButtonText))
                    {
                        strGroupName = _curentGroupButtonText;
                    }
                    else if (m_GroupList.Count > 0)
                    {
                        strGroupName = m_GroupList[0].ToString();
                    }
                }
                FormNewNode node = new FormNewNode();
                node.iEditMode = 1;
                if (node.ShowDialog() == DialogResult.OK)
                {
                    vAddNewCategoryInfo(node.ForeignName + "," + node.EngName, strGroupName);
                    vBuildCategoryItemListFromDB(strGroupName, false);
                }
                return;
            }

            LabelCategoryID.Text = strCategoryID;
            vClearItemListDataGrid();
            vClearItemListView();
            vBuildItemListFromDB(strCategoryID);
        }

        /// <summary>
        /// Fills the category list view from tblCategoryListGrid and skips the "+" row; the tag is
        /// the category ID that listViewCategory_DoubleClick reads.
        /// </summary>
        private void vBuildCategoryListView()
        {
            if (listViewCategory.Items.Count > 0)
            {
                listViewCategory.Items.Clear();
            }
            foreach (DataRow row in tblCategoryListGrid.Rows)
            {
                string strCategoryID = row["ID"].ToString();
                if (strCategoryID != "+")
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = strGetDisplayOptionName(row["Name"].ToString());
                    item.Tag = strCategoryID;
                    listViewCategory.Items.Add(item);
                }
            }
        }

        private void vClearItemListView()
        {
            if (listViewItem.Items.Count > 0)
            {
                listViewItem.Items.Clear();
            }
        }

        /// <summary>
        /// Side-order buttons in OrderTouchPanel4 for the category shown: from the SideItems table
        /// (side items without a category show for every category), or the "Side Order List"
        /// setting. A tap adds the side order to the selected line of the touch list.
        /// </summary>
        private void vBuildSideItemButtonList()
        {
            for (int j = OrderTouchPanel4.Controls.Count - 1; j >= 0; j--)
                OrderTouchPanel4.Controls[j].Dispose();
            OrderTouchPanel4.Controls.Clear();
            int iIndex = 0;
            if (m_bBuildSideItemFromHash)
            {
                ArrayList alKeys = new ArrayList(hsSideItem.Keys);
                alKeys.Sort();
                foreach (object key in alKeys)
                {
                    SideItem sideItem = (SideItem)hsSideItem[key];
                    if (sideItem.CategoryID > 0 && sideItem.CategoryID.ToString() != LabelCategoryID.Text)
                    {
                        continue;
                    }
                    string strText = sideItem.Name;
                    if (m_iDisplayLanguageOption == 1 && !string.IsNullOrEmpty(sideItem.ForeignName))
                    {
                        strText = sideItem.ForeignName;
                    }
                    string strEntry = sideItem.Name;
                    if (sideItem.Price > 0)
                    {
                        strEntry = strEntry + "$" + sideItem.Price.ToString();
                    }
                    vAddSideItemButton(strText, strEntry, sideItem.BackColor, iIndex);
                    iIndex++;
                }
            }
            else
            {
                foreach (object obj in m_alSideOrder)
                {
                    vAddSideItemButton(obj.ToString(), obj.ToString(), "", iIndex);
                    iIndex++;
                }
            }
        }

        private void vAddSideItemButton(string strText, string strEntry, string strBackColor, int iIndex)
        {
            int width = OrderTouchPanel4.ClientSize.Width;
            int height = m_iTouchItemButtonH;
            Button button = new Button();
            button.Bounds = new Rectangle(new Point(0, iIndex * height), new Size(width, height));
            button.Name = "side" + iIndex.ToString();
            button.Text = strText;
            if (!string.IsNullOrEmpty(strBackColor))
            {
                button.BackColor = Color.FromName(strBackColor);
            }
            else
            {
                button.BackColor = Color.WhiteSmoke;
            }
            button.Tag = strEntry;
            button.Click += new EventHandler(HandleSideItemClick);
            OrderTouchPanel4.Controls.Add(button);
        }

        private void HandleSideItemClick(object sender, EventArgs e)
        {
            Button button = sender as Button;
            string strEntry = button.Tag.ToString();
            vAddCommentToSelectedTouchItem("", strEntry, fGetEntryPrice(strEntry));
        }

        private void buttonAddMore_Click(object sender, EventArgs e)
        {
            vBuildMoreLessNoneButtonList("More");
        }

        private void buttonAddLess_Click(object sender, EventArgs e)
        {
            vBuildMoreLessNoneButtonList("Less");
        }

        private void buttonAddNone_Click(object sender, EventArgs e)
        {
            vBuildMoreLessNoneButtonList("None");
        }

        /// <summary>
        /// "$" adds an ingredient as a charged extra ("And:" with the ingredient's price).
        /// </summary>
        private void buttonAddDollar_Click(object sender, EventArgs e)
        {
            vBuildMoreLessNoneButtonList("And");
        }

        /// <summary>
        /// Shows the ingredients of m_alAddMoreLessNone as buttons in OrderTouchPanel5, in place
        /// of the item buttons. Each button tag is the comment part to add, e.g. "More:Onion" or
        /// "And:Cheese$1".
        /// </summary>
        private void vBuildMoreLessNoneButtonList(string strSection)
        {
            int x = 0;
            int y = 0;
            int width = m_iTouchItemButtonW;
            int height = m_iTouchItemButtonH;
            int iRow = 0;
            int i = 0;
            int columnCount = (m_alAddMoreLessNone.Count + m_iTouchItemButtonNum - 1) / m_iTouchItemButtonNum;
            if (columnCount < 1)
            {
                columnCount = 1;
            }
            OrderTouchPanel5.Controls.Clear();
            foreach (object obj in m_alAddMoreLessNone)
            {
                string strEntry = obj.ToString();
                if (strSection == "And")
                {
                    float fPrice = fGetIngridentPrice(strEntry);
                    if (fPrice > 0)
                    {
                        strEntry = strEntry + "$" + fPrice.ToString();
                    }
                }
                Button button = new Button();
                button.Bounds = new Rectangle(new Point(x, y), new Size(width, height));
                button.Name = "ingrident" + i.ToString();
                button.Text = strSection + ":" + strEntry;
                button.BackColor = Color.WhiteSmoke;
                button.Tag = strSection + ":" + strEntry;
                button.Click += new EventHandler(HandleMoreLessNoneClick);
                OrderTouchPanel5.Controls.Add(button);
                i++;
                iRow++;
                y = iRow * height;
                if ((iRow % m_iTouchItemButtonNum) == 0)
                {
                    iRow = 0;
                    y = 0;
                    x += width;
                }
            }
            int iFrame = OrderTouchPanel5.Width - OrderTouchPanel5.ClientSize.Width;
            OrderTouchPanel5.Bounds = new Rectangle(OrderTouchPanel2.Location, new Size(columnCount * width + iFrame, OrderTouchPanel2.Height));
            OrderTouchPanel2.Visible = false;
            OrderTouchPanel5.Visible = true;
            OrderTouchPanel5.BringToFront();
        }

        private void HandleMoreLessNoneClick(object sender, EventArgs e)
        {
            Button button = sender as Button;
            string strTag = button.Tag.ToString();
            int iColon = strTag.IndexOf(":");
            string strSection = strTag.Substring(0, iColon);
            string strEntry = strTag.Substring(iColon + 1);
            float fPrice = 0.0f;
            if (strSection == "And")
            {
                fPrice = fGetEntryPrice(strEntry);
            }
            vAddCommentToSelectedTouchItem(strSection, strEntry, fPrice);
        }

        private float fGetIngridentPrice(string strName)
        {
            foreach (Ingrident ingrident in hsIngrident.Values)
            {
                if (ingrident.IngridentName == strName)
                {
                    return ingrident.Price;
                }
            }
            return 0.0f;
        }

        /// <summary>
        /// The price after the last "$" of a comment part, as vRemoveItemCommentFromTree reads it;
        /// 0 without one.
        /// </summary>
        private float fGetEntryPrice(string strEntry)
        {
            float fPrice = 0.0f;
            int iIndex = strEntry.LastIndexOf("$");
            if (iIndex > 0)
            {
                float.TryParse(strEntry.Substring(iIndex + 1), out fPrice);
            }
            return fPrice;
        }

        /// <summary>
        /// Adds a comment part to the line selected in the touch list and raises its unit price by
        /// fExtraPrice; the line stays selected for the next tap. Section "" is a side order.
        /// </summary>
        private void vAddCommentToSelectedTouchItem(string strSection, string strEntry, float fExtraPrice)
        {
            ListView lvOT = OrderTouchPanel3.Controls["Touch_Order_List"] as ListView;
            if (lvOT == null || lvOT.SelectedIndices.Count == 0)
            {
                return;
            }
            int rowtoselect = lvOT.SelectedIndices[0];
            if (rowtoselect >= alOrder.Count || lvOT.Items[rowtoselect].SubItems[0].Text == "")
            {
                return;
            }

            Order ord = (Order)alOrder[rowtoselect];
            string strComment = ord.strGetItemComment();
            if (strComment == null)
            {
                strComment = "";
            }
            strComment = strAddToItemComment(strComment, strSection, strEntry);
            vUpdateOrderCommentEx(rowtoselect, strComment, ord.sGetItemPrice() + fExtraPrice);
            // As in HandleCommentFromTouchList: vUpdateOrderCommentEx binds with option 2, which
            // the touch list takes for a modified order.
            BindOrderData(OrderBindingFlag.BIND_ORDER_LIST);

            lvOT = OrderTouchPanel3.Controls["Touch_Order_List"] as ListView;
            if (lvOT != null && rowtoselect < lvOT.Items.Count)
            {
                lvOT.Items[rowtoselect].Selected = true;
                lvOT.Items[rowtoselect].Focused = true;
                lvOT.Items[rowtoselect].EnsureVisible();
            }
        }

        /// <summary>
        /// Comment format read by vParseComment: "Side1,Side2;More:a,b;Less:c;None:d;And:e". With
        /// the new comment format the comment is one comma list of "More:a" style parts.
        /// </summary>
        private string strAddToItemComment(string strComment, string strSection, string strEntry)
        {
            if (m_bUseNewCommentFormat)
            {
                string strPart = strEntry;
                if (strSection != "")
                {
                    strPart = strSection + ":" + strEntry;
                }
                if (strComment == "")
                {
                    return strPart;
                }
                return strComment + "," + strPart;
            }

            string SideOrder = "";
            string MoreComment = "";
            string LessComment = "";
            string NoneComment = "";
            string AndComment = "";
            vParseComment(strComment, ref SideOrder, ref MoreComment, ref LessComment, ref NoneComment, ref AndComment);

            if (strSection == "More")
            {
                MoreComment = (MoreComment + "," + strEntry).Trim(',');
            }
            else if (strSection == "Less")
            {
                LessComment = (LessComment + "," + strEntry).Trim(',');
            }
            else if (strSection == "None")
            {
                NoneComment = (NoneComment + "," + strEntry).Trim(',');
            }
            else if (strSection == "And")
            {
                AndComment = (AndComment + "," + strEntry).Trim(',');
            }
            else
            {
                SideOrder = (SideOrder + "," + strEntry).Trim(',');
            }

            string strResult = SideOrder;
            if (MoreComment != "")
            {
                strResult = strResult + ";More:" + MoreComment;
            }
            if (LessComment != "")
            {
                strResult = strResult + ";Less:" + LessComment;
            }
            if (NoneComment != "")
            {
                strResult = strResult + ";None:" + NoneComment;
            }
            if (AndComment != "")
            {
                strResult = strResult + ";And:" + AndComment;
            }
            return strResult.Trim(';');
        }

        /// <summary>
        /// Steps the display language English, foreign, both, and redraws the touch screen names.
        /// </summary>
        private void buttonLanguageSwitch_Click(object sender, EventArgs e)
        {
            m_iDisplayLanguageOption = (m_iDisplayLanguageOption + 1) % 3;
            vBuildCategoryListView();
            vBuildCategoryButtonList();
            if (tblItemListGrid.Rows.Count > 0)
            {
                if (m_iUseMarkedItemButton == 0)
                {
                    vBuildItemButtonList(LabelCategoryID.Text);
                }
                else
                {
                    vBuildItemButtonListEx();
                }
                vBuildSideItemButtonList();
            }
            BindOrderData(1);
        }

        /// <summary>
        /// Looks an item up by name with FormFind and adds it to the order like an item button.
        /// </summary>
        private void buttonFind_Click(object sender, EventArgs e)
        {
            FormFind dlg = new FormFind();
            dlg.m_ptMainTab = this;
            if (dlg.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(dlg.m_Result))
            {
                return;
            }

            int iItemID = -1;
            foreach (Item item in hstbl.Values)
            {
                if (item.Name == dlg.m_Result)
                {
                    iItemID = item.ItemID;
                    break;
                }
            }
            if (iItemID < 0)
            {
                MessageBox.Show("Item not found: " + dlg.m_Result);
                return;
            }

            int iItemCategoryID = GetItemCategoryIDInHashTbl(iItemID);
            if (iItemCategoryID == m_iSaleByWeightCategryID)
            {
                MessageBox.Show("Please use Electronic Scale to place order.");
                return;
            }
            labelItemName.Text = GetItemNameInHashTbl(iItemID);
            textBoxPrice.Text = GetItemPriceInHashTbl(iItemID).ToString();
            LabelItemID.Text = iItemID.ToString();
            LabelCategoryID.Text = iItemCategoryID.ToString();
            vAddSelectedItem(1);
        }

        /// <summary>
        /// Full names ("foreign,english") of the loaded items, sorted, each once; FormFind searches
        /// them and hands the chosen one back to buttonFind_Click.
        /// </summary>
        public ArrayList GetAllItemsListFromHash()
        {
            ArrayList alItems = new ArrayList();
            foreach (Item item in hstbl.Values)
            {
                if (!string.IsNullOrEmpty(item.Name) && !alItems.Contains(item.Name))
                {
                    alItems.Add(item.Name);
                }
            }
            alItems.Sort();
            return alItems;
        }

        /// <summary>
        /// Ingredient names (column 1 of Ingrident) in OrderingNum order, for the More/Less/None
        /// list when the settings give none.
        /// </summary>
        private ICollection strGetIngridentList()
        {
            return alGetNameListFromDB("SELECT * FROM Ingrident order by OrderingNum ASC", "strGetIngridentList");
        }

        /// <summary>
        /// Active side-item names (column 1 of SideItems) in OrderingNum order, for the side order
        /// list when the settings give none.
        /// </summary>
        private ICollection strGetSideOrderList()
        {
            return alGetNameListFromDB("SELECT * FROM SideItems where Status = Yes order by OrderingNum ASC", "strGetSideOrderList");
        }

        private ArrayList alGetNameListFromDB(string strCmd, string strCaller)
        {
            ArrayList alNames = new ArrayList();
            OleDbConnection conn = new OleDbConnection(m_connStrOrderDB);
            try
            {
                conn.Open();
                OleDbCommand dbCommand = new OleDbCommand(strCmd, conn);
                OleDbDataReader myReader = dbCommand.ExecuteReader();
                while (myReader.Read())
                {
                    string strName = myReader.GetValue(1).ToString();
                    if (strName != "")
                    {
                        alNames.Add(strName);
                    }
                }
                myReader.Close();
            }
            catch (OleDbException ex)
            {
                Form1.vAddLogRecord(strCaller + " error:OleDbException");
                Form1.vAddLogRecord(ex.Message);
            }
            conn.Close();
            return alNames;
        }

        /// <summary>
        /// Redraws the order tree expanded after one of its comment nodes was removed (the rebind
        /// before this rebuilt it collapsed).
        /// </summary>
        private void vDisplayTreeView()
        {
            if (_TempTreeView != null && _TempTreeView.Nodes.Count > 0)
            {
                vShowTreeView(_TempTreeView, true);
            }
        }

        /// <summary>
        /// Pay-type cell of the order list: the pay type is chosen by its number in m_alPayByList
        /// and written into the grid; Update Old Order saves it (vUpdateOldOrder).
        /// </summary>
        private void PayTypeTextBoxDoubleClickHandler(Object sender, EventArgs e)
        {
            int iRow = dataGridOrderList.CurrentCell.RowNumber;
            string strTitle = "";
            for (int i = 0; i < m_alPayByList.Count; i++)
            {
                strTitle = strTitle + i.ToString() + "=" + m_alPayByList[i].ToString() + " ";
            }

            FormNumPad formNumPad = new FormNumPad();
            formNumPad.m_strEntry = "";
            formNumPad.m_Title = strTitle.Trim();
            if (formNumPad.ShowDialog() == DialogResult.OK)
            {
                int iPayBy = -1;
                if (int.TryParse(formNumPad.m_strEntry, out iPayBy) && iPayBy >= 0 && iPayBy < m_alPayByList.Count)
                {
                    dataGridOrderList[iRow, 2] = m_alPayByList[iPayBy].ToString();
                    dataGridOrderList.Update();
                    dataGridOrderList.Select(iRow);
                }
            }
        }

        /// <summary>
        /// Online-order cell of the order list: shows the stored "Phone=...;OrderType=...;..." text
        /// one field per line.
        /// </summary>
        private void OnlineOrderInfoTextBoxDoubleClickHandler(Object sender, EventArgs e)
        {
            int iRow = dataGridOrderList.CurrentCell.RowNumber;
            string strInfo = dataGridOrderList[iRow, 11].ToString();
            if (strInfo == "")
            {
                return;
            }
            MessageBox.Show(strInfo.Replace(";", "\r\n"), "Online Order Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
