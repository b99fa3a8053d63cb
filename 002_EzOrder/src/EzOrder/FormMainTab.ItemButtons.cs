/*
 * Turns the rows of tblItemListGrid into touch buttons or list-view entries for menu items, and
 * handles what happens when one is pressed. Buttons are laid out top to bottom in columns of
 * m_iTouchItemButtonNum on OrderTouchPanel2. Each button's Tag carries either an item ID or, for
 * the "+" row, a category and ordering number. buttonItemList_Click reads that Tag: outside menu
 * mode (_bMenuMode false) it adds the item to the current order, and in menu mode it opens
 * FormNewNode to edit or create an item and then rebuilds the lists. The sale-by-weight path adds
 * weighed items and redraws panelSaleByWeightList from alOrder, using each entry's index in
 * alOrder as the button Tag so a click can remove it. vDisplaySystemSetting copies form fields and
 * EzOrderApp.ini values into the settings controls.
 */
namespace EzOrder
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FormMainTab : Form
    {
        /// <summary>
        /// Rebuilds OrderTouchPanel2 with one plain Button per row of tblItemListGrid, including a
        /// gray "+" button for the row whose ID is "+". strCategoryID is used only in that "+"
        /// button's Tag, so calls that pass nothing give it an empty category part.
        /// </summary>
        private void vBuildItemButtonList(string strCategoryID = "")
        {
            // Shows the item-button panel in place of OrderTouchPanel5; buttonItemList_Click sets
            // the same pair after an edit.
            this.OrderTouchPanel5.Visible = false;
            this.OrderTouchPanel2.Visible = true;
            int x = 0;
            int y = 0;
            int width = this.m_iTouchItemButtonW;
            int height = this.m_iTouchItemButtonH;
            int buttonIndex = 0;
            int count = this.tblItemListGrid.Rows.Count;
            // Sizes the panel to hold every column. For example, 17 rows with 8 buttons per column
            // gives 17 / 8 + 1 = 3 columns, so the panel width is 3 button widths. When the row
            // count is an exact multiple, such as 16, the formula still adds one column.
            int columnCount = (count / this.m_iTouchItemButtonNum) + 1;
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            this.OrderTouchPanel2.Width = columnCount * width;
            string itemID = "";
            string strItemDetail = "";
            // Disposing a control removes it from the panel's Controls collection, so the loop
            // runs from the last index down to keep the remaining indexes valid.
            for (int i = this.OrderTouchPanel2.Controls.Count - 1; i >= 0; i--)
            {
                this.OrderTouchPanel2.Controls[i].Dispose();
            }
            this.OrderTouchPanel2.Controls.Clear();
            // A row whose raw ID is "+" stands for the add-new-item button rather than a real
            // item. Its ID is never passed to Convert.ToInt32.
            bool isAddButton = false;
            int itemCategoryID = 0;
            // Holds the largest ordering number among real items seen so far. Only rows that come
            // before the "+" row count toward the "+" button's Tag.
            int maxOrderingNum = 0;
            foreach (DataRow row in this.tblItemListGrid.Rows)
            {
                itemID = row["ID"].ToString();
                if (itemID == "+")
                {
                    isAddButton = true;
                }
                else
                {
                    isAddButton = false;
                }
                itemID = itemID.Replace("\"", "");
                strItemDetail = row["Name"].ToString();
                Button button = new Button();
                button.Bounds = new Rectangle(new Point(x, y), new Size(width, height));
                button.Name = "button" + buttonIndex.ToString();
                button.TextAlign = ContentAlignment.BottomCenter;
                string itemShortNameInHashTbl = "";
                string foreignName = "";
                string displayText = "";
                // The Name column is read as "foreign,english". The text before the first comma
                // becomes foreignName, and tabs are stripped from it. With no comma, or with a
                // comma at position 0, foreignName stays empty.
                int index = strItemDetail.IndexOf(",");
                if (index > 0)
                {
                    foreignName = strItemDetail.Substring(0, index);
                }
                foreignName = foreignName.Replace("\t", "");
                // The item lookups are skipped for the "+" row, so its short name stays empty. Its
                // text is later forced to "+" no matter which display option applies.
                if (!isAddButton)
                {
                    itemShortNameInHashTbl = this.GetItemShortNameInHashTbl(Convert.ToInt32(itemID));
                    itemCategoryID = this.GetItemCategoryIDInHashTbl(Convert.ToInt32(itemID));
                    int itemOrderingNumInHashTbl = this.GetItemOrderingNumInHashTbl(Convert.ToInt32(itemID));
                    // With ordering numbers 3, 7 and 5 on the earlier rows, maxOrderingNum ends at
                    // 7.
                    if (itemOrderingNumInHashTbl >= maxOrderingNum)
                    {
                        maxOrderingNum = itemOrderingNumInHashTbl;
                    }
                }
                // When a short name exists, the English part of the detail is replaced by it. For
                // example, "Beef\tStew,Beef Stew" with short name "B1" becomes "Beef Stew,B1"
                // after the tab is removed.
                if (itemShortNameInHashTbl != "")
                {
                    strItemDetail = foreignName + "," + itemShortNameInHashTbl;
                }
                // m_iDisplayLanguageOption picks the caption: 0 shows the short name, 1 the
                // foreign name, and any other value the combined "foreign,short" text.
                if (this.m_iDisplayLanguageOption == 0)
                {
                    displayText = itemShortNameInHashTbl;
                }
                else if (this.m_iDisplayLanguageOption == 1)
                {
                    displayText = foreignName;
                }
                else
                {
                    displayText = strItemDetail;
                }
                button.Text = displayText;
                if (!isAddButton)
                {
                    string fontColor = this.GetItemFontColorInHashTbl(Convert.ToInt32(itemID));
                    if ((fontColor != null) && (fontColor != ""))
                    {
                        button.ForeColor = Color.FromName(fontColor);
                    }
                    else
                    {
                        // The alternation with no configured font color follows buttonIndex.
                        // Because buttonIndex restarts at 0 for each column, every column begins
                        // with Black.
                        if ((buttonIndex % 2) == 0)
                        {
                            fontColor = "Black";
                        }
                        else
                        {
                            fontColor = "Green";
                        }
                        button.ForeColor = Color.FromName(fontColor);
                    }
                    string backColor = this.GetItemBackColorInHashTbl(Convert.ToInt32(itemID));
                    if ((backColor != null) && (backColor != ""))
                    {
                        button.BackColor = Color.FromName(backColor);
                    }
                    else
                    {
                        button.BackColor = Color.WhiteSmoke;
                    }
                    button.Tag = itemID;
                }
                else
                {
                    button.BackColor = Color.Gray;
                    button.Text = "+";
                    // The Tag encodes "category-ordering" so the click handler can split it on
                    // '-'. For example, category "12" with a largest earlier ordering number of 7
                    // gives "12-8", so a new item is placed after the others.
                    button.Tag = strCategoryID + "-" + (maxOrderingNum + 1).ToString();
                }
                // Every button, "+" included, shares one handler. The handler tells them apart by
                // the text "+" when m_iUseMarkedItemButton is 0.
                button.Click += new EventHandler(this.buttonItemList_Click);
                this.OrderTouchPanel2.Controls.Add(button);
                buttonIndex++;
                // Buttons fill a column from top to bottom. After m_iTouchItemButtonNum buttons, y
                // returns to 0 and x moves right by one button width. Since buttonIndex also
                // resets, Names such as "button0" repeat in every column.
                y = buttonIndex * height;
                if ((buttonIndex % this.m_iTouchItemButtonNum) == 0)
                {
                    buttonIndex = 0;
                    y = 0;
                    x += width;
                }
            }
           
        }

        /// <summary>
        /// Add button to touch panel
        /// </summary>
        private void vBuildItemButtonListEx()
        {
            // Builds the same column layout with myButton controls, which also get a Mark text and
            // an optional pepper image. Unlike vBuildItemButtonList, it does not switch panel
            // visibility and has no "+" handling, so every row's ID must convert to an integer.
            int x = 0;
            int y = 0;
            int width = this.m_iTouchItemButtonW;
            int height = this.m_iTouchItemButtonH;
            int buttonIndex = 0;
            int count = this.tblItemListGrid.Rows.Count;
            // The panel width here assumes 10 buttons per column, while the wrap below uses
            // m_iTouchItemButtonNum. For example, 25 rows gives 25 / 10 + 1 = 3 column widths.
            int columnCount = (count / 10) + 1;
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            this.OrderTouchPanel2.Width = columnCount * width;
            string itemID = "";
            string strItemDetail = "";
            for (int i = this.OrderTouchPanel2.Controls.Count - 1; i >= 0; i--)
            {
                this.OrderTouchPanel2.Controls[i].Dispose();
            }
            this.OrderTouchPanel2.Controls.Clear();
            foreach (DataRow row in this.tblItemListGrid.Rows)
            {
                itemID = row["ID"].ToString();
                itemID = itemID.Replace("\"", "");
                strItemDetail = row["Name"].ToString();
                myButton button = new myButton();
                button.Bounds = new Rectangle(new Point(x, y), new Size(width, height));
                button.Name = "button" + buttonIndex.ToString();
                string shortName = "";
                string foreignName = "";
                string displayText = "";
                int index = strItemDetail.IndexOf(",");
                if (index > 0)
                {
                    foreignName = strItemDetail.Substring(0, index);
                }
                foreignName = foreignName.Replace("\t", "");
                shortName = this.GetItemShortNameInHashTbl(Convert.ToInt32(itemID));
                if (shortName != "")
                {
                    strItemDetail = foreignName + "," + shortName;
                }
                if (this.m_iDisplayLanguageOption == 0)
                {
                    displayText = shortName;
                }
                else if (this.m_iDisplayLanguageOption == 1)
                {
                    displayText = foreignName;
                }
                else
                {
                    displayText = strItemDetail;
                }
                button.Text = displayText;
                // Mark joins the item code and short name with "--". For example, code "A5" and
                // short name "B1" give "A5--B1"; with no code, Mark is just the short name.
                string mark = shortName;
                string itemCodeInHashTbl = this.GetItemCodeInHashTbl(Convert.ToInt32(itemID));
                if (!string.IsNullOrEmpty(itemCodeInHashTbl))
                {
                    mark = itemCodeInHashTbl + "--" + mark;
                }
                button.Mark = mark;
                // Spicy items get the button's buttonImageRedPepper image, and other items have
                // their image cleared.
                if (this.GetItemSpicyInHashTbl(Convert.ToInt32(itemID)))
                {
                    button.buttonImage = button.buttonImageRedPepper;
                }
                else
                {
                    button.buttonImage = null;
                }
                string fontColor = this.GetItemFontColorInHashTbl(Convert.ToInt32(itemID));
                if ((fontColor != null) && (fontColor != ""))
                {
                    button.ForeColor = Color.FromName(fontColor);
                }
                else
                {
                    if ((buttonIndex % 2) == 0)
                    {
                        fontColor = "Black";
                    }
                    else
                    {
                        fontColor = "Green";
                    }
                    button.ForeColor = Color.FromName(fontColor);
                }
                string backColor = this.GetItemBackColorInHashTbl(Convert.ToInt32(itemID));
                if ((backColor != null) && (backColor != ""))
                {
                    button.BackColor = Color.FromName(backColor);
                }
                else
                {
                    button.BackColor = Color.WhiteSmoke;
                }
                // Only the item ID goes in the Tag. buttonItemList_Click reads it directly when
                // m_iUseMarkedItemButton is not 0.
                button.Tag = itemID;
                button.Click += new EventHandler(this.buttonItemList_Click);
                this.OrderTouchPanel2.Controls.Add(button);
                buttonIndex++;
                y = buttonIndex * height;
                if ((buttonIndex % this.m_iTouchItemButtonNum) == 0)
                {
                    buttonIndex = 0;
                    y = 0;
                    x += width;
                }
            }
           
        }

        /// <summary>
        /// Handles a press on any item button. It first recovers the item ID, or the category and
        /// ordering number for "+", from the sender. Outside menu mode it then adds the item to the
        /// order; in menu mode it edits or adds the item through FormNewNode.
        /// </summary>
        private void buttonItemList_Click(object sender, EventArgs e)
        {
            string strItemDetail = "";
            string strItemID = "";
            string strCategoryID = "";
            string strOrderingNum = "0";

            // The flag decides how the sender is read. At 0 it is read as a Button, and the text
            // "+" means the Tag holds "category-ordering". Otherwise it is read as myButton, and
            // its Tag is taken as an item ID.
            if (this.m_iUseMarkedItemButton == 0)
            {
                Button button = sender as Button;
                strItemDetail = button.Text;
                if (strItemDetail == "+")
                {
                    string strTag = button.Tag.ToString();
                    // A Tag of "12-8" gives category "12" and ordering "8". A Tag built with an
                    // empty category, such as "-8", still contains '-', so the category comes out
                    // empty.
                    if (strTag.Contains("-"))
                    {
                        string[] sourceArray = strTag.Split(new char[] { '-' });
                        strCategoryID = sourceArray[0];
                        strOrderingNum = sourceArray[1];
                    }
                    else
                    {
                        // With no '-' in the Tag, the category falls back to "1" and the ordering
                        // number stays "0".
                        strCategoryID = "1";
                    }
                }
                else
                {
                    strItemID = button.Tag.ToString();
                }
            }
            else
            {
                myButton button = sender as myButton;
                strItemDetail = button.Text;
                strItemID = button.Tag.ToString();
            }
            if (strItemDetail != "+")
            {
                int iItemCategoryID = this.GetItemCategoryIDInHashTbl(Convert.ToInt32(strItemID));
                string strItemName = "";
                string strItemPrice = "";
                // Order mode: the item is added to the current order instead of being edited.
                if (!this._bMenuMode)
                {
                   
                    string strItemShortName;
                    int dollarIndex;
                    // Items in the sale-by-weight category cannot be added from here; they go
                    // through vHandleSaleItemByWeightClick, which reads the weight box.
                    if (iItemCategoryID == this.m_iSaleByWeightCategryID)
                    {
                        MessageBox.Show("Please use Electronic Scale to place order.");
                        return;
                    }
                    else
                    {
                        strItemShortName = this.GetItemShortNameInHashTbl(Convert.ToInt32(strItemID));
                        dollarIndex = -1;
                        // The name is the caption text before its last '$'. For example,
                        // "Beef,B1$9.99" gives "Beef,B1". If there is no '$', or it is the first
                        // character, the whole caption is used.
                        dollarIndex = strItemDetail.LastIndexOf("$");
                        if (dollarIndex > 0)
                        {
                            strItemName = strItemDetail.Substring(0, dollarIndex);
                        }
                        else
                        {
                            strItemName = strItemDetail;
                        }
                        float resultItemPriceInHashTbl = this.GetItemPriceInHashTbl(Convert.ToInt32(strItemID));
                        strItemPrice = resultItemPriceInHashTbl.ToString();
                        bOrderHasFamilyMealItem();

                        // For display options 0 and 1, the short name is added after the name in
                        // the label, separated by a comma.
                        if ((this.m_iDisplayLanguageOption == 0) || (this.m_iDisplayLanguageOption == 1))
                        {
                            this.labelItemName.Text = strItemName + "," + strItemShortName;
                        }
                        else
                        {
                            this.labelItemName.Text = strItemName;
                        }
                        // The price box and item ID label are filled before vAddSelectedItem runs.
                        // They carry the selected item's price and ID alongside it.
                        this.textBoxPrice.Text = strItemPrice;
                        this.LabelItemID.Text = strItemID;
                        this.vAddSelectedItem(1);
                        return;
                    }
                }
                // Menu mode edit: the dialog is filled from the item lookups rather than from the
                // button caption.
                string strItemNameCode = this.GetItemShortNameInHashTbl(Convert.ToInt32(strItemID));
                float fItemPrice = this.GetItemPriceInHashTbl(Convert.ToInt32(strItemID));
                strItemPrice = fItemPrice.ToString();
                strItemName = this.GetItemNameInHashTbl(Convert.ToInt32(strItemID));
                string strItemForeignName = strItemName;
                string strItemEnglishName = strItemName;
                // The stored name is split on commas into foreign and English parts. A name with
                // no comma is used for both, and parts after the second comma are ignored.
                if (strItemName.Contains(","))
                {
                    string[] strArray = strItemName.Split(new char[] { ',' });
                    strItemForeignName = strArray[0];
                    strItemEnglishName = strArray[1];
                }
                // Edit mode 2 with DBID set to the item's ID; the dialog's fields come back
                // through the same properties.
                FormNewNode node = new FormNewNode();
                node.iEditMode = 2;
                node.DBID = strItemID;
                node.ForeignName = strItemForeignName;
                node.EngName = strItemEnglishName;
                node.ShortName = strItemNameCode;
                node.Price = strItemPrice;
                DialogResult result = node.ShowDialog();
                // After a confirmed edit, the item is saved as "foreign,english" along with its
                // short name and price. The category list and item grid are then rebuilt for the
                // item's category, and LabelCategoryID is set to match.
                if (result == DialogResult.OK)
                {
                    if (strItemID != "+")
                    {
                        this.vUpdateItemInfo(strItemID, node.ForeignName + "," + node.EngName, node.ShortName, node.Price);
                    }
                    this.OrderTouchPanel2.Visible = true;
                    this.OrderTouchPanel5.Visible = false;
                    this.vBuildCategoryItemListFromDB("", true);
                    this.vClearItemListDataGrid();
                    this.vBuildItemListFromDB(iItemCategoryID.ToString());
                    this.LabelCategoryID.Text = iItemCategoryID.ToString();
                }
            }
            else
            {
                // Adding an item is refused outside menu mode, so a "+" press in order mode only
                // shows a message.
                if (!this._bMenuMode)
                {
                    MessageBox.Show("You need run menu mode to add new Item.");
                    return;
                }
                FormNewNode node2 = new FormNewNode();
                node2.iEditMode = 2;
                node2.DBID = strItemID;
                DialogResult result2 = node2.ShowDialog();
                if (result2 == DialogResult.OK)
                {
                    // The new item goes into the category and ordering number taken from the "+"
                    // Tag. The item list is then reloaded for that category.
                    this.vAddNewItemInfo(strCategoryID, node2.ForeignName + "," + node2.EngName, node2.ShortName, node2.Price, strOrderingNum);
                    this.OrderTouchPanel2.Visible = true;
                    this.OrderTouchPanel5.Visible = false;
                    this.vBuildCategoryItemListFromDB("", true);
                    this.vClearItemListDataGrid();
                    this.vBuildItemListFromDB(strCategoryID);
                    this.LabelCategoryID.Text = strCategoryID;
                }
            }
        }

        /// <summary>
        /// Handle Sale Item By Weight, It's coming from button list which is for sale by weight.
        /// </summary>
        private void vHandleSaleItemByWeightClick(object sender, EventArgs e)
        {
            // Any exception in this handler, including a weight text that Single.Parse cannot
            // read, ends it without a message.
            try
            {
                float fItemWeight = 0;
                // An empty weight box leaves fItemWeight at 0. The labels below are still filled,
                // but the item is not added.
                if (this.textBoxWeight.Text != "")
                {
                    fItemWeight = Single.Parse(this.textBoxWeight.Text);
                    if (fItemWeight == 0)
                    {
                        MessageBox.Show("Scale weight can not be zero.");
                        return;
                    }
                }
                Button button = sender as Button;
                string strText = button.Text;
                string strItemID = button.Tag.ToString();
                string strTmpName = "";
                string strItemPrice = "";
                string strItemShortName = this.GetItemShortNameInHashTbl(Convert.ToInt32(strItemID));
                int tempIndex = -1;
                // The same "$"-stripping as in buttonItemList_Click: "Apples$1.99" gives "Apples".
                tempIndex = strText.LastIndexOf("$");
                if (tempIndex > 0)
                {
                    strTmpName = strText.Substring(0, tempIndex);
                }
                else
                {
                    strTmpName = strText;
                }
                strItemPrice = this.GetItemPriceInHashTbl(Convert.ToInt32(strItemID)).ToString();
                if ((this.m_iDisplayLanguageOption == 0) || (this.m_iDisplayLanguageOption == 1))
                {
                    this.labelItemName.Text = strTmpName + "," + strItemShortName;
                }
                else
                {
                    this.labelItemName.Text = strTmpName;
                }
                this.textBoxPrice.Text = strItemPrice;
                this.LabelItemID.Text = strItemID;

                int iID = int.Parse(strItemID);
                // Only with a weight entered is the item added under the sale-by-weight category.
                // The weight total box is then copied from the touch-list total.
                if (this.textBoxWeight.Text != "")
                {
                    this.vAddSelectedItemEx(1, iID, this.m_iSaleByWeightCategryID, fItemWeight);
                    this.textBoxSaleByWeightTotal.Text = this.labelTouchListTotal.Text;
                }
                // The weight button list is redrawn whenever the order has any entry, even if no
                // item was added on this click.
                if (alOrder.Count >= 1)
                {
                    this.vBuildSaleByWeightButtonList();
                    
                }
            }
            catch (Exception)
            {

            }   
        }

        /// <summary>
        /// Build Sale by weight button
        /// </summary>
        private void vBuildSaleByWeightButtonList()
        {
            // Clears the old buttons before drawing; with an empty order the panel is just left
            // empty.
            if (this.panelSaleByWeightList.Controls.Count >= 1)
            {
                this.panelSaleByWeightList.Controls.Clear();
            }
            int count = alOrder.Count;
            if (count <= 0)
            {
                return;
            }
            int left = 0;
            int top = 0;
            // Button width divides the panel by the whole order count, weighed and other items
            // alike. For example, an 800-pixel panel with 4 order entries gives 200-pixel buttons.
            // A single entry gets half the panel, 400.
            int width = this.panelSaleByWeightList.Width / count;
            if (count == 1)
            {
                width /= 2;
            }
            int height = this.panelSaleByWeightList.Height / 2;
            int i = 0;
            // i counts every order entry, not only weighed ones, so each button's Tag is that
            // entry's index in alOrder. Buttons sit in a single row on the top half of the panel.
            foreach (Order order in alOrder)
            {
                if (order.iGetItemCategoryID() == this.m_iSaleByWeightCategryID)
                {
                    Button button = new Button();
                    button.Bounds = new Rectangle(new Point(left, top), new Size(width, height));
                    button.Name = "WeightItem";
                    button.TextAlign = ContentAlignment.BottomCenter;
                    button.Font = new Font("Microsoft Sans Serif", 18.0f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    button.Text = order.strGetItemName();
                    button.Click += new EventHandler(this.HandleSaleByWeightListClick);
                    button.Tag = i.ToString();
                    this.panelSaleByWeightList.Controls.Add(button);
                    left += width;
                  
                }
                i++;
            }
          
        }
        /// <summary>
        /// Removes the order entry whose index is in the pressed button's Tag. It then redraws the
        /// weight buttons from the shorter alOrder so the remaining Tags match the new indexes, and
        /// refreshes the weight total.
        /// </summary>
        public void HandleSaleByWeightListClick(object sender, EventArgs e)
        {
            Button ClickButton = sender as Button;
            if (!string.IsNullOrEmpty(ClickButton.Tag.ToString()))
            {
                this.vRemoveItemsFromCurrentOrderList(int.Parse(ClickButton.Tag.ToString()));
                this.vBuildSaleByWeightButtonList();
                this.textBoxSaleByWeightTotal.Text = this.labelTouchListTotal.Text;
            }
        }
    

        /// <summary>
        /// Fills listViewItem with one entry per real item row, skipping "+", using the same name
        /// parsing and display options as the touch buttons.
        /// </summary>
        private void vBuildItemListView()
        {
            this.vClearItemListView();
            this.listViewItem.SmallImageList = this.imageListItem;
            this.listViewItem.LargeImageList = this.imageListItem;
            int itemCount = 0;
            int imageIndex = 0;
            string itemID = "";
            string itemDetail = "";
            string shortName = "";
            string price = "";
            string strItemImagePath = "";
            foreach (DataRow row in this.tblItemListGrid.Rows)
            {
                itemID = row["ID"].ToString();
                // The "+" row has no list-view entry, so the image index counts only real items.
                if (itemID != "+")
                {
                    strItemImagePath = row["Image"].ToString();
                    if ((strItemImagePath == null) || (strItemImagePath == ""))
                    {
                        strItemImagePath = m_AppPath + @"\No_Item_Image.bmp";
                    }
                    itemID = itemID.Replace("\"", "");
                    itemDetail = row["Name"].ToString();
                    int index = itemDetail.IndexOf(",");
                    string foreignName = "";
                    string displayText = "";
                    if (index > 0)
                    {
                        foreignName = itemDetail.Substring(0, index);
                    }
                    foreignName = foreignName.Replace("\t", "");
                    shortName = this.GetItemShortNameInHashTbl(Convert.ToInt32(itemID));
                    price = row["Price"].ToString();
                    ListViewItem item = new ListViewItem();
                    if (shortName != "")
                    {
                        itemDetail = foreignName + "," + shortName;
                    }
                    if (this.m_iDisplayLanguageOption == 0)
                    {
                        displayText = shortName;
                    }
                    else if (this.m_iDisplayLanguageOption == 1)
                    {
                        displayText = foreignName;
                    }
                    else
                    {
                        // For display options other than 0 and 1, the price is added after "$".
                        // This matches the "$" that buttonItemList_Click strips to recover the
                        // name.
                        displayText = itemDetail + "$" + price;
                    }
                    item.Text = displayText;
                    // The nth real item shows the nth image in imageListItem.
                    item.ImageIndex = imageIndex;
                    imageIndex++;
                    item.Tag = itemID;
                    string fontColor = this.GetItemFontColorInHashTbl(Convert.ToInt32(itemID));
                    // imageIndex has already been incremented here. So with no configured color
                    // the first item is Blue, the second Black, and so on.
                    if ((fontColor != null) && (fontColor != ""))
                    {
                        item.ForeColor = Color.FromName(fontColor);
                    }
                    else if ((imageIndex % 2) == 0)
                    {
                        item.ForeColor = Color.Black;
                    }
                    else
                    {
                        item.ForeColor = Color.Blue;
                    }
                    this.listViewItem.Items.Add(item);
                    itemCount++;
                }
            }
        }

        /// <summary>
        /// Copies stored settings into the settings tab. Some come from form fields and some are
        /// read directly from EzOrderApp.ini under the application path.
        /// </summary>
        private void vDisplaySystemSetting()
        {
            this.textBoxCompanyName.Text = this.m_companyName;
            this.textBoxCompanyAddress.Text = this.m_companyAddress;
            this.textBoxCompanyCity.Text = this.m_companyCity;
            this.textBoxCompanyZipcode.Text = this.m_companyZipCode;
            this.textBoxCompanyPhone.Text = this.m_companyPhone;
            this.textBoxCompanyWeb.Text = this.m_companyWebSite;
            this.textBoxCompanyState.Text = WIN32Wrapper.GetINIValue(m_AppPath + @"\EzOrderApp.ini", "CompanyInfo", "State");
            // TaxRate is stored as a fraction and shown as a percentage. For example, 0.0825 is
            // displayed as 8.25.
            float taxRate = Convert.ToSingle(WIN32Wrapper.GetINIValue(m_AppPath + @"\EzOrderApp.ini", "SystemSetting", "TaxRate")) * 100f;
            this.textBoxTaxRate.Text = taxRate.ToString();
            this.textBoxPromptionAmt.Text = WIN32Wrapper.GetINIValue(m_AppPath + @"\EzOrderApp.ini", "CompanyInfo", "PromptionAmount");
            if (!this.m_bPromptionOn)
            {
                this.textBoxPromptionAmt.Enabled = false;
                this.checkBoxPromptionOn.Checked = false;
            }
            else
            {
                this.textBoxPromptionAmt.Enabled = true;
                this.checkBoxPromptionOn.Checked = true;
            }

            string iData = WIN32Wrapper.GetINIValue(m_AppPath + @"\EzOrderApp.ini", "SystemSetting", "KetchenPrinterType");
            // Only a stored value of "0" selects the first kitchen printer option. Any other
            // value, or an empty one, selects the second.
            if ((!string.IsNullOrEmpty(iData)) && (iData == "0"))
            {
                this.radioButtonKetchenPrinter1.Checked = true;
                this.radioButtonKetchenPrinter2.Checked = false;
            }
            else
            {
                this.radioButtonKetchenPrinter1.Checked = false;
                this.radioButtonKetchenPrinter2.Checked = true;
            }

            string printerName = WIN32Wrapper.GetINIValue(m_AppPath + @"\EzOrderApp.ini", "SystemSetting", "BarcodePrinter");
            // An empty printer name is replaced by placeholder text in the box.
            if (printerName == "")
            {
                this.textBoxBarcodePrinter.Text = "Printer Name from Control Panel";
            }
            else
            {
                this.textBoxBarcodePrinter.Text = printerName;
            }
            printerName = WIN32Wrapper.GetINIValue(m_AppPath + @"\EzOrderApp.ini", "SystemSetting", "PrinterName");
            if (printerName == "")
            {
                this.textBoxRegularReceiptPrinter.Text = "Printer Name from Control Panel";
            }
            else
            {
                this.textBoxRegularReceiptPrinter.Text = printerName;
            }
            string orderForList = WIN32Wrapper.GetINIValue(m_AppPath + @"\EzOrderApp.ini", "SystemSetting", "OrderForList");
            this.textBoxOrderFor.Text = orderForList;
            // Only printer type 0 enables the receipt font size list. Values outside 0–2 leave the
            // radios and list unchanged.
            if (this.m_iPrinterType == 0)
            {
                this.radioButtonRegularPrinter.Checked = true;
                this.radioButtonReceiptPrinter.Checked = false;
                this.radioButtonReceiptPrinterII.Checked = false;
                this.comboBoxReceiptPrintFontSize.Enabled = true;
            }
            else if (this.m_iPrinterType == 1)
            {
                this.radioButtonRegularPrinter.Checked = false;
                this.radioButtonReceiptPrinter.Checked = true;
                this.radioButtonReceiptPrinterII.Checked = false;
                this.comboBoxReceiptPrintFontSize.Enabled = false;
            }
            else if (this.m_iPrinterType == 2)
            {
                this.radioButtonRegularPrinter.Checked = false;
                this.radioButtonReceiptPrinter.Checked = false;
                this.radioButtonReceiptPrinterII.Checked = true;
                this.comboBoxReceiptPrintFontSize.Enabled = false;
            }
            // Sets one interface radio for types 0–4. Any other value leaves all five as they
            // were.
            if (this.m_iInterfaceType == 0)
            {
                this.radioButtonParallel.Checked = true;
                this.radioButtonSerial.Checked = false;
                this.radioButtonUSB.Checked = false;
                this.radioButtonWindowDriver.Checked = false;
                this.radioButtonNetwork.Checked = false;
            }
            else if (this.m_iInterfaceType == 1)
            {
                this.radioButtonParallel.Checked = false;
                this.radioButtonSerial.Checked = true;
                this.radioButtonUSB.Checked = false;
                this.radioButtonWindowDriver.Checked = false;
                this.radioButtonNetwork.Checked = false;
            }
            else if (this.m_iInterfaceType == 2)
            {
                this.radioButtonParallel.Checked = false;
                this.radioButtonSerial.Checked = false;
                this.radioButtonUSB.Checked = true;
                this.radioButtonWindowDriver.Checked = false;
                this.radioButtonNetwork.Checked = false;
            }
            else if (this.m_iInterfaceType == 3)
            {
                this.radioButtonParallel.Checked = false;
                this.radioButtonSerial.Checked = false;
                this.radioButtonUSB.Checked = false;
                this.radioButtonWindowDriver.Checked = true;
                this.radioButtonNetwork.Checked = false;
            }
            else if (this.m_iInterfaceType == 4)
            {
                this.radioButtonParallel.Checked = false;
                this.radioButtonSerial.Checked = false;
                this.radioButtonUSB.Checked = false;
                this.radioButtonWindowDriver.Checked = false;
                this.radioButtonNetwork.Checked = true;
            }
            if (this.bOrderNumOnReceipt)
            {
                this.checkBoxOrderNumOnReceipt.Checked = true;
            }
            else
            {
                this.checkBoxOrderNumOnReceipt.Checked = false;
            }
            // These run after the interface block, so the port flags decide the final state of the
            // parallel and serial radios.
            this.radioButtonParallel.Checked = this.m_bUseParallelPort;
            this.radioButtonSerial.Checked = this.m_bUseSerialPort;
            this.comboBoxPrintPort.Text = m_iPrintingPort.ToString();
            // Values other than 0, 1 or 2 leave all three kitchen-print radios as they were.
            if (this.m_iKetchenOrderPrintOption == 0)
            {
                this.radioButtonPrintAsianLangOnly.Checked = true;
            }
            else if (this.m_iKetchenOrderPrintOption == 1)
            {
                this.radioButtonPrintEnglish.Checked = true;
            }
            else if (this.m_iKetchenOrderPrintOption == 2)
            {
                this.radioButtonPrintAsianAndShortName.Checked = true;
            }
            // Any sort option other than 0 selects sorting by number.
            if (this.m_iItemSortOption == 0)
            {
                this.radioButtonItemSortByName.Checked = true;
            }
            else
            {
                this.radioButtonItemSortByNum.Checked = true;
            }
            if (this.m_iColorPrintOption == 0)
            {
                this.checkBoxColorPrint.Checked = false;
            }
            else
            {
                this.checkBoxColorPrint.Checked = true;
            }

            if (this.m_iPrintReceiptSendOrderTogether == 0)
            {
                this.checkBoxPrintReceiptSendOrderTogether.Checked = false;
            }
            else
            {
                this.checkBoxPrintReceiptSendOrderTogether.Checked = true;
            }
            // The exit button is shown only in full-screen mode.
            if (this.m_iAppFullScreenMode == 1)
            {
                this.checkBoxAppFullScreen.Checked = true;
                this.buttonAppExit.Visible = true;
            }
            else
            {
                this.checkBoxAppFullScreen.Checked = false;
                this.buttonAppExit.Visible = false;
            }

            if (this.m_iUseMarkedItemButton == 1)
            {
                this.checkBoxItemMarkedButton.Checked = true;
            }
            else
            {
                this.checkBoxItemMarkedButton.Checked = false;
            }

            // The database paths are shown exactly as read from the ini file.
            this.textBoxOrderDBpath.Text = WIN32Wrapper.GetINIValue(m_AppPath + @"\EzOrderApp.ini", "SystemSetting", "OrderDatabase");
            this.textBoxCustomerDBpath.Text = WIN32Wrapper.GetINIValue(m_AppPath + @"\EzOrderApp.ini", "SystemSetting", "CustomerDatabase");
        }
    }
}
