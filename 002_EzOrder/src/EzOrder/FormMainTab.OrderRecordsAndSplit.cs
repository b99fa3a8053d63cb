/*
 * Writes orders into the order database from the main screen, from mobile or online sources, and
 * by splitting an existing order, then builds per-printer kitchen tickets. Each writer follows the
 * same path: it builds the Orders row and inserts it with positional parameters through
 * vAddSqlParameters. It then reads back today's order IDs, takes the newest as the new order's ID,
 * stores today's smallest ID in the INI file, and inserts one OrderDetails row per item under that
 * ID. Results land in shared form fields such as m_currentOI, which the ticket builder reads. The
 * split path must save the new order before bAdjustRemainingOrder rewrites the original, and the
 * shared m_bOneDBConnOpened flag decides whether connections are opened.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Security.Cryptography;
using System.Data.OleDb;
using Newtonsoft.Json;
using SWKeyLockLib;


namespace EzOrder
{
    public partial class FormMainTab : System.Windows.Forms.Form
	{
        private static void vAddSqlParameters(OleDbCommand cmd, params object[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                object value = values[i];
                if (value == null)
                {
                    value = "";
                }
                cmd.Parameters.AddWithValue("@p" + i.ToString(), value);
            }
        }

        //2014-07-28
        // Add new methos to handle mobile order printing
        private bool bAddMobileOrderRecord(string CustomerID, string ServerID, int iOrderType, string strTable, 
            float sTotal, float sTax, float sDiscount, float sAmountOff, bool bOrderPaid, int iPayType, 
            string OrderComment, int Adult, int mobileSource, string CreditCardNo, string CardExpireDate)
        {
            // Logged on every call, so each mobile save attempt shows up in the log before any
            // database work.
            Form1.vAddLogRecord("bAddMobileOrderRecord now...");
            // Local time text in the current culture; the later LIKE lookup relies on this text
            // beginning with the short date string.
            string OrderDateTime = System.DateTime.Now.ToString();
            int PayBy = iPayType;
            string OnlineOrderInfo = "";  // for 2015-10-30
            // && binds tighter than ||, so this holds for source 0 with order type 0 or 1, or for
            // source 1 with type 0. Any other combination leaves OnlineOrderInfo empty unless a
            // third-party keyword sets it below.
            if(mobileSource==0 && ( iOrderType==0 || iOrderType==1) || // 0-local mbile order, 1-on line order(new ordering)
                mobileSource==1 && iOrderType==0 )
            {
                if (mobileSource == 0)
                {
                    OnlineOrderInfo = strTable + "-" + CreditCardNo + "-" + CardExpireDate; // for 2015-10-30
                }
                else
                {
                    OnlineOrderInfo = "Mobile-Order:" + strTable + "-" + CreditCardNo + "-" + CardExpireDate; // for 2015-10-30
                }
                // A mobile customer record replaces the table-and-card text with the detailed
                // key=value string. strGetOnlineInfo returns empty when that customer's source is
                // not 2, so the text can end up empty here.
                if (m_currentCustomerMobile != null)
                {
                    OnlineOrderInfo = strGetOnlineInfo(mobileSource);
                }
            }

            // check 3rd party
            if (OrderComment.Contains("DOORDASH"))
            {
                OnlineOrderInfo = "DOORDASH Order";  // for 2015-10-30
                strTable = "DOORDASH"; // for sorting
            }
            // These checks run in sequence and each overwrites the last, so a comment naming
            // several services keeps the last match. The first check is case-sensitive, while the
            // rest upper-case the comment first. The table field becomes the service keyword so
            // these orders sort together.
            if (OrderComment.ToUpper().Contains("UBER"))
            {
                OnlineOrderInfo = "UBER Order";  // for 2015-10-30
                strTable = "UBER"; // for sorting
            }
            if (OrderComment.ToUpper().Contains("GRUBHUB"))
            {
                OnlineOrderInfo = "GRUBHUB Order";  // for 2015-10-30
                strTable = "GRUBHUB"; // for sorting
            }
            if (OrderComment.ToUpper().Contains("3RDPARTY"))
            {
                OnlineOrderInfo = "3RDPARTY Order";  // for 2015-10-30
                strTable = "3RDPARTY"; // for sorting
            }

            string insertStatement="";
            // Both statements bind the same 14 parameters in the same order. The paid form also
            // writes the literal Paid='1', and both start the order with status '1'.
            if (bOrderPaid)
            {
                insertStatement = "INSERT INTO  Orders (CustomerID,ServerID,ServiceTable,OrderDateTime,OrderType,PayBy,CreditCardNo,CardExpireDate,Comment,OrderTotal,Paid, OrderStatus,OrderTax, Discount, AmountOff,OnlineOrderInfo) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,'1','1', ?, ?, ?, ?)";
            }
            else
            {
                insertStatement = "INSERT INTO  Orders (CustomerID,ServerID,ServiceTable,OrderDateTime,OrderType,PayBy,CreditCardNo,CardExpireDate,Comment,OrderTotal,OrderStatus,OrderTax, Discount, AmountOff,OnlineOrderInfo) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,'1', ?, ?, ?, ?)";
            }
            // Fallback ID used if the lookup below finds no rows for today.
            int OrderId = 1;

            OleDbConnection conn = new OleDbConnection(m_connStrOrderDB);
            try
            {
                if (!m_bOneDBConnOpened)
                {
                    conn.Open();
                }
                OleDbCommand cmd = new OleDbCommand(insertStatement, conn);
                // Values must follow the column list above: the ten fields through OrderTotal,
                // then tax, discount, amount off and online info.
                vAddSqlParameters(cmd, CustomerID, ServerID, strTable, OrderDateTime, iOrderType, PayBy,
                    CreditCardNo, CardExpireDate, OrderComment, sTotal, sTax, sDiscount, sAmountOff, OnlineOrderInfo);
                cmd.ExecuteNonQuery();

                // get max order id 
                string strWhere = System.DateTime.Now.ToShortDateString();
                // Lists today's IDs in ascending order by matching the stored date-time text
                // against today's short-date prefix. The last row read is taken as the new order's
                // ID, and the first becomes today's minimum.
                insertStatement = "select OrderID from Orders WHERE OrderDateTime LIKE '" + strWhere + "%' order by OrderID ASC";
                cmd = new OleDbCommand(insertStatement, conn);
                OleDbDataReader dr = cmd.ExecuteReader();
                int iTodayMinOrderID = 0;
                int iTodayCount = 0;
                // Only one column is selected, so each row sets OrderId once. For example, rows
                // 41, 42, 43 leave OrderId at 43 and the minimum at 41. With no rows, OrderId
                // stays 1 and the minimum stays 0.
                while (dr.Read())
                {
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        string s = dr.GetName(i);
                        string sValue = dr.GetValue(i).ToString();
                        OrderId = Int32.Parse(sValue);
                        if (iTodayCount == 0)
                        {
                            iTodayMinOrderID = OrderId;
                        }
                    }
                    iTodayCount++;
                }
                dr.Close();
                // Stores today's smallest order ID under SystemSetting in the application INI file
                // on every save.
                WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Today Min Order Id", iTodayMinOrderID.ToString());

                // sorting item for cooking
                alOrderMobile.Sort(new OrderComparer());
                // Items are sorted with OrderComparer first, so details are written in that order;
                // apostrophes are stripped from names and comments in this path.
                foreach (Order oi in alOrderMobile)
                {
                    int ItemID = oi.iGetItemID();
                    string ItemName = oi.strGetItemName();
                    ItemName = ItemName.Replace("'", "");
                    float sItemQty = oi.sGetItemQty();
                    float sDiscount_ = 0;
                    float sUnitPrice = oi.sGetItemPrice();
                    string sSideOrder = " ";
                    string sItemComment = oi.strGetItemComment();
                    sItemComment = sItemComment.Replace("'", "");
                    int CategoryID= oi.iGetItemCategoryID();
                    insertStatement = "INSERT INTO  OrderDetails (OrderID,ItemID,ItemName, UnitPrice,Quantity,Discount,SideOrder,Comment,CategoryID,Status) values (?, ?, ?, ?, ?, ?, ?, ?, ?,'1')";
                    cmd = new OleDbCommand(insertStatement, conn);
                    vAddSqlParameters(cmd, OrderId, ItemID, ItemName, sUnitPrice, sItemQty, sDiscount_, sSideOrder, sItemComment, CategoryID);
                    cmd.ExecuteNonQuery();
                }
                conn.Close();

            }
            catch (OleDbException x)
            {
                // Any OLE DB failure is logged and returned as false, and m_currentMobileOI keeps
                // its previous value. Rows inserted before the failure remain in the database.
                Form1.vAddLogRecord("bAddMobileOrderRecord exception:"+x.ToString());
                string ss = x.Message;
                conn.Close();
                return false;
            }

            // Built only after every insert has succeeded, using the ID found by the lookup above.
            m_currentMobileOI = new OrderInfo(OrderId.ToString(), CustomerID, ServerID, strTable,
                                    OrderDateTime, iOrderType, PayBy,
                                    CreditCardNo, CardExpireDate,
                                    OrderComment, sTotal,0, false,
                                    sTax, sDiscount, sAmountOff, 1);
            return true;
        }

        /// <summary>
        /// Saves the order on the main screen. It derives the table text and customer from the
        /// current customer and order type, and takes totals from the pricing routine or from the
        /// on-screen labels depending on license type. It then writes the Orders row and the
        /// alOrder items and sets m_currentOI. It returns false when a label total is zero or less,
        /// or on any OLE DB error.
        /// </summary>
        private bool bAddOrderRecord(float sDiscount, float sAmountOff, bool bOrderPaid, int iPayType, string CustId)
        {
            int OrderType = iGetOrderType();
            // Starts from the combo box text, which the customer checks below may replace or
            // prefix.
            string ServiceTable = comboBoxOrderFor.Text;

            string CustomerID = CustId; // if update customerInfo, update it again
            // Customer source 1 puts the user ID in the table field. Source 0 records the database
            // ID and, for delivery (type 0), uses the phone as the table text.
            if (m_currentCustomer != null && m_currentCustomer.iGetCustomerFrom() == 1)
            {
                ServiceTable = m_currentCustomer.GetUserID();
            }
            else if (m_currentCustomer != null && m_currentCustomer.iGetCustomerFrom() == 0)
            {
                CustomerID = m_currentCustomer.GetDbID();
                if (OrderType == 0) // for delivery
                {
                    ServiceTable = m_currentCustomer.GetPhone();
                }
            }

            string ServerID = m_ServerID;
            string OrderDateTime = System.DateTime.Now.ToString();
            // Types 0 to 2 get a prefix, so a pickup for table text "555-1234" becomes
            // "Pickup:555-1234". Higher types keep the text as it is. bAddSplitOrderRecord later
            // reads the type back from this prefix.
            if (OrderType <= 2)
            {
                if (OrderType == 0)
                {
                    ServiceTable = "Delivery:" + ServiceTable;
                }
                else if (OrderType == 1)
                {
                    ServiceTable = "Pickup:" + ServiceTable;
                }
                else if (OrderType == 2)
                {
                    ServiceTable = "Takeout:" + ServiceTable;
                }
            }
            int PayBy = iPayType;
            string CreditCardNo = "";
            string CardExpireDate = "";
            string Comment = "";
            float sTotal = 0;
            float sTax = 0;
            string insertStatement;
            int OrderId;
            OleDbConnection conn;
            // License type 0 computes total and tax from the order list; other license types read
            // the values the screen shows instead.
            if (Form1.m_iLicenseType == 0)
            {
                sTotal = sGetOrderTotal(ref sTax, true);
            }
            else
            {
                Comment = strGetOrderNoteFromOrderTochList();

                string sTotalText;
                // m_iShowOrderTab 1 reads the order-tab labels; any other value reads the
                // touch-list labels.
                if (m_iShowOrderTab == 1)
                {
                    sTotalText = labelTaxValue.Text;
                }
                else
                {
                    sTotalText = labelTouchListTax.Text;
                }
                // Drops the first character of the label, such as a currency sign, so "$4.20"
                // becomes "4.20" before conversion. The label must hold one leading character
                // followed by a number for ToSingle to succeed.
                sTotalText = sTotalText.Remove(0, 1);
                sTax = System.Convert.ToSingle(sTotalText);
                if (m_iShowOrderTab == 1)
                {
                    sTotalText = labelTotalValue.Text;
                }
                else
                {
                    sTotalText = labelTouchListTotal.Text;
                }
                sTotalText = sTotalText.Remove(0, 1);
                sTotal = System.Convert.ToSingle(sTotalText);

                // This zero check applies only to the label path; license type 0 proceeds with
                // whatever total it computed.
                if (sTotal <= 0)
                {
                    MessageBox.Show("Order amount can't be zero", "Order Management");
                    return false;
                }
            }
            // With customer info unchecked, an empty customer ID is stored even when one was found
            // above.
            if (!checkBoxAddCustinfo.Checked)
            {
                CustomerID = "";
            }


            // for 2015-10-30 - online order
            string OnlineOrderInfo = ""; // phone;address1
            // Online customers (source 2) get their phone appended to the table text plus the
            // detailed online string. strGetOnlineInfo(0) tries the mobile customer before this
            // one.
            if (m_currentCustomer != null && m_currentCustomer.iGetCustomerFrom() == 2)
            {
                ServiceTable = ServiceTable + "-online:" + m_currentCustomer.GetPhone();
                OnlineOrderInfo = strGetOnlineInfo(0);
            }

            // check 3rd party
            if (ServiceTable.ToUpper().Contains("3RD PARTY") || ServiceTable.ToUpper().Contains("3RDPARTY"))
            {
                // Matches both spellings case-insensitively on the table text and replaces any
                // online info set above.
                OnlineOrderInfo = "3rd party order";  // for 2015-10-30
            }

            insertStatement = "";
            if (bOrderPaid)
            {
                insertStatement = "INSERT INTO  Orders (CustomerID,ServerID,ServiceTable,OrderDateTime,OrderType,PayBy,CreditCardNo,CardExpireDate,Comment,OrderTotal,Paid, OrderStatus,OrderTax, Discount, AmountOff,OnlineOrderInfo) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,'1','1', ?, ?, ?, ?)";
            }
            else
            {
                insertStatement = "INSERT INTO  Orders (CustomerID,ServerID,ServiceTable,OrderDateTime,OrderType,PayBy,CreditCardNo,CardExpireDate,Comment,OrderTotal,OrderStatus,OrderTax, Discount, AmountOff,OnlineOrderInfo) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,'1', ?, ?, ?, ?)";
            }
            OrderId = 1;

            conn = new OleDbConnection(m_connStrOrderDB);
            try
            {
                if (!m_bOneDBConnOpened)
                {
                    conn.Open();
                }

                OleDbCommand cmd = new OleDbCommand(insertStatement, conn);
                vAddSqlParameters(cmd, CustomerID, ServerID, ServiceTable, OrderDateTime, OrderType, PayBy,
                    CreditCardNo, CardExpireDate, Comment, sTotal, sTax, sDiscount, sAmountOff, OnlineOrderInfo);
                cmd.ExecuteNonQuery();

                // get max order id 
                string strWhere = System.DateTime.Now.ToShortDateString();
                insertStatement = "select OrderID from Orders WHERE OrderDateTime LIKE '" + strWhere + "%' order by OrderID ASC";
                cmd = new OleDbCommand(insertStatement, conn);
                OleDbDataReader dr = cmd.ExecuteReader();
                int iTodayMinOrderID=0;
                int iTodayCount = 0;
                while (dr.Read())
                {
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        string s = dr.GetName(i);
                        string sValue = dr.GetValue(i).ToString();
                        OrderId = Int32.Parse(sValue);
                        if (iTodayCount == 0)
                        {
                            iTodayMinOrderID = OrderId;
                        }
                    }
                    iTodayCount++;
                }
                dr.Close();
                WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Today Min Order Id", iTodayMinOrderID.ToString());

                // Sorted before insertion so details are stored in OrderComparer order.
                alOrder.Sort(new OrderComparer());

                foreach (Order oi in alOrder)
                {
                    int ItemID = oi.iGetItemID();
                    string ItemName = oi.strGetItemName();
                    float sItemQty = oi.sGetItemQty();
                    float sDiscount_ = 0;
                    float sUnitPrice = oi.sGetItemPrice();
                    string sSideOrder = " ";
                    string sItemComment = oi.strGetItemComment();
                    int CategoryID = oi.iGetItemCategoryID();
                    // Here apostrophes in the name become dashes, unlike the mobile path, which
                    // removes them; the item comment is written unchanged.
                    ItemName = ItemName.Replace("'", "-");

                    insertStatement = "INSERT INTO  OrderDetails (OrderID,ItemID,ItemName, UnitPrice,Quantity,Discount,SideOrder,Comment,CategoryID,Status) values (?, ?, ?, ?, ?, ?, ?, ?, ?,'1')";
                     
                    cmd = new OleDbCommand(insertStatement, conn);
                    vAddSqlParameters(cmd, OrderId, ItemID, ItemName, sUnitPrice, sItemQty, sDiscount_, sSideOrder, sItemComment, CategoryID);
                    cmd.ExecuteNonQuery();
                }
                conn.Close();
            }
            catch (OleDbException x)
            {
                string ss = x.Message;
                Form1.vAddLogRecord("bAddOrderRecord: "+x.ToString());
                conn.Close();
                return false;
            }
            // 2016-08-21
            if (!checkBoxAddCustinfo.Checked)
            {
                // Repeated after the save so the stored OrderInfo also carries an empty customer
                // ID when the box is unchecked.
                CustomerID = "";
            }

            m_currentOI = new OrderInfo(OrderId.ToString(), CustomerID, ServerID, ServiceTable, OrderDateTime,
                            OrderType, PayBy, CreditCardNo, CardExpireDate,
                            Comment, sTotal, 0, false, sTax, sDiscount, sAmountOff, 1); 
            // below for cycle order
            if (checkBoxAddCustinfo.Checked)
            {
                // The total goes into the cycle order box only when customer info is attached.
                textBoxCycleOrder.Text = sTotal.ToString();
            }
            return true;
        }

        //2014-12-01
        //2016-03-04 add 
        public string strGetOnlineInfo(int iSource)
        {
            // Builds a semicolon-separated key=value string of phone, order type, name, unit,
            // address, distance, card and pickup details. Source 1 uses only the mobile customer
            // and adds a "Mobile-Order:" prefix; any other source tries the mobile customer and
            // then the current customer. A customer is used only when its source is 2; otherwise
            // the result is empty.
            string sResult = "";
            if (iSource == 1)
            {
                if (m_currentCustomerMobile != null && m_currentCustomerMobile.iGetCustomerFrom() == 2)
                {
                    sResult = string.Format("Mobile-Order:Phone={0};OrderType={1};Name={2};UnitName={3};Address1={4};Address2={5};City={6};ZipCode={7};Distance={8};CreditCardNum={9};ExpirationDate={10};PickupTime={11};Comment={12}",
                        m_currentCustomerMobile.GetPhone(),
                        m_currentCustomerMobile.strGetOrderType(),
                        m_currentCustomerMobile.GetFirstName(),
                        m_currentCustomerMobile.GetCompanyName(),
                        m_currentCustomerMobile.GetAddress1(),
                        m_currentCustomerMobile.GetAddress2(),
                        m_currentCustomerMobile.GetCity(),
                        m_currentCustomerMobile.GetZipCode(),
                        m_currentCustomerMobile.sGetCustomerDistance(),
                        m_currentCustomerMobile.GetCreditCard(),
                        m_currentCustomerMobile.GetCreditCardExpire(),
                        m_currentCustomerMobile.strGetOrderPickupTime(),
                        m_currentCustomerMobile.GetComment()
                        );
                }
            }
            else
            {
                if (m_currentCustomerMobile != null && m_currentCustomerMobile.iGetCustomerFrom() == 2)
                {
                    sResult = string.Format("Phone={0};OrderType={1};Name={2};UnitName={3};Address1={4};Address2={5};City={6};ZipCode={7};Distance={8};CreditCardNum={9};ExpirationDate={10};PickupTime={11};Comment={12}",
                        m_currentCustomerMobile.GetPhone(),
                        m_currentCustomerMobile.strGetOrderType(),
                        m_currentCustomerMobile.GetFirstName(),
                        m_currentCustomerMobile.GetCompanyName(),
                        m_currentCustomerMobile.GetAddress1(),
                        m_currentCustomerMobile.GetAddress2(),
                        m_currentCustomerMobile.GetCity(),
                        m_currentCustomerMobile.GetZipCode(),
                        m_currentCustomerMobile.sGetCustomerDistance(),
                        m_currentCustomerMobile.GetCreditCard(),
                        m_currentCustomerMobile.GetCreditCardExpire(),
                        m_currentCustomerMobile.strGetOrderPickupTime(),
                        m_currentCustomerMobile.GetComment()
                        );
                }
                else if (m_currentCustomer != null && m_currentCustomer.iGetCustomerFrom() == 2)
                {
                    sResult = string.Format("Phone={0};OrderType={1};Name={2};UnitName={3};Address1={4};Address2={5};City={6};ZipCode={7};Distance={8};CreditCardNum={9};ExpirationDate={10};PickupTime={11};Comment={12}",
                        m_currentCustomer.GetPhone(),
                        m_currentCustomer.strGetOrderType(),
                        m_currentCustomer.GetFirstName(),
                        m_currentCustomer.GetCompanyName(),
                        m_currentCustomer.GetAddress1(),
                        m_currentCustomer.GetAddress2(),
                        m_currentCustomer.GetCity(),
                        m_currentCustomer.GetZipCode(),
                        m_currentCustomer.sGetCustomerDistance(),
                        m_currentCustomer.GetCreditCard(),
                        m_currentCustomer.GetCreditCardExpire(),
                        m_currentCustomer.strGetOrderPickupTime(),
                        m_currentCustomer.GetComment()
                        );
                }
            }
            return sResult;
        }

        // Add 2015-04-22 -for change order bigin
        private bool bAddSplitOrderRecord(int PayBy)
        {
           
            // Saves the items in alSplitOrder as a new order split off the original, then rewrites
            // the original through bAdjustRemainingOrder. After that it reloads the order list and
            // starts printing or cashier handling by payment type. Every exception, including
            // conversion errors from labels and text boxes, ends in false.
            try// 2015-07-07
            {

                // Nothing is written when no split items have been chosen.
                if (alSplitOrder.Count == 0)
                {
                    MessageBox.Show("Please build split order first.");
                    return false;
                }
                int editRowIndex = dataGridOrderList.CurrentCell.RowNumber;

                string CustomerID = ""; 
                string ServerID = m_ServerID;
                string OrderDateTime = System.DateTime.Now.ToString();
                // The new order inherits the original's table text, and its order type is read
                // back from the prefix that bAddOrderRecord writes.
                string ServiceTable = m_OldOI.strGetServiceTable();
                // Kept as label text and used only in the comment here; bAdjustRemainingOrder
                // parses the same label as a number.
                string OriginalOrderID = labelOriginalSplitOrderID.Text;
                int OrderType = 0;
                string s1 = ServiceTable;
                s1 = s1.ToLower();
                // Checks run in this order on lower-cased text, so "Pickup:12" gives 1 and a plain
                // table name gives 3. Text containing two keywords takes the first match.
                if (s1.IndexOf("delivery") >= 0)
                {
                    OrderType = 0;
                }
                else if (s1.IndexOf("pickup") >= 0)
                {
                    OrderType = 1;
                }
                else if (s1.IndexOf("takeout") >= 0)
                {
                    OrderType = 2;
                }
                else
                {
                    OrderType = 3;
                }

                string sTotalText;
                sTotalText = labelSplitTaxValue.Text;
                sTotalText = sTotalText.Remove(0, 1);
                float sTax = System.Convert.ToSingle(sTotalText);
                float sTotal = 0;

                sTotalText = labelSplitTotalValue.Text;
                sTotalText = sTotalText.Remove(0, 1);
                sTotal = System.Convert.ToSingle(sTotalText);

                float sDiscount = 0;

                if (sTotal <= 0)
                {
                    MessageBox.Show("Split Order amount can't be zero.", "Order Management");
                    return false;
                }

                string CreditCardNo="";
                string CardExpireDate="";
                // The comment ties the new order to its source, for example "Split order from
                // #:57".
                string Comment = "Split order from #:" + OriginalOrderID;
                string insertStatement="";
                object[] orderValues = null;
                // Pay type 5 divides payment across cash, check, credit and other; empty boxes
                // count as zero.
                if (PayBy == 5)
                {
                    float sSplitCashAmt = 0; float sSplitCreditAmt = 0; 
                    float sSplitCheckAmt = 0; float sSplitOtherAmt = 0;
                    if (textBoxSplitAmontCash.Text != "")
                    {
                        sSplitCashAmt = Convert.ToSingle(textBoxSplitAmontCash.Text);
                    }
                    if (textBoxSplitAmontCheck.Text != "")
                    {
                        sSplitCheckAmt = Convert.ToSingle(textBoxSplitAmontCheck.Text);
                    }
                    if (textBoxSplitAmontCredit.Text != "") 
                    {
                        sSplitCreditAmt = Convert.ToSingle(textBoxSplitAmontCredit.Text);
                    }
                    if (textBoxSplitAmontOther.Text != "")
                    {
                        sSplitOtherAmt = Convert.ToSingle(textBoxSplitAmontOther.Text);
                    }
                    // Validated without messages. On a mismatch, FormSplitAmount asks for amounts
                    // against the split total, and cancelling returns false before anything is
                    // written.
                    bool bResult = bValidateSplittedInfo(sTotal, ref sSplitCashAmt, ref sSplitCreditAmt,
                        ref sSplitCheckAmt, ref sSplitOtherAmt, false);
                    if (!bResult)
                    {
                        FormSplitAmount fsa = new FormSplitAmount();
                        fsa.m_ptMainTab = this;
                        fsa.sTotal = sTotal;
                        if (fsa.ShowDialog() == DialogResult.OK)
                        {
                            sSplitCashAmt = fsa.sSplitCash;
                            sSplitCheckAmt = fsa.sSplitCheck;
                            sSplitCreditAmt =fsa.sSplitCredit;
                            sSplitOtherAmt = fsa.sSplitOther;
                        }
                        else
                        {
                            fsa.Dispose();
                            return false;
                        }
                        fsa.Dispose();
                    }
                    // The split amounts follow the column order SplitCash, SplitCredit,
                    // SplitCheck, SplitOther, which is why credit precedes check in the values.
                    insertStatement = "INSERT INTO  Orders (CustomerID,ServerID,ServiceTable,OrderDateTime,OrderType,PayBy,CreditCardNo,CardExpireDate,Comment,OrderTotal,OrderStatus,OrderTax, Discount,SplitCash,SplitCredit,SplitCheck,SplitOther ) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,'1', ?, ?, ?, ?, ?, ?)";
                    orderValues = new object[] { CustomerID, ServerID, ServiceTable, OrderDateTime, OrderType, PayBy,
                        CreditCardNo, CardExpireDate, Comment, sTotal, sTax, sDiscount,
                        sSplitCashAmt, sSplitCreditAmt, sSplitCheckAmt, sSplitOtherAmt };
                }
                else
                {
                    insertStatement = "INSERT INTO  Orders (CustomerID,ServerID,ServiceTable,OrderDateTime,OrderType,PayBy,CreditCardNo,CardExpireDate,Comment,OrderTotal,OrderStatus,OrderTax, Discount) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,'1', ?, ?)";
                    orderValues = new object[] { CustomerID, ServerID, ServiceTable, OrderDateTime, OrderType, PayBy,
                        CreditCardNo, CardExpireDate, Comment, sTotal, sTax, sDiscount };
                }
                // Fallback ID used when today's lookup returns no rows.
                int OrderId = 1;

                OleDbConnection conn = new OleDbConnection(m_connStrOrderDB);
                try
                {
                    if (!m_bOneDBConnOpened)
                    {
                        conn.Open();
                    }

                    OleDbCommand cmd = new OleDbCommand(insertStatement, conn);
                    vAddSqlParameters(cmd, orderValues);
                    cmd.ExecuteNonQuery();

                    // get max order id 
                    string strWhere = System.DateTime.Now.ToShortDateString();
                    // Same lookup as the other writers: the newest of today's IDs becomes OrderId,
                    // and the stored minimum is refreshed.
                    insertStatement = "select OrderID from Orders WHERE OrderDateTime LIKE '" + strWhere + "%' order by OrderID ASC";
                    cmd = new OleDbCommand(insertStatement, conn);
                    OleDbDataReader dr = cmd.ExecuteReader();
                    int iTodayMinOrderID = 0;
                    int iTodayCount = 0;
                    while (dr.Read())
                    {
                        for (int i = 0; i < dr.FieldCount; i++)
                        {
                            string s = dr.GetName(i);
                            string sValue = dr.GetValue(i).ToString();
                            OrderId = Int32.Parse(sValue);
                            if (iTodayCount == 0)
                            {
                                iTodayMinOrderID = OrderId;
                            }
                        }
                        iTodayCount++;
                    }
                    dr.Close();
                    WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Today Min Order Id", iTodayMinOrderID.ToString());

                    // Split items are written in list order, without sorting or quote replacement.
                    foreach (Order oi in alSplitOrder)
                    {
                        int ItemID = oi.iGetItemID();
                        string ItemName = oi.strGetItemName();
                        float sItemQty = oi.sGetItemQty();
                        float sDiscount_ = 0;
                        float sUnitPrice = oi.sGetItemPrice();
                        string sSideOrder = " ";
                        string sItemComment = oi.strGetItemComment();
                        int CategoryID = oi.iGetItemCategoryID();

                        insertStatement = "INSERT INTO  OrderDetails (OrderID,ItemID,ItemName, UnitPrice,Quantity,Discount,SideOrder,Comment,CategoryID,Status) values (?, ?, ?, ?, ?, ?, ?, ?, ?,'1')";
                        cmd = new OleDbCommand(insertStatement, conn);
                        vAddSqlParameters(cmd, OrderId, ItemID, ItemName, sUnitPrice, sItemQty, sDiscount_, sSideOrder, sItemComment, CategoryID);
                        cmd.ExecuteNonQuery();
                    }
                    conn.Close();
                }
                catch (OleDbException x)
                {
                    // A database error returns false before the original order is adjusted. The
                    // original stays untouched, but rows already inserted for the new order
                    // remain.
                    string ss = x.Message;
                    conn.Close();
                    return false;
                }
                // The split list is emptied before bAdjustRemainingOrder runs. The details it
                // writes for the original order therefore come from what
                // vAddItemToSubOrderList(true) places into alSplitOrder inside it.
                alSplitOrder.Clear();
                listViewSplitSubOrder.Clear();

                bAdjustRemainingOrder();

                // 2015-07-07
                alSplitOrder.Clear();
                // Reloads the order list from the database so both the new and the adjusted orders
                // appear.
                vBuildOrderListFromDB(""); // 2015-07-17 refrest all info
                

                // Pay type 4 loads the new order into the form and prints its receipt.
                if (PayBy == 4) // TA
                {
                    // refresh new order for print
                    vBuildOrderInformation(OrderId.ToString(), 0);
                    vBuildOrderDetails(OrderId.ToString(), 0);
                    string id = labelOriginalSplitOrderID.Text;
                    // The receipt is labelled with the original order ID taken from the label.
                    vPrintOldOrderReceipt(OrderId.ToString(), "Splitted Order from:" + id);
                }

                // Pay types 2 and 5 go on to the cashier step with the new order's ID.
                if (PayBy == 2 || PayBy == 5)
                {
                    vHandleCashierClick(OrderId, PayBy);
                }

                
            }
            catch (System.Exception)
            {
                return false;
                
            }
            return true;
        }

        /// <summary>
        /// Checks that four split amounts add up to the order total. Messages appear only when
        /// bShowMsg is set, and the ref amounts are read but never changed.
        /// </summary>
        public bool bValidateSplittedInfo(float sTotal, ref float sSplitCashAmt, ref float sSplitCreditAmt,
           ref float sSplitCheckAmt, ref float sSplitOtherAmt, bool bShowMsg)
        {
            bool bResult = true;
            float sOrderTotal = sTotal;
            // The sum is rounded to cents before comparing, while the total is compared unrounded.
            // For example, 6.004 + 4 gives 10.004, and 1000.4 rounds to 1000, so 10.00 matches a
            // total of 10.
            float sTotalSplitted = sSplitCashAmt + sSplitCheckAmt + sSplitCreditAmt + sSplitOtherAmt;

            float d = 100;
            sTotalSplitted = (float)(Math.Round((double)(sTotalSplitted * d)) / d);

            if ((float)(sTotalSplitted - sOrderTotal) > 0)
            {
                if (bShowMsg)
                {
                    MessageBox.Show("Amount splitted can't greater than total amount.");
                }
                return false;
            }
            if ((float)(sTotalSplitted - sOrderTotal) < 0)
            {
                if (bShowMsg)
                {
                    MessageBox.Show("Amount splitted can't less than total amount.");
                }
                return false;
            }
            // Reached only when the sum equals the total, so this rejects an order whose total is
            // zero.
            if (sTotalSplitted == 0)
            {
                if (bShowMsg)
                {
                    MessageBox.Show("Amount splitted can not equal to zero.");
                }
                return false;
            }
            return bResult;
        }

        /// <summary>
        /// Replaces the original order's details with the items in alSplitOrder and recomputes its
        /// tax and total from them. For example, 2 × 3.50 plus 1 × 5 gives 12; at a tax rate of
        /// 0.08 the tax is 0.96 and the total 12.96, which are written to the Orders row and shown
        /// in labelOriginalTotal.
        /// </summary>
        private bool bAdjustRemainingOrder()
        {
            int editRowIndex = dataGridOrderList.CurrentCell.RowNumber; 
            string OriginalOrderID = labelOriginalSplitOrderID.Text;
            
            vAddItemToSubOrderList(true); // for Splitting order ID

            // change current order

           // DB Objects
            OleDbConnection conn = new OleDbConnection(m_connStrOrderDB);

            try
            {
                // Non-numeric label text throws a FormatException, which this catch does not
                // handle; the caller's general catch turns it into false.
                int OrderID = System.Convert.ToInt32(OriginalOrderID);
                // All details are deleted first and then rewritten, so the original keeps only the
                // items now in alSplitOrder.
                string insertStatement = "DELETE FROM OrderDetails WHERE OrderID=" + OrderID;
                OleDbCommand cmd = new OleDbCommand(insertStatement, conn);
                // Opens the connection and sets the shared flag; both are reset at the end and on
                // a database error.
                if (!m_bOneDBConnOpened)
                {
                    conn.Open();
                    m_bOneDBConnOpened = true;
                }
                if (m_bOneDBConnOpened)
                {
                    cmd.ExecuteNonQuery();
                }
                
                float sTotal = 0;
                foreach (Order oi in alSplitOrder)
                {
                    int ItemID = oi.iGetItemID();
                    string ItemName = oi.strGetItemName();
                    float sItemQty = oi.sGetItemQty();
                    float sDiscount_ = 0;
                    float sUnitPrice = oi.sGetItemPrice();
                    string sSideOrder = " ";
                    string sItemComment = oi.strGetItemComment();
                    int CategoryID = oi.iGetItemCategoryID();

                    insertStatement = "INSERT INTO  OrderDetails (OrderID,ItemID,ItemName, UnitPrice,Quantity,Discount,SideOrder,Comment,CategoryID,Status) values (?, ?, ?, ?, ?, ?, ?, ?, ?,'1')";
                    OleDbCommand cmd1 = new OleDbCommand(insertStatement, conn);
                    vAddSqlParameters(cmd1, OrderID, ItemID, ItemName, sUnitPrice, sItemQty, sDiscount_, sSideOrder, sItemComment, CategoryID);
                    int iInsertResult = cmd1.ExecuteNonQuery();
                    // Running subtotal before tax, from quantity times unit price; each row is
                    // written with zero discount, so nothing is subtracted.
                    sTotal += sItemQty * sUnitPrice;
                }
                // Tax is applied once to the whole item sum at sTaxRate.
                float sCurrTax = sTotal * sTaxRate;  // 2015-04-24
                float sCurrTotal = sTotal + sCurrTax;  // 2015-04-24
                string sCurrComment = "Split Order";
                insertStatement = "UPDATE Orders SET OrderTotal=" +
                    sCurrTotal + ",OrderTax=" + sCurrTax + ",Comment='" +
                    sCurrComment + "' WHERE OrderID=" + OrderID;
                OleDbCommand cmd2 = new OleDbCommand(insertStatement, conn);                
                cmd2.ExecuteNonQuery();
                            
                // Shown in the current culture's currency format, which is the form the split
                // screen labels are parsed from.
                string s = string.Format("{0:c}",sCurrTotal);
                labelOriginalTotal.Text = s.ToString();
            }
            catch (OleDbException ex)
            {
                string s1 = ex.Message;
                conn.Close();
                m_bOneDBConnOpened = false;
                // Database errors are shown to the user, and the cursor is reset before returning
                // false.
                MessageBox.Show("Database error: " + s1);
                Cursor = Cursors.Default;
                return false;
            }
            // Clearing the flag makes later writers open their own connections again.
            m_bOneDBConnOpened = false;
            conn.Close();
            return true;
        }

        // for another screen print
        private void vFormatOrderStringForDifferentItemPrinter(OrderInfo oi, bool isCurrentOrder)
        {
            // For the current order only, builds one kitchen ticket per enabled item printer and
            // appends it to alItemPrintingList as [file name, printer index, text, item line
            // count]. With isCurrentOrder false, nothing is added. Each ticket lists cancelled
            // items from alCancelOrder first, then alOrder, limited to items mapped to that
            // printer.
            if (isCurrentOrder)
            {
                // Only the live items are sorted; cancelled items keep their list order.
                alOrder.Sort(new OrderComparer());

                for (int iIini = 0; iIini < m_iTotalItemPrinter; iIini++)
                {
                    // A printer whose switch reads 0 gets no ticket.
                    if (iGetItemPrinterTurnOn(iIini) == 0)
                    {
                        continue;
                    }
                    string sOrder = "";
                    StringBuilder sb = new StringBuilder("");

                    string sGenHeader = strGetPrintHeading(true, true, false, false, false);
                    sb.Append(sGenHeader);
                    sb.Append("\r\n");

                    if (!isCurrentOrder)
                    {
                        sb.Append("Order #:  " + oi.strGetOrderID() + "\r\n");
                    }
                    else
                    {
                        sb.Append("Order #:  " + m_currentOI.strGetOrderID() + "\r\n");
                    }
                    if (m_bTicketNumOnReceipt)
                    {
                        if (!isCurrentOrder)
                        {
                            sb.Append("Ticket #:  " + GetTicketNumberInDataGrid(oi.strGetOrderID()) + "\r\n");
                        }
                        else
                        {
                            sb.Append("Ticket #:  " + GetTicketNumberInDataGrid(m_currentOI.strGetOrderID()) + "\r\n");
                        }
                    }
                    float sTax = 0;
                    // Uses the same total routine as bAddOrderRecord's license type 0 path.
                    float sTotal = sGetOrderTotal(ref sTax, isCurrentOrder);
                    string sTotalStr = string.Format("Grand Total:{0:c}\r\n\r\n", sTotal);
                    string Comment = "";
                    if (!isCurrentOrder)
                    {
                        Comment = oi.strGetComment();
                    }
                    else
                    {
                        Comment = m_currentOI.strGetComment();
                    }
                    // The grand total is printed unless the comment carries one of the third-party
                    // keywords, tested the same way as in bAddMobileOrderRecord.
                    if (string.IsNullOrEmpty(Comment) || (
                        !Comment.Contains("DOORDASH") &&
                        !Comment.ToUpper().Contains("UBER") &&
                        !Comment.ToUpper().Contains("GRUBHUB") &&
                        !Comment.ToUpper().Contains("3RDPARTY"))
                        ) // not 3 parties don't display price 
                    {
                        sb.Append(sTotalStr);
                    }
                    sb.Append("\r\n");
                    // The comment line always comes from m_currentOI.
                    sb.Append("Comment: " + m_currentOI.strGetComment() + "\r\n");
                    sb.Append("\r\n");
                    string sHeader = string.Format("Qty--\tName--\tComment\r\n", "");
                    sb.Append(sHeader);
                    sb.Append("-------------------------------------\r\n");
                    sOrder += sb.ToString();

                    string[] sTemp = new string[4];
                    // The file name is "order" plus the printer index, for example order2.txt for
                    // printer 2.
                    sTemp[0] = "order" + iIini.ToString() + ".txt"; sTemp[1] = iIini.ToString();

                    int iSize = 0;
                    int iTotalItem = 0;
                    // alOrderTemp is shared, so it is emptied and refilled on each pass: cancelled
                    // items first, then the live ones.
                    if (alOrderTemp.Count > 0)
                    {
                        alOrderTemp.Clear();
                    }
                    int k = 0;
                    foreach (Order oi1 in alCancelOrder)
                    {
                        alOrderTemp.Insert(k, oi1);
                        k++;
                    }
                    foreach (Order oi2 in alOrder)
                    {
                        alOrderTemp.Insert(k, oi2);
                        k++;
                    }
                    foreach (Order oi3 in alOrderTemp)
                    {
                        StringBuilder sb1 = new StringBuilder("");
                        int ItemID = oi3.iGetItemID();
                        // The item name is rendered in this printer's configured format, with 1 as
                        // the second argument.
                        string ItemName = GetItemNamePrintingFormatEx(
                            ItemID, 1, iGetItemPrinterFormat(iIini));
                            // 1-Eng,2-Chs,3-Both

                        // check item priner id
                        ArrayList alTemp = new ArrayList();
                        alTemp = GetItemPrinterIDInHashTbl(ItemID);
                        // Only items whose printer-ID list holds this printer's index as a string
                        // are printed, and only with status 0 or 3.
                        if (alTemp != null && alTemp.Contains(iIini.ToString()))
                        {
                            if (oi3.iGetItemStatus() == 0 || oi3.iGetItemStatus() == 3)
                            {
                                float sItemQty = oi3.sGetItemQty();
                                float sDiscount_ = 0;
                                float sUnitPrice = oi3.sGetItemPrice();
                                string sSideOrder = " ";
                                string sItemComment = oi3.strGetItemComment();
                                // Status 3 items print with CANCEL-THIS-ITEM in place of their
                                // comment and are left out of the Total Items count.
                                if (oi3.iGetItemStatus() == 3)
                                {
                                    sItemComment = "CANCEL-THIS-ITEM";
                                }
                                if (oi3.iGetItemStatus() != 3)
                                {
                                    iTotalItem++;
                                }
                                // An item without a comment prints on one line as qty--name--.
                                if (sItemComment.Length == 0)
                                {
                                    sHeader = string.Format("{0}--{1}--{2}\r\n",
                                       oi3.sGetItemQty().ToString(), ItemName, sItemComment);
                                }
                                else if (oi3.iGetItemStatus() == 0) // For full page print only, not need for counter copy print 
                                {
                                    // Color option 1 tags the comment and, when the quantity is
                                    // not 1, the quantity too. For example, quantity 2 gives
                                    // "<QTY>2--name", then the tagged comment on its own line.
                                    if (m_iColorPrintOption == 1)
                                    {
                                        sItemComment = "<COMMENT>" + strFormtCommentForPrinting(sItemComment);
                                    }
                                    else
                                    {
                                        sItemComment = strFormtCommentForPrinting(sItemComment);
                                    }

                                    if (oi3.sGetItemQty() != 1 && m_iColorPrintOption == 1)
                                    {
                                        sHeader = string.Format("<QTY>{0}--{1}\r\n--{2}\r\n",
                                        oi3.sGetItemQty().ToString(), ItemName, sItemComment);
                                    }
                                    else
                                    {
                                        sHeader = string.Format("{0}--{1}\r\n--{2}\r\n",
                                        oi3.sGetItemQty().ToString(), ItemName, sItemComment);
                                    }
                                }
                                else if (oi3.iGetItemStatus() == 3)
                                {
                                    sHeader = string.Format("{0}--{1}\r\n--{2}\r\n",
                                        oi3.sGetItemQty().ToString(), ItemName, sItemComment);
                                }

                                sb1.Append(sHeader);
                                sb1.Append("------------------\r\n");
                                sOrder += sb1.ToString();
                                // iSize counts every printed item, cancelled ones included, unlike
                                // Total Items.
                                iSize++;
                            }
                        }
                    }
                    // The footer counts only the non-cancelled items sent to this printer.
                    sOrder += "Total Items=" + iTotalItem.ToString() + "\r\n";
                    sTemp[2] = sOrder;
                    sTemp[3] = iSize.ToString();

                    // sOrder always holds the heading text, so an entry is added even when no item
                    // matched this printer; inserting at Count appends.
                    if (sOrder != "")
                    {
                        if (alItemPrintingList.Count == 0)
                        {
                            alItemPrintingList.Add(sTemp);
                        }
                        else
                        {
                            int i = alItemPrintingList.Count;
                            alItemPrintingList.Insert(i, sTemp);  
                        }
                    }
                }
            }
        }

      
	}
}
