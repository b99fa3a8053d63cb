/*
 * Builds and runs the touch-screen order panel inside OrderTouchPanel3. vAddToOrderTouchList
 * throws away everything in the panel and rebuilds it: a collapsible tree strip at the top, a list
 * of order lines with subtotal, tax and total rows, a grid of action buttons, a total label and a
 * note box. The tree starts as a lone "+" root. Expanding it has vBuildTreeView rebuild it from
 * alOrder, with one node per item and one child per comment entry, each tagged with its position.
 * Double-clicking a tagged comment child sends that item index, the node's image index and its
 * position to vRemoveItemCommentFromTree, which rewrites that Order's Comment (and for side-order
 * and And entries its Price) in place. Everything hinges on alOrder keeping the same order between
 * building the tree and acting on a click, because the tree refers to orders only by position.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Data.SqlClient; 
using System.Windows.Forms;
using System.Collections;
using System.Management;
using HidLibrary;
using SWKeyLockLib;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace EzOrder
{
	public partial class FormMainTab : System.Windows.Forms.Form 
	{

        /// <summary>
        /// Rebuilds the whole panel on every call, so none of the controls made last time survive.
        /// An iOption of 0 lists alOldOrder; any other value lists alOrder. Line totals are unit
        /// price times quantity. A non-taxable item's total goes into sNonTax and every other
        /// item's into sSubTotal, and only sSubTotal is taxed. The same iOption also picks the
        /// send-button handler and the second-row left button by comparing it with
        /// FOR_MODIFY_ORDER.
        /// </summary>
        private void vAddToOrderTouchList(int iOption)//0-old order 1-new order
        {
            // Disposing a child control also removes it from the panel's Controls, which shrinks
            // the collection as the loop runs. Walking from the last index down to 0 keeps the
            // remaining indexes valid, and the Clear that follows empties anything still listed.
            for (int j = OrderTouchPanel3.Controls.Count - 1; j >= 0; j--)
                OrderTouchPanel3.Controls[j].Dispose();
            OrderTouchPanel3.Controls.Clear();
            TreeView treeView2 = new TreeView();
            // Keeps a form-level reference to the new tree, because the tree is otherwise only
            // reachable through the panel's Controls.
            this._TempTreeView = treeView2;

            // The tree starts in its collapsed size: the panel width less 10 pixels, and
            // m_TreeViewSmallWindowHeight tall. A newly created control has location (0,0), so it
            // sits at the panel's top-left corner.
            int iWidth = OrderTouchPanel3.Width - 10;
            int iHeight = m_TreeViewSmallWindowHeight;
            int iXcoordinate = treeView2.Location.X;
            int iYcoordinate = treeView2.Location.Y;
            treeView2.ShowLines = false;
            treeView2.ShowRootLines = false;// to remove the blank area on left
            treeView2.Bounds = new Rectangle(new Point(iXcoordinate, iYcoordinate), new Size(iWidth, iHeight));
            // A double-click either expands the collapsed root or deletes a comment entry.
            // AfterSelect toggles expand and collapse when the root is selected, using the root's
            // "+" or "-" text as its state.
            treeView2.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.vHandleTreeViewMouseNodeDoubleClick);
            treeView2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.vHandleTreeViewAfterSelect);
            OrderTouchPanel3.Controls.Add(treeView2);
            
            //Add node in
            vBuildTreeViewRoot(treeView2);

            MyListView listView2;

            listView2 = new MyListView();
            int iWidth2 = OrderTouchPanel3.Width - 10;
            // Tree strip and list together take 60% of the form height. Multiplication comes
            // before the integer division: a form 800 high with a 40-pixel strip gives 800*60/100
            // = 480, and 480 - 40 = 440 for the list.
            int iHeight2 = (int)(this.Height * 60 / 100)-m_TreeViewSmallWindowHeight;

            int iXcoordinate2 = listView2.Location.X;
            // Offsets the list by the strip height so that it starts directly under the collapsed
            // tree.
            int iYcoordinate2 = listView2.Location.Y + m_TreeViewSmallWindowHeight;
            listView2.Bounds = new Rectangle(new Point(iXcoordinate2, iYcoordinate2), new Size(iWidth2, iHeight2));
            // Keeps the highlight on the selected row visible when focus moves to one of the
            // buttons below.
            listView2.HideSelection = false;
            OrderTouchPanel3.Controls.Add(listView2);

            listView2.Columns.Clear();
            listView2.Items.Clear();
            listView2.View = View.Details;
            // Gives the list a key, so it can be found in the panel's Controls by name rather than
            // by position.
            listView2.Name = "Touch_Order_List";

            ImageList imgList = new ImageList();
            // The image list's only purpose is row height: a ListView in Details view sizes its
            // rows to the small image height, so this 2-pixel-wide list makes every row
            // m_iListViewGridHeight tall.
            imgList.ImageSize = new System.Drawing.Size(2, m_iListViewGridHeight);
            listView2.LargeImageList = imgList;
            listView2.SmallImageList = imgList;

            listView2.FullRowSelect = true;
            listView2.GridLines = true;
            listView2.AllowColumnReorder = true;
            listView2.AllowResizing = true;
            listView2.DoubleClick += new System.EventHandler(vHandleOrderTouthListDoubleClick);
            listView2.ColumnHeaderChanged += new ColumnHeaderChangedEventHandler(lv_ColumnHeaderChanged);
            // Rows below add their sub-items by position, so these five columns must keep this
            // order: row number, name, quantity, extended price, comment.
            listView2.Columns.Add("#", m_iOrderTouchListCol1, HorizontalAlignment.Left);
            listView2.Columns.Add("Name", m_iOrderTouchListCol2, HorizontalAlignment.Left);
            listView2.Columns.Add("Qty", m_iOrderTouchListCol3, HorizontalAlignment.Left);
            listView2.Columns.Add("Price", m_iOrderTouchListCol4, HorizontalAlignment.Left);
            listView2.Columns.Add("Comment", m_iOrderTouchListCol5, HorizontalAlignment.Left);


            ListViewItem item;
            // Running totals, kept as float. sSubTotal collects taxable lines only and sNonTax
            // collects lines that GetItemNonTaxableInHashTbl reports as non-taxable.
            float sSubTotal = 0.0f;
            float sTotal = 0.0f;
            float sTax = 0.0f;
            float sNonTax = 0.0f;

            float sQty;
            int iItemID = 0;
            // i counts the order rows as they are added. After the loops it equals the number of
            // order rows, which picks the last one to select.
            int i = 0;
            // The old-order list is sorted in place with OrderComparer, so alOldOrder itself is
            // reordered for every later reader, not just for this display. A list with 0 or 1
            // entries is left as it is.
            if (iOption == 0) // Old Order 
            {
                //Sort Order by ItemID from small to big.
                if (alOldOrder.Count > 1)
                    alOldOrder.Sort(new OrderComparer());

                foreach (Order newOrder in FormMainTab.alOldOrder)
                {
                    iItemID = newOrder.ItemID;
                    i++;
                    // The extended price goes into exactly one bucket. For example, a price of
                    // 4.50 with quantity 2 adds 9.00 to either sNonTax or sSubTotal.
                    if (GetItemNonTaxableInHashTbl(newOrder.ItemID))
                    {
                        sNonTax = sNonTax + newOrder.sGetItemPrice() * newOrder.sGetItemQty();
                    }
                    else
                    {
                        sSubTotal = sSubTotal + newOrder.sGetItemPrice() * newOrder.sGetItemQty();
                    }

                    // The first column is a 1-based row counter, not the item's ID.
                    item = new ListViewItem(i.ToString());

                    string strProdName = newOrder.strGetItemName();
                    //Cut it to get one language name
                    int index = strProdName.IndexOf(",");
                    // Names hold two language forms split at the first comma. Option 0 keeps the
                    // text after it and option 1 keeps the text before it, so "A,B" shows "B" or
                    // "A". Any other option, or a name with no comma or with the comma in first
                    // position, shows the name unchanged.
                    if (m_iDisplayLanguageOption == 0)//English+Chinese
                    {
                        if (index > 0)
                            strProdName = strProdName.Substring(index + 1);//Skip ","
                    }
                    else if (m_iDisplayLanguageOption == 1)//Chinese+English
                    {
                        if (index > 0)
                            strProdName = strProdName.Substring(0, index);
                    }

                    item.SubItems.Add(strProdName);

                    sQty = newOrder.sGetItemQty();
                    item.SubItems.Add(sQty.ToString());

                    // The Price column shows price times quantity through float ToString, not in
                    // currency format, unlike the summary rows.
                    float sPrice = newOrder.sGetItemPrice() * newOrder.sGetItemQty();
                    item.SubItems.Add(sPrice.ToString());

                    string strComment = newOrder.strGetItemComment();
                    item.SubItems.Add(strComment);

                    listView2.Items.Add(item);
                }
            }
            else
            {
                // The new-order branch does the same per-line work over alOrder without sorting.
                // Rows therefore follow alOrder's own order, which is the same positional order
                // vBuildTreeView uses for its node Tags.
                foreach (Order newOrder in FormMainTab.alOrder)
                {
                    iItemID = newOrder.ItemID;
                    i++;
                    if (GetItemNonTaxableInHashTbl(newOrder.ItemID))
                    {
                        sNonTax = sNonTax + newOrder.sGetItemPrice() * newOrder.sGetItemQty();
                    }
                    else
                    {
                        sSubTotal = sSubTotal + newOrder.sGetItemPrice() * newOrder.sGetItemQty();
                    }

                    item = new ListViewItem(i.ToString());

                    string strProdName = newOrder.strGetItemName();
                    //Cut it to get one language name
                    int index = strProdName.IndexOf(",");
                    if (m_iDisplayLanguageOption == 0)//English+Chinese
                    {
                        if (index > 0)
                            strProdName = strProdName.Substring(index + 1);//Skip ","
                    }
                    else if (m_iDisplayLanguageOption == 1)//Chinese+English
                    {
                        if (index > 0)
                            strProdName = strProdName.Substring(0, index);
                    }

                    item.SubItems.Add(strProdName);

                    sQty = newOrder.sGetItemQty();
                    item.SubItems.Add(sQty.ToString());

                    float sPrice = newOrder.sGetItemPrice() * newOrder.sGetItemQty();
                    item.SubItems.Add(sPrice.ToString());

                    string strComment = newOrder.strGetItemComment();
                    item.SubItems.Add(strComment);
                    listView2.Items.Add(item);
                }
            }

            // Selects and scrolls to the last order row. This runs before the spacer and total
            // rows are added, so index i - 1 is still the last real line. With no orders, i is 0
            // and nothing is selected.
            if (i - 1 >= 0)
            {
                listView2.Items[i - 1].Selected = true;
                listView2.Items[i - 1].EnsureVisible();
            }

            // Tax applies only to the taxable subtotal. With a subtotal of 20, a non-taxable sum
            // of 5 and sTaxRate 0.08, tax is 1.60 and the total is 26.60. The "Subtotal" row below
            // shows only the taxable 20.
            sTax = sSubTotal * sTaxRate;
            sTotal = sNonTax + sSubTotal + sTax;

            //add blank listitem
            int iCount = 3;
            // Adds three empty spacer rows to separate the order lines from the summary rows. This
            // reuses i, which is no longer needed as a count.
            for (i = 0; i < iCount; i++)
            {
                item = new ListViewItem("");
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add("");
                listView2.Items.Add(item);
            }

            // Summary rows place the label in the Name column and the amount in the Price column,
            // formatted with {0:c} in the current culture's currency.
            item = new ListViewItem("");
            item.SubItems.Add("Subtotal");
            item.SubItems.Add("");
            item.SubItems.Add(String.Format("{0:c}", sSubTotal));
            listView2.Items.Add(item);

            item = new ListViewItem("");
            item.SubItems.Add("Tax");
            item.SubItems.Add("");
            item.SubItems.Add(String.Format("{0:c}", sTax));
            listView2.Items.Add(item);

            item = new ListViewItem("");
            item.SubItems.Add("Total");
            item.SubItems.Add("");
            item.SubItems.Add(String.Format("{0:c}", sTotal));
            listView2.Items.Add(item);

            OrderTouchPanel3.Controls.Add(listView2);

            // Button cells fill the space under the list in four rows and two columns, each less a
            // 10-pixel gap. A 900-high panel with a 440-high list gives (900-440)/4-10 = 105, and
            // a 400-wide panel gives 190. The tablet case scales both by 5/7 in integer maths: 75
            // and 135.
            int iPanelHeight = (OrderTouchPanel3.Height - listView2.Height) / 4 - 10;
            int iPanelWidth = OrderTouchPanel3.Width / 2 - 10;

            if (m_iComputerType == 0)//Tablet, make it small
            {
                iPanelHeight = iPanelHeight * 5 / 7;
                iPanelWidth = iPanelWidth * 5 / 7;
            }

            // Grid cells use x = list left (plus iPanelWidth for the right column) and y = list
            // bottom plus the row number times iPanelHeight. Row 0 holds send and modify, row 1
            // holds close ticket or print receipt and reset, row 2 holds add and subtract, and the
            // total label and note box sit in row 3.
            iXcoordinate = listView2.Left;
            iYcoordinate = listView2.Top + listView2.Height;
            Button sendOrderButton = new Button();
            sendOrderButton.Bounds = new Rectangle(new Point(iXcoordinate, iYcoordinate), new Size(iPanelWidth, iPanelHeight));
            sendOrderButton.Name = "Send Order";
            sendOrderButton.TextAlign = ContentAlignment.BottomCenter;
            // In modify mode the button is wired to HandleModifyOrderFromTouchList. Otherwise it
            // sends through HandleSendOrderFromTouchList.
            if (iOption == FOR_MODIFY_ORDER)
            {
                if (m_bUseItemPrinter)
                {
                    sendOrderButton.Text = "Re-Send Order";
                }
                else
                {
                    sendOrderButton.Text = "Re-Send Order";
                }
                sendOrderButton.Click += new System.EventHandler(HandleModifyOrderFromTouchList);
            }
            else
            {
                sendOrderButton.Text = "Send Order";
                sendOrderButton.Click += new System.EventHandler(HandleSendOrderFromTouchList);
            }

            // This also switches buttonPrintOrder, a control outside the panel, on every rebuild.
            // When m_iPrintReceiptSendOrderTogether is 1 both are always disabled. Otherwise they
            // are enabled only for an order whose status is new or in modify mode, so an order
            // already sent cannot be sent a second time from here.
            if (m_iPrintReceiptSendOrderTogether == 1)
            {
                sendOrderButton.Enabled = false;
                buttonPrintOrder.Enabled = false;
            }
            else
            {
                if (bIsOrderStatusNew() || iOption == FOR_MODIFY_ORDER)
                {
                    sendOrderButton.Enabled = true;
                    buttonPrintOrder.Enabled = true;
                }
                else
                {
                    sendOrderButton.Enabled = false;//do not allow resend
                    buttonPrintOrder.Enabled = false;
                }
            }

            OrderTouchPanel3.Controls.Add(sendOrderButton);

            // The button keyed "Comment" is labelled "Modify Item" and is always enabled, whatever
            // the order status.
            Button commentButton = new Button();
            iXcoordinate = listView2.Left + iPanelWidth;
            iYcoordinate = listView2.Top + listView2.Height;
            commentButton.Bounds = new Rectangle(new Point(iXcoordinate, iYcoordinate), new Size(iPanelWidth, iPanelHeight));
            commentButton.Name = "Comment";
            commentButton.TextAlign = ContentAlignment.BottomCenter;
            commentButton.Text = "Modify Item";

            commentButton.Click += new System.EventHandler(HandleCommentFromTouchList);
            commentButton.Enabled= true;
            OrderTouchPanel3.Controls.Add(commentButton);

            //second row
            iXcoordinate = listView2.Left;
            iYcoordinate = listView2.Top + listView2.Height + iPanelHeight;
            // The second row's left cell depends on mode: closing the ticket when modifying,
            // printing a receipt otherwise.
            if (iOption == FOR_MODIFY_ORDER)
            {
                Button closeEOWSButton = new Button();
                closeEOWSButton.Bounds = new Rectangle(new Point(iXcoordinate, iYcoordinate), new Size(iPanelWidth, iPanelHeight));
                closeEOWSButton.Name = "Close Ticket";
                closeEOWSButton.TextAlign = ContentAlignment.BottomCenter;
                closeEOWSButton.Text = "Close Ticket";
                closeEOWSButton.Click += new System.EventHandler(this.HandleCloseTicketFromTouchList);
                OrderTouchPanel3.Controls.Add(closeEOWSButton);
            }
            else
            {
                Button printReceiptButton = new Button();
                printReceiptButton.Bounds = new Rectangle(new Point(iXcoordinate, iYcoordinate), new Size(iPanelWidth, iPanelHeight));
                printReceiptButton.Name = "Print Receipt";
                printReceiptButton.TextAlign = ContentAlignment.BottomCenter;
                printReceiptButton.Text = "Print Receipt";
                printReceiptButton.Click += new System.EventHandler(this.HandlePrintReceiptFromTouchList);
                OrderTouchPanel3.Controls.Add(printReceiptButton);
            }

            //Reset
            Button resetButton = new Button();
            iXcoordinate = listView2.Left + iPanelWidth;
            iYcoordinate = listView2.Top + listView2.Height + iPanelHeight;
            resetButton.Bounds = new Rectangle(new Point(iXcoordinate, iYcoordinate), new Size(iPanelWidth, iPanelHeight));
            resetButton.Name = "Reset";
            resetButton.TextAlign = ContentAlignment.BottomCenter;
            resetButton.Text = "Reset";
            resetButton.Click += new System.EventHandler(this.HandleResetFromTouchList);
            OrderTouchPanel3.Controls.Add(resetButton);

            //add to this order, add number, substract number
            //Add 
            iXcoordinate = listView2.Left;
            iYcoordinate = listView2.Top + listView2.Height + iPanelHeight + iPanelHeight;
            Button addOneButton = new Button();
            addOneButton.Bounds = new Rectangle(new Point(iXcoordinate, iYcoordinate), new Size(iPanelWidth, iPanelHeight));
            addOneButton.Name = "Add";
            addOneButton.TextAlign = ContentAlignment.BottomCenter;
            addOneButton.Text = "Add(+)";
            addOneButton.Click += new System.EventHandler(this.HandleAddFromTouchList);
            OrderTouchPanel3.Controls.Add(addOneButton);

            //Remove
            Button subtractButton = new Button();
            iXcoordinate = listView2.Left + iPanelWidth;
            iYcoordinate = listView2.Top + listView2.Height + iPanelHeight + iPanelHeight;
            subtractButton.Bounds = new Rectangle(new Point(iXcoordinate, iYcoordinate), new Size(iPanelWidth, iPanelHeight));
            subtractButton.Name = "Substract(-)";
            subtractButton.TextAlign = ContentAlignment.BottomCenter;
            subtractButton.Text = "Substract";
            subtractButton.Click += new System.EventHandler(this.HandleSubstractFromTouchList);
            OrderTouchPanel3.Controls.Add(subtractButton);

            // Shows the same sTotal as the "Total" row, in a 20-pixel strip across both button
            // columns.
            Label lblTotal = new Label();
            iXcoordinate = listView2.Left;
            iYcoordinate = listView2.Top + listView2.Height + iPanelHeight + iPanelHeight + iPanelHeight;
            lblTotal.Bounds = new Rectangle(new Point(iXcoordinate, iYcoordinate), new Size(iPanelWidth*2, 20));
            string strTip = "";
            lblTotal.Text = "Total=" + String.Format("{0:c}", sTotal);
            lblTotal.ForeColor = Color.Red;
            OrderTouchPanel3.Controls.Add(lblTotal);

            // The note box starts empty on every rebuild, and this method never reads its text
            // back. Double-clicking it goes to HandleOrderNoteClickFromTouchList.
            TextBox txbOrderNote = new TextBox();
            iXcoordinate = listView2.Left;
            iYcoordinate = listView2.Top + listView2.Height + iPanelHeight + iPanelHeight + iPanelHeight + lblTotal.Height;
            txbOrderNote.Bounds = new Rectangle(new Point(iXcoordinate, iYcoordinate), new Size(iPanelWidth*2, 20));
            txbOrderNote.Text = "";
            txbOrderNote.ForeColor = Color.Blue;
            txbOrderNote.DoubleClick += new System.EventHandler(this.HandleOrderNoteClickFromTouchList);
            OrderTouchPanel3.Controls.Add(txbOrderNote);

        }

        /// <summary>
        /// Rebuilds the whole tree from alOrder. A delivery branch comes first for a matching
        /// customer, then one node per order item whose Tag is its index in alOrder. Comment
        /// entries become children whose ImageIndex marks the kind (3 side or plain, 4 More, 5
        /// Less, 6 None, 7 And) and whose Tag is the entry's position within its part. That image
        /// index and Tag pair is exactly what the double-click handler passes to
        /// vRemoveItemCommentFromTree.
        /// </summary>
        private void vBuildTreeView(TreeView tv)
        {
            // The order of these images matters, because the ImageIndex values 0 to 7 set below
            // and the imgIndex tests in vRemoveItemCommentFromTree refer to them by position. Each
            // file is loaded again on every rebuild, and Image.FromFile throws if a resource file
            // is absent.
            ImageList imageList = new ImageList();
            imageList.ImageSize = new System.Drawing.Size(32, 32);
            imageList.Images.Add(Image.FromFile(m_AppPath + "/Resources/Order-icon.png"));
            imageList.Images.Add(Image.FromFile(m_AppPath + "/Resources/car-icon.png"));
            imageList.Images.Add(Image.FromFile(m_AppPath + "/Resources/Salad-icon.png"));
            imageList.Images.Add(Image.FromFile(m_AppPath + "/Resources/Check-icon.png"));
            imageList.Images.Add(Image.FromFile(m_AppPath + "/Resources/text-plus-icon.png"));
            imageList.Images.Add(Image.FromFile(m_AppPath + "/Resources/minus-icon.png"));
            imageList.Images.Add(Image.FromFile(m_AppPath + "/Resources/Close-icon.png"));
            imageList.Images.Add(Image.FromFile(m_AppPath + "/Resources/Exclamation-icon.png"));

            tv.ImageList = imageList;

            // Clearing removes the old root too, so a new "+" root is created and renamed "-" once
            // everything is expanded.
            tv.Nodes.Clear();
            TreeNode tnR = tv.Nodes.Add("+");
            int i;//Track item index
            // For a customer whose iGetCustomerFrom() is 0, adds a delivery node with the phone
            // and one child per address line. These nodes get no Tag, so the double-click handler
            // ignores them.
            if (m_currentCustomer != null && m_currentCustomer.iGetCustomerFrom() == 0)
            {
                string sPhone = "Delivery:" + m_currentCustomer.GetPhone();
                TreeNode tn11 = tnR.Nodes.Add(strGetDisplayOptionName(sPhone));
                tn11.ImageIndex = 1;

                TreeNode tn12 = tn11.Nodes.Add(m_currentCustomer.GetAddress1());
                tn12.ImageIndex = 1;
                tn12 = tn11.Nodes.Add(m_currentCustomer.GetAddress2());
                tn12.ImageIndex = 1;
                tn12 = tn11.Nodes.Add(m_currentCustomer.GetCity());
                tn12.ImageIndex = 1;
                tn12 = tn11.Nodes.Add(m_currentCustomer.GetZipCode());
                tn12.ImageIndex = 1;
            }

            // i gives each item node its position in alOrder. vRemoveItemCommentFromTree finds the
            // order by counting through alOrder to that same position, so the list must not be
            // reordered between a rebuild and a click.
            i=0;
            foreach (Order prodOrder in FormMainTab.alOrder)
            {
                string strProdName = prodOrder.strGetItemName();
                TreeNode tn1 = tnR.Nodes.Add(strGetDisplayOptionName(strProdName));
                tn1.ImageIndex = 2;

                // The Tag holds a boxed int. The handler reads it back through ToString and
                // int.TryParse.
                tn1.Tag = i;
                i++;

                string strComment = prodOrder.strGetItemComment();

                string SideOrder = "";
                string MoreComment = "";
                string LessComment = "";
                string NoneComment = "";
                string AndComment = "";

                // Two comment formats exist. The older ';'-separated form is split by
                // vParseComment into side-order, More, Less, None and And parts. The newer form is
                // read as a list by alParseArrayList.
                if (!m_bUseNewCommentFormat)
                {
                    vParseComment(strComment, ref SideOrder, ref MoreComment, ref LessComment, ref NoneComment, ref AndComment);

                    //After get side order item comment need to parse it again
                    if (!String.IsNullOrEmpty(SideOrder))//Side order or holiday
                    {
                        // Each non-empty part is split on commas into one child per entry, with
                        // Tag counting from 0 within that part. A part with no comma, or with one
                        // only in first position, becomes a single child with Tag 0.
                        if (SideOrder.IndexOf(",") > 0)
                        {
                            string[] subItem = SideOrder.Split(',');
                            int cnt = 0;
                            foreach (string strItem in subItem)
                            {
                                TreeNode tn2 = tn1.Nodes.Add(strGetDisplayOptionName(strItem));
                                tn2.ImageIndex = 3;
                                tn2.Tag = cnt;
                                cnt++;
                            }
                        }
                        else
                        {
                            TreeNode tn2 = tn1.Nodes.Add(strGetDisplayOptionName(SideOrder));
                            tn2.ImageIndex = 3;
                            tn2.Tag = 0;
                        }
                    }

                    if (!String.IsNullOrEmpty(MoreComment))//	More:for 2 for 1 : 1 large pizza and toppins
                    {
                        if (MoreComment.IndexOf(",") > 0)
                        {

                            string[] subItem = MoreComment.Split(',');
                            int cnt = 0;
                            foreach (string strItem in subItem)
                            {
                                // An entry that itself begins with "More:" loses those five
                                // characters before display. vParseComment has already removed the
                                // prefix from the start of the part.
                                string strItem2 = strItem.ToString();
                                if (strItem.StartsWith("More:"))
                                {
                                    strItem2 = strItem.Substring(5);
                                }

                                TreeNode tn2 = tn1.Nodes.Add(strGetDisplayOptionName(strItem2));
                                tn2.ImageIndex = 4;
                                tn2.Tag = cnt;
                                cnt++;
                            }
                        }
                        else
                        {
                            TreeNode tn2 = tn1.Nodes.Add(strGetDisplayOptionName(MoreComment));
                            tn2.ImageIndex = 4;
                            tn2.Tag = 0;
                        }
                    }

                    // Less entries follow the same pattern as More: split on commas, strip a
                    // "Less:" prefix, image 5, position as Tag.
                    if (!String.IsNullOrEmpty(LessComment))//Less:No Cheese
                    {
                        if (LessComment.IndexOf(",") > 0)
                        {
                            string[] subItem = LessComment.Split(',');
                            int cnt = 0;
                            foreach (string strItem in subItem)
                            {
                                string strItem2 = strItem.ToString();
                                if (strItem.StartsWith("Less:"))
                                {
                                    strItem2 = strItem.Substring(5);
                                }

                                TreeNode tn2 = tn1.Nodes.Add(strGetDisplayOptionName(strItem2));
                                tn2.ImageIndex = 5;
                                tn2.Tag = cnt;
                                cnt++;
                            }
                        }
                        else
                        {
                            TreeNode tn2 = tn1.Nodes.Add(strGetDisplayOptionName(LessComment));
                            tn2.ImageIndex = 5;
                            tn2.Tag = 0;
                        }
                    }

                    // None entries follow the same pattern: strip a "None:" prefix, image 6,
                    // position as Tag.
                    if (!String.IsNullOrEmpty(NoneComment))//None:No Cheese
                    {
                        if (NoneComment.IndexOf(",") > 0)
                        {

                            string[] subItem = NoneComment.Split(',');
                            int cnt = 0;
                            foreach (string strItem in subItem)
                            {
                                string strItem2 = strItem;
                                if (strItem.StartsWith("None:"))
                                {
                                    strItem2 = strItem.Substring(5);
                                }

                                TreeNode tn2 = tn1.Nodes.Add(strGetDisplayOptionName(strItem2));
                                tn2.ImageIndex = 6;
                                tn2.Tag = cnt;
                                cnt++;
                            }
                        }
                        else
                        {
                            TreeNode tn2 = tn1.Nodes.Add(strGetDisplayOptionName(NoneComment));
                            tn2.ImageIndex = 6;
                            tn2.Tag = 0;
                        }
                    }

                    // And entries are shown as they are, including any "$" price suffix, which
                    // vRemoveItemCommentFromTree later subtracts from the item price when the
                    // entry is removed.
                    if (!String.IsNullOrEmpty(AndComment))//And:No Cheese
                    {
                        if (AndComment.IndexOf(",") > 0)
                        {
                            string[] subItem = AndComment.Split(',');
                            int cnt = 0;
                            foreach (string strItem in subItem)
                            {
                                TreeNode tn2 = tn1.Nodes.Add(strGetDisplayOptionName(strItem));
                                tn2.ImageIndex = 7;
                                tn2.Tag = cnt;
                                cnt++;
                            }
                        }
                        else
                        {
                            TreeNode tn2 = tn1.Nodes.Add(strGetDisplayOptionName(AndComment));
                            tn2.ImageIndex = 7;
                            tn2.Tag = 0;
                        }
                    }
                }
                else
                {
                    // In the new format, the first four letters are matched case-insensitively and
                    // Substring(5) drops the word plus one separator, so "More:Onion" shows
                    // "Onion". Entries with none of these words get image 3. These nodes get no
                    // Tag, so double-clicking them removes nothing.
                    ArrayList comList = alParseArrayList(strComment);
                    foreach (string item in comList)
                    {
                        if (item.ToLower().StartsWith("more"))
                        {
                            string strMore = item.Substring(5);

                            TreeNode tn2 = tn1.Nodes.Add(strGetDisplayOptionName(strMore));
                            tn2.ImageIndex = 4;
                        }
                        else if (item.ToLower().StartsWith("less"))
                        {
                            string strLess = item.Substring(5);
                            TreeNode tn2 = tn1.Nodes.Add(strGetDisplayOptionName(strLess));
                            tn2.ImageIndex = 5;
                        }
                        else if (item.ToLower().StartsWith("none"))
                        {
                            string strNone = item.Substring(5);
                            TreeNode tn2 = tn1.Nodes.Add(strGetDisplayOptionName(strNone));
                            tn2.ImageIndex = 6;
                        }
                        else
                        {
                            TreeNode tn2 = tn1.Nodes.Add(strGetDisplayOptionName(item));
                            tn2.ImageIndex = 3;
                        }
                    }

                }

            }
            // Expands everything, then marks the root "-". vHandleTreeViewAfterSelect reads that
            // text as the expanded state.
            tnR.ExpandAll();
            tnR.Text = "-";
        }

        //Comment format:
        //[SideOrder=Garlic Bread,Chicken Wings][More:Pepperoni,Green Pepper][Less:No Cheese][None:No Cheese][And:Salad]
        private void vParseComment(string strComment, ref string SideOrder, ref string MoreComment, ref string LessComment, ref string NoneComment, ref string AndComment)
        {
            // Reads the ';'-separated comment from left to right in a fixed order: an unlabelled
            // leading segment is the side order, then More, Less, None and And, each taken only if
            // the remaining text starts with that word, case-sensitively. Out values are assigned
            // only when their part is found, so the caller's initial values stay otherwise.
            // Example: "Garlic Bread,Wings;More:Pepperoni,Onion;None:Cheese" gives the side order
            // "Garlic Bread,Wings", More "Pepperoni,Onion", None "Cheese", and leaves Less and And
            // untouched.
            string strTemp = "";
            string strTemp2 = "";
            int iStartIndex = 0;
            int iCommaIndex = -1;
            int iSemiCommaIndex = -1;

            // Text that starts with no keyword is treated as a side order. If it contains a ';'
            // after position 0, the side order ends there and parsing continues after it.
            // Otherwise the whole comment is the side order, and the keyword checks below then
            // find nothing because the string still does not start with a keyword.
            if (!strComment.StartsWith("More") && !strComment.StartsWith("Less") && !strComment.StartsWith("None") && !strComment.StartsWith("And"))
            {
                iCommaIndex = strComment.IndexOf(";");
                if (iCommaIndex > 0)
                {
                    SideOrder = strComment.Substring(0, iCommaIndex);
                    strComment = strComment.Substring(iCommaIndex + 1);
                }
                else
                    SideOrder = strComment;
            }

            strTemp = "";
            // For a keyword part, the value runs from just after the first ':' to the first ';'.
            // In the example, "More:Pepperoni,Onion;None:Cheese" has ':' at 4 and ';' at 20, so
            // Substring(5, 15) gives "Pepperoni,Onion" and the rest becomes "None:Cheese". Without
            // a ';', everything after the colon is the value.
            if (strComment.StartsWith("More"))
            {
                iCommaIndex = strComment.IndexOf(":");
                iSemiCommaIndex = strComment.IndexOf(";");
                if (iSemiCommaIndex > 0)
                {
                    strTemp = strComment.Substring(iCommaIndex + 1, iSemiCommaIndex - iCommaIndex - 1);
                    strComment = strComment.Substring(iSemiCommaIndex + 1);
                }
                else
                {
                    strTemp = strComment.Substring(iCommaIndex + 1);
                }
                MoreComment = strTemp;
            }


            strTemp = "";
            // Less is only recognised when it comes directly after the side-order and More parts,
            // because the check runs on whatever text is left at this point.
            if (strComment.StartsWith("Less"))
            {
                iCommaIndex = strComment.IndexOf(":");
                iSemiCommaIndex = strComment.IndexOf(";");
                if (iSemiCommaIndex > 0)
                {
                    strTemp = strComment.Substring(iCommaIndex + 1, iSemiCommaIndex - iCommaIndex - 1);
                    strComment = strComment.Substring(iSemiCommaIndex + 1);
                }
                else
                {
                    strTemp = strComment.Substring(iCommaIndex + 1);
                }
                LessComment = strTemp;
            }

            strTemp = "";
            // None is handled like More and Less and is only seen when it follows them in that
            // order.
            if (strComment.StartsWith("None"))
            {
                iCommaIndex = strComment.IndexOf(":");
                iSemiCommaIndex = strComment.IndexOf(";");
                if (iSemiCommaIndex > 0)
                {
                    strTemp = strComment.Substring(iCommaIndex + 1, iSemiCommaIndex - iCommaIndex - 1);
                    strComment = strComment.Substring(iSemiCommaIndex + 1);
                }
                else
                {
                    strTemp = strComment.Substring(iCommaIndex + 1);
                }
                NoneComment = strTemp;
            }

            //Last item
            strTemp = "";
            // And is taken as the last part: everything after its first ':', including any further
            // ';'. With no colon after position 0, AndComment is set to an empty string.
            if (strComment.StartsWith("And"))
            {
                iCommaIndex = strComment.IndexOf(":");
                if (iCommaIndex > 0)
                {
                    strTemp = strComment.Substring(iCommaIndex + 1);
                }
                AndComment = strTemp;
            }
        }

        /// <summary>
        /// Creates the collapsed state: a single "+" root using the only image, with no children
        /// until the tree is expanded.
        /// </summary>
        private void vBuildTreeViewRoot(TreeView tv)
        {
            ImageList imageList = new ImageList();
            imageList.ImageSize = new System.Drawing.Size(32, 32);
            imageList.Images.Add(Image.FromFile(m_AppPath + "/Resources/Order-icon.png"));
            tv.ImageList = imageList;

            TreeNode tnR = tv.Nodes.Add("+");
            tnR.ImageIndex = 0;

        }

        /// <summary>
        /// Acts on the tree's SelectedNode rather than on the node passed in the event. With no
        /// selection, or on the collapsed "+" root, it grows the tree to 90% of the form height and
        /// builds the full tree instead of removing anything.
        /// </summary>
        private void vHandleTreeViewMouseNodeDoubleClick(System.Object sender, System.EventArgs e)
        {
            TreeView treeView2 = (TreeView)sender;
            TreeNode tn = treeView2.SelectedNode;
            TreeNode tnR = treeView2.Nodes[0];

            if (tn == null || (tn.Parent == null && tn.Text == "+"))
            {
                int iWidth = OrderTouchPanel3.Width - 10;
                // Integer maths: a form 800 high gives 800*90/100 = 720.
                int iHeight = (int)(this.Height * 90 / 100);
                int iXcoordinate = treeView2.Location.X;
                int iYcoordinate = treeView2.Location.Y;
                treeView2.Bounds = new Rectangle(new Point(iXcoordinate, iYcoordinate), new Size(iWidth, iHeight));

                vBuildTreeView(treeView2);
                return;
            }

            // Only comment children pass this check. Item nodes sit under the untagged root,
            // delivery nodes and new-format comment nodes have no Tag, and the root has no parent.
            if (tn.Tag == null || tn.Parent == null || tn.Parent.Tag == null)
                return;

            string strItemIndex = tn.Tag.ToString();
            int imgIndex = tn.ImageIndex;

            // Comment children always carry an image index from 3 to 7, which names the comment
            // part. If either Tag fails to parse, its index falls back to 0.
            if (imgIndex >= 3)
            {
                int iItemCommentIndex = 0;
                int.TryParse(strItemIndex, out iItemCommentIndex);

                int iItemIndex = 0;
                string strItemInOrder = tn.Parent.Tag.ToString();
                int.TryParse(strItemInOrder, out iItemIndex);

                // After the comment is rewritten, the order is bound again and the tree
                // redisplayed, so the nodes and their position Tags match the shortened comment
                // before the next click.
                vRemoveItemCommentFromTree(iItemIndex, imgIndex, iItemCommentIndex);

                BindOrderData(1);//Comment, 0-need to add to listview and prodorder
                vDisplayTreeView();
            }
        }

        /// <summary>
        /// Toggles only when the root is the new selection: "-" means expanded, so it collapses,
        /// and anything else expands. AfterSelect fires only when the selection changes, so
        /// clicking a root that is already selected does not toggle it.
        /// </summary>
        private void vHandleTreeViewAfterSelect(System.Object sender, System.EventArgs e)
        {
            TreeView treeView2 = (TreeView)sender;
            TreeNode tnR = treeView2.Nodes[0];
            TreeNode tn = treeView2.SelectedNode;

            if (tn != null)
            {
                if (tn == tnR)
                {
                    if (tn.Text == "-")
                    {
                        vShowTreeView(treeView2, false);
                    }
                    else
                    {
                        vShowTreeView(treeView2, true);
                    }
                }
            }
        }

        /// <summary>
        /// Walks alOrder to the order at position ItemIndex and rewrites its Comment without the
        /// iCommentIndex-th comma-separated entry of the part chosen by imgIndex. Removing a
        /// side-order or And entry also subtracts the amount after the entry's last "$" from
        /// Order.Price. Other orders are only counted past.
        /// </summary>
        private void vRemoveItemCommentFromTree(int ItemIndex, int imgIndex, int iCommentIndex)
        {
            int i = 0;
            foreach (Order Order in FormMainTab.alOrder)
            {
                if (i == ItemIndex)//Found the Item to modify comment
                {
                    string strComment = Order.strGetItemComment();
                    // The side order is taken as the first ';' segment, matching vParseComment.
                    // Example: removing entry 1 from "Bread$1.50,Wings$3;More:Onion" subtracts 3
                    // from Price and leaves "Bread$1.50;More:Onion". If the side order becomes
                    // empty, the final Trim(';') drops the leading ';'.
                    if (imgIndex == 3)//Side Order
                    {
                        string[] items = strComment.Split(';');
                        string strSideOrder = items[0];
                        string[] subSideOrder = strSideOrder.Split(',');
                        string strFinalSideOrder = "";
                        int cnt = 0;
                        foreach (string subComment in subSideOrder)
                        {
                            //remove it if matches
                            if (cnt == iCommentIndex)
                            {
                                //Reduce Item Cost
                                int iIndex2 = subComment.LastIndexOf("$");
                                string strExtraCost = "0.0";
                                if (iIndex2 > 0)
                                {
                                    strExtraCost = subComment.Substring(iIndex2 + 1);
                                }
                                float sExtravalue = 0.0f;
                                float.TryParse(strExtraCost, out sExtravalue);
                                Order.Price = Order.Price - sExtravalue;

                            }
                            else if (cnt != iCommentIndex)
                            {
                                strFinalSideOrder = strFinalSideOrder + subComment;
                                strFinalSideOrder = strFinalSideOrder + ",";
                            }
                            cnt++;
                        }

                        strFinalSideOrder=strFinalSideOrder.Trim(',');
                        cnt = 0;
                        string strLeft = "";
                        foreach (string element in items)
                        {
                            if (cnt != 0)
                            {
                                strLeft = strLeft + element;
                                strLeft = strLeft + ";";
                            }
                            cnt++;
                        }
                        strLeft = strLeft.Trim(';');

                        strLeft = strFinalSideOrder + ";" + strLeft;
                        strLeft = strLeft.Trim(';');

                        Order.Comment = strLeft;

                    }
                    else if (imgIndex == 4)//More
                    {
                        // The segment chosen is the last one whose lowercased text contains "more"
                        // anywhere, or segment 0 if none does. Its entries are counted by comma
                        // position, which matches the Tags vBuildTreeView assigned from the same
                        // split.
                        string[] items = strComment.Split(';');
                        int iMoreIndex = 0;
                        int iMoreSubIndex = 0;
                        foreach (string element in items)
                        {
                            if (element.ToLower().Contains("more"))
                            {
                                iMoreIndex = iMoreSubIndex;
                            }
                            iMoreSubIndex++;
                        }
                        string strMore = items[iMoreIndex];
                        string[] subItems = strMore.Split(',');
                        string strLeftMore = "";
                        iMoreSubIndex = 0;
                        foreach (string element in subItems)
                        {
                            if (iMoreSubIndex != iCommentIndex)
                            {
                                strLeftMore = strLeftMore + element;
                                strLeftMore = strLeftMore + ",";
                            }
                            iMoreSubIndex++;
                        }

                        strLeftMore = strLeftMore.Trim(',');
                        // The first entry carries the "More:" prefix, so removing it drops the
                        // label. The label is added back when text remains: "More:Onion,Olive"
                        // minus entry 0 becomes "More:Olive". Segments left empty are skipped when
                        // the string is joined again, so removing the last entry removes the whole
                        // part.
                        if (!String.IsNullOrEmpty(strLeftMore) && !strLeftMore.ToLower().StartsWith("more"))
                            strLeftMore = "More:" + strLeftMore;

                        string strLeft = "";
                        items[iMoreIndex] = strLeftMore;
                        foreach (string element in items)
                        {
                            if (!String.IsNullOrEmpty(element))
                            {
                                strLeft = strLeft + element;
                                strLeft = strLeft + ";";
                            }
                        }
                        strLeft = strLeft.Trim(';');
                        Order.Comment = strLeft;

                    }
                    else if (imgIndex == 5)//Less
                    {
                        // Less is handled like More: the last segment containing "less" is chosen,
                        // the entry is removed by position, the "Less:" label is restored if
                        // needed and empty segments are dropped.
                        string[] items = strComment.Split(';');
                        int iLessIndex = 0;
                        int iLessSubIndex = 0;
                        foreach (string element in items)
                        {
                            if (element.ToLower().Contains("less"))
                            {
                                iLessIndex = iLessSubIndex;
                            }
                            iLessSubIndex++;
                        }
                        string strLess = items[iLessIndex];
                        string[] subItems = strLess.Split(',');
                        string strLeftLess = "";
                        iLessSubIndex = 0;
                        foreach (string element in subItems)
                        {
                            if (iLessSubIndex != iCommentIndex)
                            {
                                strLeftLess = strLeftLess + element;
                                strLeftLess = strLeftLess + ",";
                            }
                            iLessSubIndex++;
                        }

                        strLeftLess = strLeftLess.Trim(',');
                        if (!String.IsNullOrEmpty(strLeftLess) && !strLeftLess.ToLower().StartsWith("less"))
                            strLeftLess = "Less:" + strLeftLess;

                        string strLeft = "";
                        items[iLessIndex] = strLeftLess;
                        foreach (string element in items)
                        {
                            if (!String.IsNullOrEmpty(element))
                            {
                                strLeft = strLeft + element;
                                strLeft = strLeft + ";";
                            }
                        }
                        strLeft = strLeft.Trim(';');

                        Order.Comment = strLeft;
                    }
                    else if (imgIndex == 6)//None
                    {
                        // None is handled the same way, with "none" as the search word and "None:"
                        // as the restored label.
                        string[] items = strComment.Split(';');
                        int iNoneIndex = 0;
                        int iNoneSubIndex = 0;
                        foreach (string element in items)
                        {
                            if (element.ToLower().Contains("none"))
                            {
                                iNoneIndex = iNoneSubIndex;
                            }
                            iNoneSubIndex++;
                        }
                        string strNone = items[iNoneIndex];
                        string[] subItems = strNone.Split(',');
                        string strLeftNone = "";
                        iNoneSubIndex = 0;
                        foreach (string element in subItems)
                        {
                            if (iNoneSubIndex != iCommentIndex)
                            {
                                strLeftNone = strLeftNone + element;
                                strLeftNone = strLeftNone + ",";
                            }
                            iNoneSubIndex++;
                        }

                        strLeftNone = strLeftNone.Trim(',');
                        //No more None, add None:"
                        if (!String.IsNullOrEmpty(strLeftNone) && !strLeftNone.ToLower().StartsWith("none"))
                            strLeftNone = "None:" + strLeftNone;

                        string strLeft = "";
                        items[iNoneIndex] = strLeftNone;
                        foreach (string element in items)
                        {
                            if (!String.IsNullOrEmpty(element))
                            {
                                strLeft = strLeft + element;
                                strLeft = strLeft + ";";
                            }
                        }
                        strLeft = strLeft.Trim(';');

                        Order.Comment = strLeft;
                    }
                    else if (imgIndex == 7)//And
                    {
                        // And is handled like the other labelled parts but also lowers the price.
                        // Note that "and" is searched as a substring of the lowercased text, so
                        // the last segment containing those letters anywhere is the one edited.
                        string[] items = strComment.Split(';');
                        int iAndIndex = 0;
                        int iAndSubIndex = 0;
                        foreach (string element in items)
                        {
                            if (element.ToLower().Contains("and"))
                            {
                                iAndIndex = iAndSubIndex;
                            }
                            iAndSubIndex++;
                        }
                        string strAnd = items[iAndIndex];
                        string[] subItems = strAnd.Split(',');
                        string strLeftAnd = "";
                        iAndSubIndex = 0;
                        foreach (string element in subItems)
                        {
                            //remove it if matches
                            if (iAndSubIndex == iCommentIndex)
                            {
                                //Reduce Item Cost
                                int iIndex2 = element.LastIndexOf("$");
                                string strExtraCost = "0.0";
                                if (iIndex2 > 0)
                                {
                                    strExtraCost = element.Substring(iIndex2 + 1);
                                }
                                float sExtravalue = 0.0f;
                                float.TryParse(strExtraCost, out sExtravalue);
                                Order.Price = Order.Price - sExtravalue;
                            }
                            else if (iAndSubIndex != iCommentIndex)
                            {
                                strLeftAnd = strLeftAnd + element;
                                strLeftAnd = strLeftAnd + ",";
                            }
                            iAndSubIndex++;
                        }

                        strLeftAnd = strLeftAnd.Trim(',');
                        if (!String.IsNullOrEmpty(strLeftAnd) && !strLeftAnd.ToLower().StartsWith("and"))
                            strLeftAnd = "And:" + strLeftAnd;

                        string strLeft = "";
                        items[iAndIndex] = strLeftAnd;
                        foreach (string element in items)
                        {
                            if (!String.IsNullOrEmpty(element))
                            {
                                strLeft = strLeft + element;
                                strLeft = strLeft + ";";
                            }
                        }
                        strLeft = strLeft.Trim(';');

                        Order.Comment = strLeft;
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// Switches the tree between its two sizes. Collapsing shrinks it to the strip height,
        /// collapses all nodes, resets the root to "+" and repaints at once with Update. Expanding
        /// grows it to 90% of the form height and rebuilds it from alOrder, so it always shows the
        /// current order. Width is taken from the panel each time.
        /// </summary>
        private void vShowTreeView(TreeView treeView2, bool bShow)
        {
            TreeNode tnR = treeView2.Nodes[0];
            if (!bShow)
            {
                int iWidth = OrderTouchPanel3.Width - 10;
                int iHeight = m_TreeViewSmallWindowHeight;
                int iXcoordinate = treeView2.Location.X;
                int iYcoordinate = treeView2.Location.Y;
                treeView2.Bounds = new Rectangle(new Point(iXcoordinate, iYcoordinate), new Size(iWidth, iHeight));

                treeView2.CollapseAll();
                tnR.Text = "+";
                treeView2.Update();
            }
            else
            {
                int iWidth = OrderTouchPanel3.Width - 10;
                int iHeight = (int)(this.Height * 90 / 100);
                int iXcoordinate = treeView2.Location.X;
                int iYcoordinate = treeView2.Location.Y;
                treeView2.Bounds = new Rectangle(new Point(iXcoordinate, iYcoordinate), new Size(iWidth, iHeight));

                vBuildTreeView(treeView2);
                treeView2.ExpandAll();
            }

        }
    }
}
