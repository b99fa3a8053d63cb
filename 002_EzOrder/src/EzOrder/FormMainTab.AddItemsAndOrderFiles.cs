/*
 * Builds order lines and appends them to two order lists: alOrder, the order on screen, and
 * alOrderMobile, which holds the lines read by iAddMobileOrder. A line can come from the item
 * picked on screen, from an item ID passed in, from the charge helpers, or from the OrderDetails
 * elements of an order XML file. In each case the name, short name, category and ordering number
 * are looked up in the item hash tables by ID. Changes to alOrder made on screen are followed by
 * BindOrderData(1); alOrderMobile is never bound here. The two XML readers also record the
 * customer in m_currentCustomerMobile or m_currentCustomer, and vAddOnlineOrder finishes by
 * printing or switching to the touch order tab.
 */
using System;
using System.Collections;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json;

namespace EzOrder
{
    public partial class FormMainTab : Form
    {
        /// <summary>
        /// Adds the item shown in the selection labels, using the price from textBoxPrice and the
        /// quantity from comboBoxQty, after any combo, side order and ingredient dialogs have
        /// adjusted price and comment. iAddFrom 0 means the item was picked in dataGridItem, whose
        /// current row holds in column 1 the original price used for the below-price check.
        /// </summary>
        private void vAddSelectedItem(int iAddFrom)
        {
            Order currentOrder = null;

            // Empty ID labels mean no item is selected yet; both labels must hold numbers, since
            // Convert.ToInt32 below throws on other text.
            if (LabelItemID.Text == "" || LabelCategoryID.Text == "")
            {
                MessageBox.Show("Please make item selection first", "EzOrder",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int iItemID = Convert.ToInt32(LabelItemID.Text);
            int iItemCategoryID = Convert.ToInt32(LabelCategoryID.Text);
            string strItemName = labelItemName.Text;
            string strUnitPrice = textBoxPrice.Text;
            float Price;
            // The price box can be edited, so the typed value is parsed in the current culture
            // rather than taken from the item table.
            if (!float.TryParse(strUnitPrice, out Price))
            {
                MessageBox.Show("Please enter a valid price", "EzOrder",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //Check if new price less than original price
            if (iAddFrom == 0)
            {
                // CurrentCell of dataGridItem must point at the picked row. An entered 7.00
                // against an original 8.50 asks for confirmation, and No abandons the add; an
                // equal or higher price passes without asking.
                int ii = dataGridItem.CurrentCell.RowNumber;
                string strOriPrice = dataGridItem[ii, 1].ToString();
                if (Price < Convert.ToSingle(strOriPrice))
                {
                    DialogResult dr;
                    dr = MessageBox.Show("Are you sure to add the item which is below original price?", "Order Placement",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (dr == DialogResult.No)
                    {
                        return;
                    }
                }
            }

            float Qty;
            // Fractional quantities such as "0.5" are accepted, and nothing here rejects zero or
            // negative values.
            if (!float.TryParse(comboBoxQty.Text, out Qty))
            {
                MessageBox.Show("Please enter a valid quantity", "EzOrder",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string strComment = "";

            bool bCombItem = false;

            string strCategoryID;
            string strPrintMsg;
            strPrintMsg = "";

            strCategoryID = "";

            // bIsCombItem fills strCategoryID through ref; a value starting with "cat" in any case
            // opens FormCatItem, anything else opens FormCombItem.
            if (bIsCombItem(iItemID, ref strPrintMsg, ref strCategoryID))
            {
                bCombItem = true;
                if (strCategoryID.ToLower().StartsWith("cat"))
                {
                    FormCatItem newfrm = new FormCatItem();
                    newfrm.m_ptMainTab = this;
                    newfrm.m_CatId = strCategoryID;
                    newfrm.m_CatItemId = iItemID;
                    newfrm.m_fFontSize = m_fCommentScreenFontSize;
                    // Cancelling FormCatItem still adds the item with the typed price and an empty
                    // comment, whereas cancelling FormCombItem below returns without adding
                    // anything.
                    if (newfrm.ShowDialog() == DialogResult.OK)
                    {
                        strComment = newfrm.strComment;
                        string strPriceItem = newfrm.strPrice;
                        // The dialog's price replaces the typed one; Convert.ToSingle throws if
                        // the dialog returns empty or non-numeric text.
                        Price = Convert.ToSingle(strPriceItem);
                    }
                }
                else
                {
                    FormCombItem newfrm = new FormCombItem();
                    newfrm.m_ptMainTab = this;
                    newfrm.iItemID = iItemID;
                    newfrm.strComment = "";
                    newfrm.strPrice = "";
                    if (newfrm.ShowDialog() == DialogResult.OK)
                    {
                        strComment = newfrm.strComment;
                        string strPriceItem = newfrm.strPrice;
                        Price = Convert.ToSingle(strPriceItem);
                    }
                    else
                        return;
                }

            }

            string strItemShortName = "";
            bool bIsSpicyItem = GetItemSpicyInHashTbl(iItemID);
            bool bHasSideOrder = GetItemHasSideOrder(iItemID);

            int iIngridentCount = 0;
            // A null list means the item has no ingredients, which counts as zero.
            if (GetItemIngridentIDListInHashTbl(iItemID) != null)
            {
                iIngridentCount = GetItemIngridentIDListInHashTbl(iItemID).Count;
            }

            // The side order dialog opens only for items that were not combo items, only with
            // m_bUseNewCommentFormat set, and only when the item has ingredients or side orders.
            // The single | evaluates both sides but gives the same result as ||.
            if (!bCombItem && m_bUseNewCommentFormat && ((iIngridentCount > 0) | (bHasSideOrder)))
            {
                FormSideOrder newfrm = new FormSideOrder();
                newfrm.m_fFontSize = m_fCommentScreenFontSize;
                newfrm.m_iButtonPanelHeight = m_iCommentScreenButtonPanelHeight;
                newfrm.m_iLanguageOption = m_iDisplayLanguageOption;
                newfrm.m_ptMainTab = this;
                newfrm.m_bHasSideOrder = bHasSideOrder;
                newfrm.m_iItemID = iItemID;
                // OK replaces comment and price with the dialog's values; Cancel keeps the typed
                // price and still adds the item.
                if (newfrm.ShowDialog() == DialogResult.OK)
                {
                    strComment = newfrm.m_strComment;
                    string strPriceItem = newfrm.m_strPrice;
                    Price = Convert.ToSingle(strPriceItem);
                }
            }

            ArrayList arItemIDList = GetItemSideOrderItemIDListInHashTbl(iItemID);
            // Exactly one side order entry, starting with "ingredients" or "combos:" in any case,
            // opens the ingredient dialog. This runs after the dialogs above, so it adds to a
            // price they may already have set.
            if (arItemIDList != null && arItemIDList.Count == 1)
            {
                if (arItemIDList[0].ToString().ToLower().StartsWith("ingredients") ||
                    arItemIDList[0].ToString().ToLower().StartsWith("combos:"))
                {
                    FormAddIngrident addingrident = new FormAddIngrident();
                    addingrident.m_ptMainTab = this;
                    addingrident.m_iItemID = iItemID;
                    DialogResult result;
                    result = addingrident.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // The ingredient text is appended after "And:" to any existing comment,
                        // and its price is added: 9.95 plus an extra 1.50 gives a unit price of
                        // 11.45.
                        if (addingrident.m_strComment.Length > 0)
                        {
                            strComment += "And:" + addingrident.m_strComment;
                        }
                        Price += addingrident.m_fPrice;
                    }
                }
            }

            currentOrder = new Order(iItemID, strItemName, Price, Qty, strComment,
                iItemCategoryID, 0, strItemShortName, GetItemOrderingNumInHashTbl(iItemID));

            int i;
            int iNewIndex = 0;
            iNewIndex = alOrder.Count;
            i = iGetOrderListIndex(iItemCategoryID);
            i = iNewIndex;
            // Inserting at Count appends the line to the end of alOrder.
            alOrder.Insert(i, currentOrder);
            // BindOrderData(1) redraws the order display from alOrder; without it the new line
            // would not show.
            BindOrderData(1);
        }

        /// <summary>
        /// Adds the item given by ID with the caller's quantity. The price comes from the item
        /// table and the name from labelItemName. There is no comment and no dialog apart from the
        /// below-price question for iAddFrom 0.
        /// </summary>
        private void vAddSelectedItemEx(int iAddFrom, int iItemID, int iItemCategoryID, float sQty)
        {
            Order currentOrder = null;
            string strItemName = labelItemName.Text;
            float Price = GetItemPriceInHashTbl(iItemID);

            //Check if new price less than original price
            if (iAddFrom == 0)
            {
                int ii = dataGridItem.CurrentCell.RowNumber;
                string strOriPrice = dataGridItem[ii, 1].ToString();
                // Here the table price is compared with column 1 of the grid row, so the question
                // appears only when the table price is the lower of the two.
                if (Price < Convert.ToSingle(strOriPrice))
                {
                    DialogResult dr;
                    dr = MessageBox.Show("Are you sure to add the item which is below original price?", "Order Placement",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (dr == DialogResult.No)
                    {
                        return;
                    }
                }
            }

            string strComment = "";
            string strItemShortName = "";

            currentOrder = new Order(iItemID, strItemName, Price, sQty, strComment,
                iItemCategoryID, 0, strItemShortName, GetItemOrderingNumInHashTbl(iItemID));

            int i;
            int iNewIndex = 0;
            iNewIndex = alOrder.Count;
            i = iGetOrderListIndex(iItemCategoryID);
            i = iNewIndex;
            alOrder.Insert(i, currentOrder);
            BindOrderData(1);
        }

        /// <summary>
        /// Appends one unit of the item with the given ID, taking every field from the item tables
        /// by that ID, and redraws the order. The line is not checked against lines already in
        /// alOrder, so each call adds another.
        /// </summary>
        public void vAutoAddDeliveryChargeItem(int iItemID)
        {
            Order currentOrder = null;
            int iItemCategoryID = GetItemCategoryIDInHashTbl(iItemID);
            string strItemName = GetItemNameInHashTbl(iItemID);
            float Price = GetItemPriceInHashTbl(iItemID);
            string strComment = "";
            string strItemShortName = GetItemShortNameInHashTbl(iItemID);

            float Qty = 1;

            currentOrder = new Order(iItemID, strItemName, Price, Qty, strComment,
                iItemCategoryID, 0, strItemShortName, GetItemOrderingNumInHashTbl(iItemID));

            int i;
            int iNewIndex = 0;
            iNewIndex = alOrder.Count;
            i = iGetOrderListIndex(iItemCategoryID);
            i = iNewIndex;
            alOrder.Insert(i, currentOrder);
            BindOrderData(1);
        }

        /// <summary>
        /// Same as vAutoAddDeliveryChargeItem, but with the quantity supplied by the caller: 3
        /// units at 2.00 each appear as one line of quantity 3.
        /// </summary>
        public void vAutoAddChargeItem(int iItemID, float Qty)
        {
            Order currentOrder = null;
            int iItemCategoryID = GetItemCategoryIDInHashTbl(iItemID);
            string strItemName = GetItemNameInHashTbl(iItemID);
            float Price = GetItemPriceInHashTbl(iItemID);
            string strComment = "";
            string strItemShortName = GetItemShortNameInHashTbl(iItemID);

            currentOrder = new Order(iItemID, strItemName, Price, Qty, strComment,
                iItemCategoryID, 0, strItemShortName, GetItemOrderingNumInHashTbl(iItemID));

            int i;
            int iNewIndex = 0;
            iNewIndex = alOrder.Count;
            i = iGetOrderListIndex(iItemCategoryID);
            i = iNewIndex;
            alOrder.Insert(i, currentOrder);
            BindOrderData(1);
        }

        /// <summary>
        /// Adds one unit of the item to alOrderMobile instead of alOrder and calls no
        /// BindOrderData.
        /// </summary>
        public void vAutoAddDeliveryChargeForOnlineOrder(int iItemID)
        {
            Order currentOrder = null;
            int iItemCategoryID = GetItemCategoryIDInHashTbl(iItemID);
            string strItemName = GetItemNameInHashTbl(iItemID);
            float Price = GetItemPriceInHashTbl(iItemID);
            string strComment = "";
            string strItemShortName = GetItemShortNameInHashTbl(iItemID);

            float Qty = 1;

            currentOrder = new Order(iItemID, strItemName, Price, Qty, strComment,
                iItemCategoryID, 0, strItemShortName, GetItemOrderingNumInHashTbl(iItemID));

            int i;
            int iNewIndex = 0;
            iNewIndex = alOrderMobile.Count;
            i = iGetOrderListIndex(iItemCategoryID);
            i = iNewIndex;
            alOrderMobile.Insert(i, currentOrder);
        }

        /// <summary>
        /// Reads one order XML file into the ref parameters and appends its lines to alOrderMobile.
        /// Lines are only appended, so any lines already in alOrderMobile stay in front of them. A
        /// test order returns 0 with nothing changed except the status label; otherwise the result
        /// is 1.
        /// </summary>
        private int iAddMobileOrder(string xmlFile, ref string Server, ref string Table, ref int iOrderType,
                                    ref float Total, ref float Tax, ref float Discount, ref string OrderComment,
                                    ref int iAdult, ref int iKids, ref int PayBy, ref int Paid,
                                    ref string creditCardNo,
                                    ref string creditCardExpireDate, ref string cardVerifyNum,
                                    ref string Address1, ref string Address2,
                                    ref string City, ref string ZipCode, ref string Phone,
                                    ref string CustDBId, ref float Tip)
        {
            string strItemID = "";
            string strItemQty = "";
            string strComment = "";
            string strItemName = "";
            string strItemPrice = "";
            string orderType = "";
            string strCategoryID = "";
            string PickupTime = "";

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, DTDs and external references in the file are not fetched while
            // loading.
            xmlDoc.XmlResolver = null;
            bool bSuccess = true;
            int itemID = 0;

            // PayBy stays -1 when the file has no PayBy element; every other ref parameter keeps
            // the caller's value when its element is missing or empty.
            PayBy = -1;

            try
            {
                // Load and everything after it sit inside the try, so a malformed file or a
                // missing required element ends in the log record below.
                xmlDoc.Load(xmlFile);

                string custname = "";
                string company = "";
                string userRemark = "";
                string state = "";
                string country = "";
                float deliveryCharge = 0.0f;

                XmlElement element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/Header/Command");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    // The comparison ignores case. A test order beeps, writes the time-stamped
                    // notice and returns 0 before any ref parameter is changed.
                    if (element.InnerText.ToLower() == "test-send-order")
                    {
                        WIN32Wrapper.Beep(2000, 1200);
                        string now;
                        now = DateTime.Now.ToString("MM/dd/yyyy h:mm tt");
                        labelMobileStatus.Text = now + ":" + "A test order received, please check the receipt in the printer.";
                        return 0;
                    }
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/UserInfo/UserName");
                // UserName and CustomerID are required: a missing element throws a
                // NullReferenceException that the catch below logs. An empty UserName falls back
                // to "System".
                Server = element.InnerText;
                if (string.IsNullOrEmpty(Server))
                {
                    Server = "System";
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/Orders/CustomerID");
                // CustomerID is read into Table; for non-mobile files of order type 0 it also
                // becomes the phone number below.
                Table = element.InnerText;

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/UserInfo/UnitName");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    company = element.InnerText;
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/UserInfo/CustName");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    custname = element.InnerText;
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/UserInfo/Address1");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    Address1 = element.InnerText;
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/UserInfo/Address2");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    Address2 = element.InnerText;
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/UserInfo/City");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    City = element.InnerText;
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/UserInfo/ZipCode");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    ZipCode = element.InnerText;
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/UserInfo/PickupTime");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    PickupTime = element.InnerText;
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/UserInfo/UserRemark");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    userRemark = element.InnerText;
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/Orders/OrderType");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    // Int32.Parse throws on non-numeric text, which also ends the import through
                    // the catch.
                    iOrderType = Int32.Parse(element.InnerText);
                }

                // The file path decides where the phone comes from. For order type 0, a path
                // containing "Mobile" (case-sensitive) takes phone and CustDBId from UserInfo,
                // while any other path uses the CustomerID value.
                if (iOrderType == 0 && xmlFile.Contains("Mobile"))
                {
                    element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/UserInfo/CustPhone");
                    if (element != null && !string.IsNullOrEmpty(element.InnerText))
                    {
                        Phone = element.InnerText;
                    }

                    element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/UserInfo/CustDBId");
                    if (element != null && !string.IsNullOrEmpty(element.InnerText))
                    {
                        CustDBId = element.InnerText;
                    }
                }

                if (iOrderType == 0 && !xmlFile.Contains("Mobile"))
                {
                    Phone = Table;
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/Orders/Adult");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    iAdult = Int32.Parse(element.InnerText);
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/Orders/Kids");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    iKids = Int32.Parse(element.InnerText);
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/Orders/OrderTotal");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    // Total, Discount and the line prices use float.Parse in the current culture,
                    // so the file's decimal separator must match that culture.
                    Total = float.Parse(element.InnerText);
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/Orders/Comment");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    OrderComment = element.InnerText;
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/Orders/OrderTip");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    // Tip is parsed leniently: unreadable text leaves 0 instead of aborting the
                    // import.
                    Tip = 0f;
                    float.TryParse(element.InnerText, out Tip);
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/Orders/CreditCardNo");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    creditCardNo = element.InnerText;

                }
                
				// The check is on the variable, so a card number passed in by the caller is also
				// run through CW_Encrypt.Decrypt when the file has none.
				if(!string.IsNullOrEmpty(creditCardNo))
                {				
					creditCardNo = CW_Encrypt.Decrypt(creditCardNo);
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/Orders/CardExpireDate");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    creditCardExpireDate = element.InnerText;                   
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/Orders/CardVerifyInfo");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    cardVerifyNum = element.InnerText;

                }
				
				if (!string.IsNullOrEmpty(cardVerifyNum))
				{
					// The verification value is appended to the expiry after a '+': "1225" with
					// "123" becomes "1225+123".
					creditCardExpireDate = creditCardExpireDate + "+" + cardVerifyNum;
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/Orders/PayBy");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    PayBy = Int32.Parse(element.InnerText);
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/Orders/Paid");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    Paid = Int32.Parse(element.InnerText);
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/Orders/DiscountRate");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    Discount = float.Parse(element.InnerText);
                }

                // GetElementsByTagName finds OrderDetails elements at any depth, in document
                // order.
                XmlNodeList nodes = xmlDoc.GetElementsByTagName("OrderDetails");

                foreach (XmlNode node in nodes)
                {
                    // Each OrderDetails needs ItemID, ItemName, UnitPrice, Quantity and Comment
                    // children; a missing one throws, and lines added before it remain in
                    // alOrderMobile.
                    XmlNode elementItemID = node.SelectSingleNode("ItemID");
                    strItemID = elementItemID.InnerText;
                    // An empty ItemID keeps the previous line's ID, which is 0 for the first line.
                    if (strItemID != "") itemID = int.Parse(strItemID);

                    XmlNode elementItemName = node.SelectSingleNode("ItemName");
                    strItemName = elementItemName.InnerText;

                    XmlNode elementUnitPrice = node.SelectSingleNode("UnitPrice");
                    strItemPrice = elementUnitPrice.InnerText;

                    XmlNode elementItemQty = node.SelectSingleNode("Quantity");
                    strItemQty = elementItemQty.InnerText;

                    XmlNode elementItemComment = node.SelectSingleNode("Comment");
                    if (!string.IsNullOrEmpty(elementItemComment.InnerText))
                    {
                        strComment = "And:" + elementItemComment.InnerText;
                    }
                    else
                    {
                        strComment = "";
                    }

                    // Name, short name and category come from the local item tables by ID; the
                    // file supplies only price, quantity and comment for the line.
                    string strNewItemName = GetItemNameInHashTbl(itemID);
                    string strItemShortName = GetItemShortNameInHashTbl(itemID);
                    int iNewItemCategoryID = GetItemCategoryIDInHashTbl(itemID);
                    float fUnitPrice = float.Parse(strItemPrice);
                    float fItemQty = float.Parse(strItemQty);

                    Order currentOrder = null;
                    currentOrder = new Order(itemID, strNewItemName, fUnitPrice, fItemQty, strComment,
                        iNewItemCategoryID, 0, strItemShortName, GetItemOrderingNumInHashTbl(itemID));

                    int i;
                    int iNewIndex = 0;
                    iNewIndex = alOrderMobile.Count;
                    i = iGetOrderListIndex(iNewItemCategoryID);
                    i = iNewIndex;
                    alOrderMobile.Insert(i, currentOrder);
                }

                // With automatic guest charge on and at least one adult, one line of the guest
                // charge item is added with quantity equal to the adult count. Total grows by its
                // amount plus tax: 3 adults at 2.00 with sTaxRate 0.08 add 6.00 and then 0.48.
                if (iAdult > 0 && bAutoGuestCharge)
                {
                    Form1.vAddLogRecord("Do AutoGuestCharge");
                    int iNewItemID;
                    string strNewItemName;
                    string strItemShortName;
                    int iNewItemCategoryID;
                    float fItemPrice;
                    float fItemQty;

                    iNewItemID = iAutoGuestChargeItemId;
                    strNewItemName = GetItemNameInHashTbl(iNewItemID);
                    strItemShortName = GetItemShortNameInHashTbl(iNewItemID);
                    iNewItemCategoryID = GetItemCategoryIDInHashTbl(iNewItemID);
                    fItemPrice = GetItemPriceInHashTbl(iNewItemID);
                    fItemQty = (float)iAdult;

                    int iNewIndex = 0;
                    iNewIndex = alOrderMobile.Count;

                    Order currentOrder = null;
                    currentOrder = new Order(iNewItemID, strNewItemName, fItemPrice, fItemQty, "",
                        iNewItemCategoryID, 0, strItemShortName, GetItemOrderingNumInHashTbl(iNewItemID));
                    alOrderMobile.Insert(iNewIndex, currentOrder);

                    Total = Total + (fItemPrice * fItemQty);
                    Total = Total + (fItemPrice * fItemQty * sTaxRate);
                }

                if (iOrderType == 2)
                {
                    // Order type 2 with no CustomerID gets the table name "Takeout".
                    if (Table == "")
                    {
                        Table = "Takeout";
                    }
                }

                // Built only after all lines are read, so an earlier exception leaves the previous
                // m_currentCustomerMobile unchanged.
                m_currentCustomerMobile = new CustomerOrderInfo("", "", custname, company,
                                Phone, Address1, Address2, City, "",
                                ZipCode, "",
                                userRemark, "", "", "", creditCardNo,
                                creditCardExpireDate, 2, "", "", 0f, userRemark, iOrderType.ToString(),0f,
                                PickupTime,PayBy);

                Form1.vAddLogRecord("Done AddMobileOrder");
            }
            catch (Exception e)
            {
                Form1.vAddLogRecord("iAddMobileOrder exception" + e.ToString());
            }

            return 1;
        }

        /// <summary>
        /// Reads an order XML file with the same layout into m_currentCustomer and appends its
        /// lines to alOrder. It then either prints the receipt or shows the order on the touch
        /// screen tab. Unlike iAddMobileOrder it has no test-order case and no guest charge, and
        /// every customer field starts empty rather than coming from the caller.
        /// </summary>
        private void vAddOnlineOrder(string xmlFile)
        {
            string strItemID = "";
            string strItemQty = "";
            string strComment = "";
            string strItemName = "";
            string strItemPrice = "";
            string orderType = "";
            string strCategoryID = "";

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            bool bSuccess = true;
            int itemID = 0;
            // Count before the import, used by the catch to remove exactly the lines this call
            // appended.
            int iOnlineOrderStart = alOrder.Count;

            try
            {
                xmlDoc.Load(xmlFile);

                string userName = "";
                string custname = "";
                string company = "";
                string address1 = "";
                string address2 = "";
                string city = "";
                string state = "";
                string country = "";
                string zipCode = "";
                string phone = "";
                string email = "";
                string userRemark = "";
                string creditCardNo = "";
                string cardExpiredate = "";
                string pickupTime = "";
                float deliveryCharge = 0.0f;
                float discount = 0.0f;
                string deliftype = "";

                XmlNodeList nodes = xmlDoc.GetElementsByTagName("UserInfo");

                // Every UserInfo element must have UserName and CustName children; when there are
                // several, the last one wins.
                foreach (XmlNode node in nodes)
                {
                    XmlNode elementUserName = node.SelectSingleNode("UserName");
                    userName = elementUserName.InnerText;

                    XmlNode elementCustName = node.SelectSingleNode("CustName");
                    custname = elementCustName.InnerText;
                }
                XmlElement element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/UserInfo/UnitName");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    company = element.InnerText;
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/UserInfo/Address1");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    address1 = element.InnerText;
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/UserInfo/Address2");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    address2 = element.InnerText;
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/UserInfo/City");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    city = element.InnerText;
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/UserInfo/ZipCode");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    zipCode = element.InnerText;
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/UserInfo/PickupTime");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    pickupTime = element.InnerText;
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/UserInfo/UserRemark");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    userRemark = element.InnerText;
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/Orders/CreditCardNo");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    creditCardNo = element.InnerText;
                }

                if (!string.IsNullOrEmpty(creditCardNo))
                {
                    // Same decryption as in iAddMobileOrder, applied only to a number read from
                    // this file.
                    creditCardNo = CW_Encrypt.Decrypt(creditCardNo);
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/Orders/CardExpireDate");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    cardExpiredate = element.InnerText;
                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/Orders/CardVerifyInfo");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    string strCardVerifyNum;
                    strCardVerifyNum = element.InnerText;
                    if (!string.IsNullOrEmpty(strCardVerifyNum))
                    {
                        // Here the verification value is joined with '-': "1225" and "123" give
                        // "1225-123".
                        cardExpiredate = cardExpiredate + "-" + strCardVerifyNum;
                    }

                }

                element = (XmlElement)xmlDoc.SelectSingleNode("//OrderDataSet/Orders/OrderType");
                if (element != null && !string.IsNullOrEmpty(element.InnerText))
                {
                    // The order type is kept as text and handed to the customer record as is,
                    // without parsing.
                    deliftype = element.InnerText;
                }

                // userName fills both the second and the fifth argument, and phone, email, state
                // and country stay empty. The record is set before the lines are read, so it
                // remains even if the line loop fails.
                m_currentCustomer = new CustomerOrderInfo("", userName, custname, company,
                                userName, address1, address2, city, state,
                                zipCode, country,
                                "", "", "", "", creditCardNo,
                                cardExpiredate, 2, phone, email, discount,
                                userRemark, deliftype, deliveryCharge,
                                pickupTime,-1);

                nodes = xmlDoc.GetElementsByTagName("OrderDetails");

                foreach (XmlNode node in nodes)
                {
                    XmlNode elementItemID = node.SelectSingleNode("ItemID");
                    strItemID = elementItemID.InnerText;
                    if (strItemID != "") itemID = int.Parse(strItemID);

                    XmlNode elementItemName = node.SelectSingleNode("ItemName");
                    strItemName = elementItemName.InnerText;

                    XmlNode elementUnitPrice = node.SelectSingleNode("UnitPrice");
                    strItemPrice = elementUnitPrice.InnerText;

                    XmlNode elementItemQty = node.SelectSingleNode("Quantity");
                    strItemQty = elementItemQty.InnerText;

                    XmlNode elementItemComment = node.SelectSingleNode("Comment");
                    if (!string.IsNullOrEmpty(elementItemComment.InnerText))
                    {
                        strComment = "And:" + elementItemComment.InnerText;
                    }
                    else
                    {
                        strComment = "";
                    }
                    //Add order item
                    string strNewItemName = GetItemNameInHashTbl(itemID);
                    string strItemShortName = GetItemShortNameInHashTbl(itemID);
                    int iNewItemCategoryID = GetItemCategoryIDInHashTbl(itemID);
                    float fUnitPrice = float.Parse(strItemPrice);
                    float fItemQty = float.Parse(strItemQty);

                    Order currentOrder = null;
                    currentOrder = new Order(itemID, strNewItemName, fUnitPrice, fItemQty, strComment,
                        iNewItemCategoryID, 0, strItemShortName, GetItemOrderingNumInHashTbl(itemID));

                    int i;
                    int iNewIndex = 0;
                    iNewIndex = alOrder.Count;
                    i = iGetOrderListIndex(iNewItemCategoryID);
                    i = iNewIndex;
                    alOrder.Insert(i, currentOrder);

                }
                // License type 0 prints at once through vPrintReceipt without redrawing; any other
                // type redraws alOrder and switches to the touch order tab.
                if (Form1.m_iLicenseType == 0)
                {
                    Form1.vAddLogRecord("vPrintReceipt");
                    vPrintReceipt();
                }
                else
                {
                    BindOrderData(1);
                    tabControl1.SelectedIndex = TAB_ORDER_TOUCH;// Touch screen order     
                }
            }
            catch (Exception e)
            {
                Form1.vAddLogRecord("vAddOnlineOrder exception" + e.ToString());
                // Rolls back the lines from this call: 3 lines before and 2 added before a failure
                // give Count 5, so RemoveRange(3, 2) leaves the original 3. A failure inside
                // vPrintReceipt or BindOrderData also removes all the new lines.
                alOrder.RemoveRange(iOnlineOrderStart, alOrder.Count - iOnlineOrderStart);
            }
        }

        /// <summary>
        /// Empties the current order grid table, the order list view and its image list; the count
        /// checks only skip clearing what is already empty.
        /// </summary>
        private void vClearCurrentOrderListData()
        {
            if (tblCurrentOrderGrid.Rows.Count > 0)
            {
                tblCurrentOrderGrid.Clear();
            }

            if (listViewOrder.Items.Count > 0)
            {
                listViewOrder.Items.Clear();
            }

            if (imageListOrder.Images.Count > 0)
            {
                imageListOrder.Images.Clear();
            }
        }

        private void vClearOrderListData()
        {
            if (tblOrderListGrid.Rows.Count > 0)
            {
                tblOrderListGrid.Clear();
            }
        }

        private void vClearOrderDetailData()
        {
            if (tblOrderDetailGrid.Rows.Count > 0)
            {
                tblOrderDetailGrid.Clear();
            }
        }

        /// <summary>
        /// Returns the index of the first line in alOrder whose category ID is greater than or
        /// equal to the one given, or alOrder.Count when there is none. With categories [1, 1, 3,
        /// 5], category 3 gives 2, 4 gives 3 and 6 gives 4. The result keeps category order as an
        /// insert position only when alOrder is already sorted by category.
        /// </summary>
        private int iGetOrderListIndex(int iItemCategoryID)
        {
            bool bFind = false;
            int index = alOrder.Count;
            int i = 0;
            foreach (Order datacurrentOrder in alOrder)
            {
                if (iItemCategoryID < datacurrentOrder.iGetItemCategoryID())
                {
                    bFind = true;
                    index = i;
                    break;
                }
                else if (iItemCategoryID == datacurrentOrder.iGetItemCategoryID())
                {
                    bFind = true;
                    index = i;
                    break;
                }
                i++;
            }
            return index;
        }
    }
}
